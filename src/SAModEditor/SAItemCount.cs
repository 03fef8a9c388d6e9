/*
 * Pairs an item type t with a count c, edited as Type and Count, and labels itself with the type's
 * Description text plus the count. For a description "X" and a count of 3, the label is "X 3".
 */
using System;

namespace SAModEditor
{
    public class SAItemCount : SAData
    {
        public int t = 0;
        public int c = 0;
        [System.ComponentModel.DisplayName("类型")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public SAItemType Type { get { return (SAItemType)t; } set { t = (int)value; } }
        [System.ComponentModel.DisplayName("数量")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public int Count { get { return c; } set { c = value; } }
        /// <summary>
        /// t must name a defined SAItemType member whose field carries a DescriptionAttribute, or
        /// the lookup yields null and throws. GetID, SetID and NewID are not overridden here, so
        /// they return -1 or do nothing.
        /// </summary>
        public override string GetIDName()
        {
            Type type = typeof(SAItemType);
            return (System.Attribute.GetCustomAttribute(type.GetField(Enum.GetName(type, t)),
                typeof(System.ComponentModel.DescriptionAttribute)) as System.ComponentModel.DescriptionAttribute).Description + " " + c;
        }
    }
}
