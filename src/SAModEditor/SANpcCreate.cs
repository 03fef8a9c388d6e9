/*
 * Plain data record for placing an NPC on a map. It holds template and arg strings, a map, birth
 * and movement areas, timing, facing, image, type, a name ID and a count. Only some fields have
 * properties, and those carry DisplayName and Category attributes so a property grid shows them
 * under 基础. The other fields, such as template, the area sizes, time and num, are set only from
 * code.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SAModEditor
{
    /// <summary>
    /// WarpMapMove
    /// </summary>
    public class SANpcCreate
    {
        public string template = "";
        public string arg = "";
        public int map = -1;
        /// <summary>
        /// Each area is a centre plus a width and height. The centre starts at 0 and the width and
        /// height start at 1.
        /// </summary>
        public int bornCenterX;
        public int bornCenterY;
        public int bornCenterW = 1;
        public int bornCenterH = 1;
        public int moveCenterX;
        public int moveCenterY;
        public int moveCenterW = 1;
        public int moveCenterH = 1;
        public int time;
        public int dir;
        public int img;
        public int type; //NPC类型
        public short name = -1; //如果name<10000 则使用名字表 否则直接显示用go.xml
        public int num = 1;

        /// <summary>
        /// The leading tab characters in a Category name make that category sort ahead of untabbed
        /// names in a property grid that orders categories alphabetically.
        /// </summary>
        [DisplayName("名字ID")]
        [Category("\t\t\t\t\t基础")]
        public short Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// The enum casts in this property and in Dir do no range check, so an int with no matching
        /// member is kept as is.
        /// </summary>
        [DisplayName("类型")]
        [Category("\t\t\t\t\t基础")]
        public SANpcType Type
        {
            get { return (SANpcType)type; }
            set { type = (int)value; }
        }

        [DisplayName("地图")]
        [Category("\t\t\t\t\t基础")]
        public int Map
        {
            get { return map; }
            set { map = value; }
        }

        [DisplayName("东")]
        [Category("\t\t\t\t\t基础")]
        public int BornCenterX
        {
            get { return bornCenterX; }
            set { bornCenterX = value; }
        }

        [DisplayName("南")]
        [Category("\t\t\t\t\t基础")]
        public int BornCenterY
        {
            get { return bornCenterY; }
            set { bornCenterY = value; }
        }

        [DisplayName("方向")]
        [Category("\t\t\t\t\t基础")]
        public SAMapDirectionType Dir
        {
            get { return (SAMapDirectionType)dir; }
            set { dir = (int)value; }
        }

        [DisplayName("动作")]
        [Category("\t\t\t\t\t基础")]
        public int Img
        {
            get { return img; }
            set { img = value; }
        }

        [DisplayName("配置")]
        [Category("\t\t\t\t\t基础")]
        public string Arg
        {
            get { return arg; }
            set { arg = value; }
        }
    }
}
