/*
 * Holds one magic record in short fields, plus two strings and two int action values, wrapped by
 * attributed properties that use the same tab-prefixed groups as items. Enum properties cast
 * through short, and TargetDead reads any nonzero value as true. The SAData overrides mirror the
 * item versions. SetID narrows its int argument to short, and NewID looks for SAMagic ids in the
 * list.
 */
using System;
using System.Collections.Generic;

namespace SAModEditor
{
    public class SAMagic : SAData
    {
        /// <summary>
        /// id starts at -1, not 0, so a new magic reports -1 from GetID until SetID or the ID
        /// property assigns a value.
        /// </summary>
        public short id = -1;
        public short type = 0;
        public short status = 0;
        public short statusRec = 0;
        public short turn = 0;
        public short per = 0;
        public short attr = 0;
        public short attrPer = 0;
        public short magicStatus = 0;
        public short power = 0;
        public short level = 0;
        public short dragon = 0;
        public short second = 0;
        public short field = 0;
        public short target = 0;
        public short targetDead = 0;
        public short magicFlag = 0;
        /// <summary>
        /// name and des have no initializer, so they start as null. GetIDName then shows only the
        /// id and a trailing space, such as "5 ".
        /// </summary>
        public string name;
        public string des;
        public int action0 = 0;
        public int action1 = 0;

        [System.ComponentModel.DisplayName("ID")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public short ID { get { return id; } set { id = value; } }
        [System.ComponentModel.DisplayName("类型")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public SAMagicType Type { get { return (SAMagicType)type; } set { type = (short)value; } }
        [System.ComponentModel.DisplayName("名字")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public string Name { get { return name; } set { name = value; } }
        [System.ComponentModel.DisplayName("描述")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public string Des { get { return des; } set { des = value; } }
        [System.ComponentModel.DisplayName("场景")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public SAFieldStageType Field { get { return (SAFieldStageType)field; } set { field = (short)value; } }
        [System.ComponentModel.DisplayName("对象")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public SAMagicTargetType Target { get { return (SAMagicTargetType)target; } set { target = (short)value; } }
        /// <summary>
        /// The (short) casts are required because a conditional of two int literals has type int,
        /// which does not convert implicitly to short.
        /// </summary>
        [System.ComponentModel.DisplayName("可复活")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public bool TargetDead { get { return targetDead != 0; } set { targetDead = value ? (short)1 : (short)0; } }

        [System.ComponentModel.DisplayName("数值")]
        [System.ComponentModel.Category("\t\t\t\t数值")]
        public short Power { get { return power; } set { power = value; } }
        [System.ComponentModel.DisplayName("回合")]
        [System.ComponentModel.Category("\t\t\t\t数值")]
        public short Turn { get { return turn; } set { turn = value; } }
        [System.ComponentModel.DisplayName("命中率")]
        [System.ComponentModel.Category("\t\t\t\t数值")]
        public short Per { get { return per; } set { per = value; } }
        /// <summary>
        /// Enum setters in this class write (short)value. In the default unchecked context, an enum
        /// number outside the short range keeps only its low 16 bits.
        /// </summary>
        [System.ComponentModel.DisplayName("状态")]
        [System.ComponentModel.Category("\t\t\t\t数值")]
        public SABattleStatusType Status { get { return (SABattleStatusType)status; } set { status = (short)value; } }
        [System.ComponentModel.DisplayName("状态恢复")]
        [System.ComponentModel.Category("\t\t\t\t数值")]
        public SABattleStatusType StatusRec { get { return (SABattleStatusType)statusRec; } set { statusRec = (short)value; } }
        [System.ComponentModel.DisplayName("属性")]
        [System.ComponentModel.Category("\t\t\t\t数值")]
        public SAAttributeType Attr { get { return (SAAttributeType)attr; } set { attr = (short)value; } }
        [System.ComponentModel.DisplayName("属性值")]
        [System.ComponentModel.Category("\t\t\t\t数值")]
        public short AttrPer { get { return attrPer; } set { attrPer = value; } }
        /// <summary>
        /// MagicStatus and MagicFlag sit in the base group even though they are declared after the
        /// numeric ones. The Category attribute decides the group, not the declaration position.
        /// </summary>
        [System.ComponentModel.DisplayName("魔法属性")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public SAMagicStatusType MagicStatus { get { return (SAMagicStatusType)magicStatus; } set { magicStatus = (short)value; } }
        [System.ComponentModel.DisplayName("魔法标识")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public short MagicFlag { get { return magicFlag; } set { magicFlag = value; } }

        [System.ComponentModel.DisplayName("动作1")]
        [System.ComponentModel.Category("其他")]
        public int Action0 { get { return action0; } set { action0 = value; } }
        [System.ComponentModel.DisplayName("动作2")]
        [System.ComponentModel.Category("其他")]
        public int Action1 { get { return action1; } set { action1 = value; } }
        [System.ComponentModel.DisplayName("时间（秒）")]
        [System.ComponentModel.Category("其他")]
        public short Second { get { return second; } set { second = value; } }

        public override int GetID()
        {
            return id;
        }
        /// <summary>
        /// In the default unchecked context the cast keeps only the low 16 bits, so 40000 becomes
        /// -25536.
        /// </summary>
        public override void SetID(int i)
        {
            id = (short)i;
        }
        /// <summary>
        /// Uses the same search as the item version, but over SAMagic ids. It starts at list.Count
        /// and rescans from index 0 after each hit. The int result is not narrowed here. It becomes
        /// short only when passed to SetID.
        /// </summary>
        public override int NewID<T>(List<T> list)
        {
            int i = list.Count;
            for (int j = 0; j < list.Count; j++)
            {
                if ((list[j] as SAMagic).id == i)
                {
                    i++;
                    j = -1;
                }
            }
            return i;
        }
        public override string GetIDName()
        {
            return id + " " + name;
        }
    }
}
