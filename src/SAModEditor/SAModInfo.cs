/*
 * A plain record of four public string fields, each starting empty.
 */
namespace SAModEditor
{
    public class SAModInfo
    {
        public string id = "";
        public string name = "";
        public string des = "";
        public string version = "";
    }
}
