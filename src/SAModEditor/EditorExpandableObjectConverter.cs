using System.ComponentModel;

namespace SAModEditor
{
    /// <summary>
    /// Lets the property grid expand a nested settings object in place.
    /// </summary>
    public class EditorExpandableObjectConverter : ExpandableObjectConverter
    {
    }
}
