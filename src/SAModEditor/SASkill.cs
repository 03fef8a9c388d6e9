/*
 * Describes one skill as an SAData record: ID, type, stat changes, elements, target, field,
 * status, turn, stone cost, magic and item links, and name, description and code strings.
 * Enum-typed properties wrap the short fields by casting both ways, and the properties are grouped
 * into 基础, 属性 and 其他 for a property grid. The SAData overrides supply list-level operations. GetID
 * and SetID read and write id, NewID picks an unused id for a new entry, and GetIDName builds a
 * display label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SAModEditor
{
    public class SASkill : SAData
    {
        public short id;

        [DisplayName("ID")]
        [Category("\t\t\t\t\t基础")]
        public short ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Stored as a short and shown as SASkillType through the Type property. The cast back
        /// truncates to short.
        /// </summary>
        public short type; //类型
        [DisplayName("类型")]
        [Category("\t\t\t\t\t基础")]
        public SASkillType Type
        {
            get { return (SASkillType)type; }
            set { type = (short)value; }
        }

        public int hp = 0; //生命
        public int mp = 0; //气力
        public short atk = 0;
        public short def = 0;
        public short crt = 0;
        public short miss = 0;
        public short back = 0;
        /// <summary>
        /// 主对象
        /// </summary>
        public short target;
        /// <summary>
        /// 辅对象
        /// </summary>
        public short field; //场
        /// <summary>
        /// 可用回合
        /// </summary>
        public short turn,
            useType,
            status;
        /// <summary>
        /// The four element values start at 0. Unlike magic and item, 0 here is the default and not
        /// -1.
        /// </summary>
        public short earth = 0,
            water = 0,
            wind = 0,
            fire = 0;
        public int stone = 0; //石币

        /// <summary>
        /// Target, Status and Field cast short fields to enums with no range check, so unnamed
        /// values are kept and shown as numbers.
        /// </summary>
        [DisplayName("对象")]
        [Category("\t\t\t\t\t基础")]
        public SAPetSkillTargetType Target
        {
            get { return (SAPetSkillTargetType)target; }
            set { target = (short)value; }
        }

        [DisplayName("状态")]
        [Category("\t\t\t\t\t基础")]
        public SABattleStatusType Status
        {
            get { return (SABattleStatusType)status; }
            set { status = (short)value; }
        }

        [DisplayName("场景")]
        [Category("\t\t\t\t\t基础")]
        public SAFieldStageType Field
        {
            get { return (SAFieldStageType)field; }
            set { field = (short)value; }
        }

        [DisplayName("名字")]
        [Category("\t\t\t\t\t基础")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Explain is backed by des, not by a field named explain, so XML or code that uses the
        /// field must use des.
        /// </summary>
        [DisplayName("描述")]
        [Category("\t\t\t\t\t基础")]
        public string Explain
        {
            get { return des; }
            set { des = value; }
        }

        [DisplayName("Code")]
        [Category("\t\t\t\t\t基础")]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        [DisplayName("石币")]
        [Category("\t\t\t\t\t基础")]
        public int Stone
        {
            get { return stone; }
            set { stone = value; }
        }

        /// <summary>
        /// Five tabs put 基础 ahead of the four-tab 属性, and both sort ahead of the untabbed 其他.
        /// </summary>
        [DisplayName("回合")]
        [Category("\t\t\t\t属性")]
        public short Turn
        {
            get { return turn; }
            set { turn = value; }
        }

        [DisplayName("生命值")]
        [Category("\t\t\t\t属性")]
        public int HP
        {
            get { return hp; }
            set { hp = value; }
        }

        [DisplayName("气力值")]
        [Category("\t\t\t\t属性")]
        public int MP
        {
            get { return mp; }
            set { mp = value; }
        }
        [DisplayName("攻击力")]
        [Category("\t\t\t\t属性")]
        public short Atk
        {
            get { return atk; }
            set { atk = value; }
        }

        [DisplayName("防御力")]
        [Category("\t\t\t\t属性")]
        public short Def
        {
            get { return def; }
            set { def = value; }
        }

        [DisplayName("会心率")]
        [Category("\t\t\t\t属性")]
        public short Crt
        {
            get { return crt; }
            set { crt = value; }
        }

        [DisplayName("闪避率")]
        [Category("\t\t\t\t属性")]
        public short Miss
        {
            get { return miss; }
            set { miss = value; }
        }

        [DisplayName("反击率")]
        [Category("\t\t\t\t属性")]
        public short Back
        {
            get { return back; }
            set { back = value; }
        }

        [DisplayName("地")]
        [Category("\t\t\t\t属性")]
        public short Earth
        {
            get { return earth; }
            set { earth = value; }
        }

        [DisplayName("水")]
        [Category("\t\t\t\t属性")]
        public short Water
        {
            get { return water; }
            set { water = value; }
        }

        [DisplayName("火")]
        [Category("\t\t\t\t属性")]
        public short Fire
        {
            get { return fire; }
            set { fire = value; }
        }

        [DisplayName("风")]
        [Category("\t\t\t\t属性")]
        public short Wind
        {
            get { return wind; }
            set { wind = value; }
        }

        public short magic = -1;

        [DisplayName("魔法ID")]
        [Category("其他")]
        public short Magic
        {
            get { return magic; }
            set { magic = value; }
        }

        public int item = -1; //得到道具ID

        [DisplayName("道具ID")]
        [Category("其他")]
        public int Item
        {
            get { return item; }
            set { item = value; }
        }

        public string name = "";
        public string des = "";
        public string code = "";

        public override int GetID()
        {
            return id;
        }
        /// <summary>
        /// The cast keeps only the low 16 bits, so an int above 32767 comes back from GetID as a
        /// different, possibly negative number.
        /// </summary>
        public override void SetID(int i)
        {
            id = (short)i;
        }
        /// <summary>
        /// Returns the smallest id that is at least list.Count and that no skill in the list uses.
        /// Example: with ids 0, 1 and 3, i starts at 3. Index 2 holds 3, so i becomes 4 and the
        /// scan restarts. No entry holds 4, so the result is 4.
        /// </summary>
        public override int NewID<T>(List<T> list)
        {
            int i = list.Count;
            for(int j = 0; j < list.Count; j++)
            {
                if ((list[j] as SASkill).id == i)
                {
                    i++;
                    // Setting j to -1 makes the loop's j++ restart the scan at 0. Each new
                    // candidate must be checked against every entry, including ones already
                    // passed.
                    j = -1;
                }
            }
            return i;
        }
        /// <summary>
        /// Example: id 12 with name "Bite" gives "12 Bite". An empty name leaves a trailing space.
        /// </summary>
        public override string GetIDName()
        {
            return id.ToString() + " " + name;
        }
    }
}
