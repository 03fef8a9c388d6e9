/*
 * Holds one item record as public fields, mostly ints that start at zero, a few that start at -1
 * or 1, and a list of SAItemRec entries. Properties over a subset of those fields carry
 * DisplayName and Category attributes, so component-model UI can show them with labels and groups.
 * Enum properties cast the stored int in both directions, and bool properties treat any nonzero
 * value as true. The SAData overrides read and write id, pick a free id for a new entry in a list
 * of items, and build the "id name" label for that entry.
 */
using System;
using System.Collections.Generic;

namespace SAModEditor
{
    /// <summary>
    /// Every field is public and mutable, and each property below only views one of them. Editing a
    /// field or its property therefore changes the same storage, and no copy sits in between.
    /// </summary>
    public class SAItem : SAData
    {
        /// <summary>
        /// This is the key used by GetID, SetID, NewID and GetIDName, and the ID property exposes
        /// the same value.
        /// </summary>
        public int id = 0;
        /// <summary>
        /// name, explain1 and explain2 start as empty strings, not null, so their properties read
        /// back "" until they are set.
        /// </summary>
        public string name = "";
        public string explain1 = "";
        public string explain2 = "";
        /// <summary>
        /// Many fields from here on, such as chikulaType, quaint and most of the suit* names, have
        /// no wrapping property. They can be reached only as public fields.
        /// </summary>
        public int chikulaType = 0;
        public int quaint = 0;
        public int suitSTR = 0;
        public int suitHP = 0;
        public int suitMP = 0;
        public int suitMSTR = 0;
        public int suitMDEX = 0;
        public int suitWAST = 0;
        public int suitFTGH = 0;
        public int suitFDEX = 0;
        public int suitMTGH = 0;
        public int suitCOUNTER = 0;
        public int suitMPOW = 0;
        public int suitRESIST = 0;
        public int imprecateType = 0;
        public int suitWearEquip = 0;
        public int suitEA = 0;
        public int suitWA = 0;
        public int suitFI = 0;
        public int suitWI = 0;
        public int dropItem = 0;
        public int dropDice = 0;
        public int dropMic = 0;
        public int autoResume = 0;
        /// <summary>
        /// The only property over img is named Image, so code that looks up property names will not
        /// find "img".
        /// </summary>
        public int img = 0;
        public int sell = 0;
        /// <summary>
        /// The Type property shows this field as SAItemType. The cast is not checked against the
        /// enum, so any int stored here survives a read and write unchanged.
        /// </summary>
        public int type = 0;
        /// <summary>
        /// stage and range appear through the Stage and Range properties as SAFieldStageType and
        /// SAItemRangeType. Both are stored as plain ints.
        /// </summary>
        public int stage = 0;
        public int range = 0;
        public int level = 0;
        /// <summary>
        /// num is exposed under the property name PetNum, not under its own name.
        /// </summary>
        public int num = 0;
        /// <summary>
        /// The AlchemyAttr property reads this field as a bool, so any nonzero value counts as
        /// true. Setting the property stores exactly 1 or 0.
        /// </summary>
        public int alchemyAttr = 0;
        /// <summary>
        /// This field starts at -1, unlike most fields here. The UseType property casts that -1 to
        /// SAItemUseType as it is.
        /// </summary>
        public int useType = -1;
        public int magicStatus = 0;
        public int status = 0;
        public int power = 0;
        public int turn = 0;
        public int per = 0;
        public int suit = 0;
        /// <summary>
        /// From perdure1 down to critical2 the fields come in 1 and 2 pairs, and each half has its
        /// own property below. Nothing here checks one value of a pair against the other.
        /// </summary>
        public int perdure1 = 0;
        public int perdure2 = 0;
        public int increase = 0;
        public int decrease = 0;
        public int code = 0;
        public int attackNum1 = 0;
        public int attackNum2 = 0;
        public int str1 = 0;
        public int str2 = 0;
        public int tgh1 = 0;
        public int tgh2 = 0;
        public int dex1 = 0;
        public int dex2 = 0;
        public int hp1 = 0;
        public int hp2 = 0;
        public int mp1 = 0;
        public int mp2 = 0;
        public int luck1 = 0;
        public int luck2 = 0;
        public int charm1 = 0;
        public int charm2 = 0;
        public int dodge1 = 0;
        public int dodge2 = 0;
        /// <summary>
        /// attrType is shown as SAAttributeType through AttrType, while attr next to it stays a
        /// plain int.
        /// </summary>
        public int attrType = 0;
        public int attr = 0;
        public int rare = 0;
        /// <summary>
        /// This field starts at -1 and is exposed unchanged through the Magic property as a plain
        /// int, not an enum.
        /// </summary>
        public int magic = -1;
        public int mp = 0;
        public int ward = 0;
        public int attackRank = 0;
        public int weight = 0;
        public int hit = 0;
        public int miss = 0;
        public int minute = 0;
        public int poison1 = 0;
        public int poison2 = 0;
        public int paralysis1 = 0;
        public int paralysis2 = 0;
        public int sleep1 = 0;
        public int sleep2 = 0;
        public int stone1 = 0;
        public int stone2 = 0;
        public int drunk1 = 0;
        public int drunk2 = 0;
        public int confusion1 = 0;
        public int confusion2 = 0;
        public int critical1 = 0;
        public int critical2 = 0;
        /// <summary>
        /// trade starts at -1, and drop, logout, save and store start at 1, so a new item does not
        /// begin with these fields all at zero.
        /// </summary>
        public int trade = -1;
        /// <summary>
        /// Among these, only drop has a property. Drop reads any nonzero value as true, so a stored
        /// 2 reads as true and becomes 1 once the property is set.
        /// </summary>
        public int drop = 1;
        public int lose = 0;
        public int logout = 1;
        public int save = 1;
        public int store = 1;
        public int alchemy = 0;
        public int suitNoenemy = 0;
        public int suitRandEnemy = 0;
        public int learnRide = 0;
        public int captureUp = 0;
        /// <summary>
        /// There are five material slots. Each pairs a type that starts at -1 with a count that
        /// starts at 0. Slot n has the labels 素材n+1 and 素材值n+1, so material0 is shown as 素材1.
        /// </summary>
        public int material0 = -1;
        public int materialNum0 = 0;
        public int material1 = -1;
        public int materialNum1 = 0;
        public int material2 = -1;
        public int materialNum2 = 0;
        public int material3 = -1;
        public int materialNum3 = 0;
        public int material4 = -1;
        public int materialNum4 = 0;
        /// <summary>
        /// map, x and y are exposed as MapID, MapX and MapY.
        /// </summary>
        public int map = 0;
        public int x = 0;
        public int y = 0;
        public int kPet0 = 0;
        public int kPet1 = 0;
        public int kPet2 = 0;
        public int kPet3 = 0;
        /// <summary>
        /// petFollow and petID start at -1 and are exposed as plain ints.
        /// </summary>
        public int petFollow = -1;
        public int petID = -1;
        public int skill = 0;
        public int deathCounter = 0;
        public int renameItem = 0;
        /// <summary>
        /// A new list is created with each item, so Rec does not start as null. The list is owned
        /// by this item and is not shared with other items unless someone assigns one.
        /// </summary>
        public List<SAItemRec> rec = new List<SAItemRec>();
        /// <summary>
        /// The four constitution fields are short, unlike the ints above, so their values are
        /// limited to -32768 through 32767.
        /// </summary>
        public short constitutionVI = 0;
        public short constitutionST = 0;
        public short constitutionTG = 0;
        public short constitutionDE = 0;
        public int redSocks = 0;

        /// <summary>
        /// Each category string starts with tabs: five for 基础, four for 装备, three for 使用, two for
        /// 合成 and none for 其他. Because tab ranks below printable characters in an ordinal sort, the
        /// groups come out in that order.
        /// </summary>
        [System.ComponentModel.DisplayName("ID")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public int ID { get { return id; } set { id = value; } }
        /// <summary>
        /// The getter casts type to SAItemType and the setter writes (int)value back. Neither side
        /// checks Enum.IsDefined, so an out-of-range number loaded from data is kept, not rejected.
        /// </summary>
        [System.ComponentModel.DisplayName("类型")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public SAItemType Type { get { return (SAItemType)type; } set { type = (int)value; } }
        [System.ComponentModel.DisplayName("等级")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public int Level { get { return level; } set { level = value; } }
        [System.ComponentModel.DisplayName("名字")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public string Name { get { return name; } set { name = value; } }
        [System.ComponentModel.DisplayName("描述1")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public string Explain1 { get { return explain1; } set { explain1 = value; } }
        [System.ComponentModel.DisplayName("描述2")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public string Explain2 { get { return explain2; } set { explain2 = value; } }
        [System.ComponentModel.DisplayName("贴图")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public int Image { get { return img; } set { img = value; } }
        [System.ComponentModel.DisplayName("价格")]
        [System.ComponentModel.Category("\t\t\t\t\t基础")]
        public int Sell { get { return sell; } set { sell = value; } }

        /// <summary>
        /// Properties in the equipment group pass values straight through with no range check, so
        /// negative or very large numbers are stored as given.
        /// </summary>
        [System.ComponentModel.DisplayName("耐久1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Perdure1 { get { return perdure1; } set { perdure1 = value; } }
        [System.ComponentModel.DisplayName("耐久2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Perdure2 { get { return perdure2; } set { perdure2 = value; } }
        [System.ComponentModel.DisplayName("攻击数1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int AttackNum1 { get { return attackNum1; } set { attackNum1 = value; } }
        [System.ComponentModel.DisplayName("攻击数2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int AttackNum2 { get { return attackNum2; } set { attackNum2 = value; } }
        [System.ComponentModel.DisplayName("攻击1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Str1 { get { return str1; } set { str1 = value; } }
        [System.ComponentModel.DisplayName("攻击2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Str2 { get { return str2; } set { str2 = value; } }
        [System.ComponentModel.DisplayName("防御1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Tgh1 { get { return tgh1; } set { tgh1 = value; } }
        [System.ComponentModel.DisplayName("防御2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Tgh2 { get { return tgh2; } set { tgh2 = value; } }
        [System.ComponentModel.DisplayName("敏1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Dex1 { get { return dex1; } set { dex1 = value; } }
        [System.ComponentModel.DisplayName("敏2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Dex2 { get { return dex2; } set { dex2 = value; } }
        [System.ComponentModel.DisplayName("运1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Luck1 { get { return luck1; } set { luck1 = value; } }
        [System.ComponentModel.DisplayName("运2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Luck2 { get { return luck2; } set { luck2 = value; } }
        [System.ComponentModel.DisplayName("魅力1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Charm1 { get { return charm1; } set { charm1 = value; } }
        [System.ComponentModel.DisplayName("魅力2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Charm2 { get { return charm2; } set { charm2 = value; } }
        [System.ComponentModel.DisplayName("回避率1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Dodge1 { get { return dodge1; } set { dodge1 = value; } }
        [System.ComponentModel.DisplayName("回避率2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Dodge2 { get { return dodge2; } set { dodge2 = value; } }
        [System.ComponentModel.DisplayName("会心率1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Critical1 { get { return critical1; } set { critical1 = value; } }
        [System.ComponentModel.DisplayName("会心率2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Critical2 { get { return critical2; } set { critical2 = value; } }
        [System.ComponentModel.DisplayName("毒抗性1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Poison1 { get { return poison1; } set { poison1 = value; } }
        [System.ComponentModel.DisplayName("毒抗性2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Poison2 { get { return poison2; } set { poison2 = value; } }
        [System.ComponentModel.DisplayName("麻痹抗性1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Paralysis1 { get { return paralysis1; } set { paralysis1 = value; } }
        [System.ComponentModel.DisplayName("麻痹抗性2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Paralysis2 { get { return paralysis2; } set { paralysis2 = value; } }
        [System.ComponentModel.DisplayName("睡眠抗性1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Sleep1 { get { return sleep1; } set { sleep1 = value; } }
        [System.ComponentModel.DisplayName("睡眠抗性2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Sleep2 { get { return sleep2; } set { sleep2 = value; } }
        [System.ComponentModel.DisplayName("石化抗性1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Stone1 { get { return stone1; } set { stone1 = value; } }
        [System.ComponentModel.DisplayName("石化抗性2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Stone2 { get { return stone2; } set { stone2 = value; } }
        [System.ComponentModel.DisplayName("酒醉抗性1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Drunk1 { get { return drunk1; } set { drunk1 = value; } }
        [System.ComponentModel.DisplayName("酒醉抗性2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Drunk2 { get { return drunk2; } set { drunk2 = value; } }
        [System.ComponentModel.DisplayName("混乱抗性1")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Confusion1 { get { return confusion1; } set { confusion1 = value; } }
        [System.ComponentModel.DisplayName("混乱抗性2")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Confusion2 { get { return confusion2; } set { confusion2 = value; } }
        /// <summary>
        /// AttrType is the enum view of attrType, and the Attr property beside it edits the
        /// separate attr number.
        /// </summary>
        [System.ComponentModel.DisplayName("属性")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public SAAttributeType AttrType { get { return (SAAttributeType)attrType; } set { attrType = (int)value; } }
        [System.ComponentModel.DisplayName("属性数值")]
        [System.ComponentModel.Category("\t\t\t\t装备")]
        public int Attr { get { return attr; } set { attr = value; } }

        /// <summary>
        /// Like the other enum setters, this one writes the member's underlying number. Choosing a
        /// member stores that member's numeric value in useType.
        /// </summary>
        [System.ComponentModel.DisplayName("使用类型")]
        [System.ComponentModel.Category("\t\t\t使用")]
        public SAItemUseType UseType { get { return (SAItemUseType)useType; } set { useType = (int)value; } }
        [System.ComponentModel.DisplayName("场景")]
        [System.ComponentModel.Category("\t\t\t使用")]
        public SAFieldStageType Stage { get { return (SAFieldStageType)stage; } set { stage = (int)value; } }
        [System.ComponentModel.DisplayName("范围")]
        [System.ComponentModel.Category("\t\t\t使用")]
        public SAItemRangeType Range { get { return (SAItemRangeType)range; } set { range = (int)value; } }
        [System.ComponentModel.DisplayName("数值")]
        [System.ComponentModel.Category("\t\t\t使用")]
        public int Power { get { return power; } set { power = value; } }
        [System.ComponentModel.DisplayName("状态")]
        [System.ComponentModel.Category("\t\t\t使用")]
        public SABattleStatusType Status { get { return (SABattleStatusType)status; } set { status = (int)value; } }
        [System.ComponentModel.DisplayName("魔法ID")]
        [System.ComponentModel.Category("\t\t\t使用")]
        public int Magic { get { return magic; } set { magic = value; } }
        [System.ComponentModel.DisplayName("消耗气力")]
        [System.ComponentModel.Category("\t\t\t使用")]
        public int MP { get { return mp; } set { mp = value; } }
        /// <summary>
        /// The getter returns the stored list itself, not a copy, so adding to it changes this
        /// item. Assigning the property replaces the field with whatever reference is given,
        /// including null.
        /// </summary>
        [System.ComponentModel.DisplayName("效果")]
        [System.ComponentModel.Category("\t\t\t使用")]
        public List<SAItemRec> Rec { get { return rec; } set { rec = value; } }

        /// <summary>
        /// Both bool properties in this group turn any nonzero int into true, and setting them
        /// writes back 1 or 0.
        /// </summary>
        [System.ComponentModel.DisplayName("合成材料")]
        [System.ComponentModel.Category("\t\t合成")]
        public bool AlchemyAttr { get { return alchemyAttr != 0; } set { alchemyAttr = value ? 1 : 0; } }
        [System.ComponentModel.DisplayName("可合成")]
        [System.ComponentModel.Category("\t\t合成")]
        public bool Alchemy { get { return alchemy != 0; } set { alchemy = value ? 1 : 0; } }
        /// <summary>
        /// Material0 through Material4 cast their slot to SAMaterialType. A slot that was never set
        /// still holds -1, and the cast keeps it as -1.
        /// </summary>
        [System.ComponentModel.DisplayName("素材1")]
        [System.ComponentModel.Category("\t\t合成")]
        public SAMaterialType Material0 { get { return (SAMaterialType)material0; } set { material0 = (int)value; } }
        [System.ComponentModel.DisplayName("素材值1")]
        [System.ComponentModel.Category("\t\t合成")]
        public int MaterialNum0 { get { return materialNum0; } set { materialNum0 = value; } }
        [System.ComponentModel.DisplayName("素材2")]
        [System.ComponentModel.Category("\t\t合成")]
        public SAMaterialType Material1 { get { return (SAMaterialType)material1; } set { material1 = (int)value; } }
        [System.ComponentModel.DisplayName("素材值2")]
        [System.ComponentModel.Category("\t\t合成")]
        public int MaterialNum1 { get { return materialNum1; } set { materialNum1 = value; } }
        [System.ComponentModel.DisplayName("素材3")]
        [System.ComponentModel.Category("\t\t合成")]
        public SAMaterialType Material2 { get { return (SAMaterialType)material2; } set { material2 = (int)value; } }
        [System.ComponentModel.DisplayName("素材值3")]
        [System.ComponentModel.Category("\t\t合成")]
        public int MaterialNum2 { get { return materialNum2; } set { materialNum2 = value; } }
        [System.ComponentModel.DisplayName("素材4")]
        [System.ComponentModel.Category("\t\t合成")]
        public SAMaterialType Material3 { get { return (SAMaterialType)material3; } set { material3 = (int)value; } }
        [System.ComponentModel.DisplayName("素材值4")]
        [System.ComponentModel.Category("\t\t合成")]
        public int MaterialNum3 { get { return materialNum3; } set { materialNum3 = value; } }
        [System.ComponentModel.DisplayName("素材5")]
        [System.ComponentModel.Category("\t\t合成")]
        public SAMaterialType Material4 { get { return (SAMaterialType)material4; } set { material4 = (int)value; } }
        [System.ComponentModel.DisplayName("素材值5")]
        [System.ComponentModel.Category("\t\t合成")]
        public int MaterialNum4 { get { return materialNum4; } set { materialNum4 = value; } }

        /// <summary>
        /// In this group several properties use names that differ from their fields: PetNum wraps
        /// num, and MapID, MapX and MapY wrap map, x and y.
        /// </summary>
        [System.ComponentModel.DisplayName("扔掉道具ID")]
        [System.ComponentModel.Category("其他")]
        public int DropItem { get { return dropItem; } set { dropItem = value; } }
        [System.ComponentModel.DisplayName("自动复活")]
        [System.ComponentModel.Category("其他")]
        public int AutoResume { get { return autoResume; } set { autoResume = value; } }
        [System.ComponentModel.DisplayName("宠物包数量")]
        [System.ComponentModel.Category("其他")]
        public int PetNum { get { return num; } set { num = value; } }
        /// <summary>
        /// Drop is the only bool in this group. The other properties here pass their int or short
        /// values through unchanged.
        /// </summary>
        [System.ComponentModel.DisplayName("丢弃消失")]
        [System.ComponentModel.Category("其他")]
        public bool Drop { get { return drop != 0; } set { drop = value ? 1 : 0; } }
        [System.ComponentModel.DisplayName("太阳神")]
        [System.ComponentModel.Category("其他")]
        public int SuitNoenemy { get { return suitNoenemy; } set { suitNoenemy = value; } }
        [System.ComponentModel.DisplayName("月亮神")]
        [System.ComponentModel.Category("其他")]
        public int SuitRandEnemy { get { return suitRandEnemy; } set { suitRandEnemy = value; } }
        [System.ComponentModel.DisplayName("学习骑宠")]
        [System.ComponentModel.Category("其他")]
        public int LearnRide { get { return learnRide; } set { learnRide = value; } }
        [System.ComponentModel.DisplayName("宠物跟随")]
        [System.ComponentModel.Category("其他")]
        public int PetFollow { get { return petFollow; } set { petFollow = value; } }
        [System.ComponentModel.DisplayName("宠物ID")]
        [System.ComponentModel.Category("其他")]
        public int PetID { get { return petID; } set { petID = value; } }
        [System.ComponentModel.DisplayName("跳转地图ID")]
        [System.ComponentModel.Category("其他")]
        public int MapID { get { return map; } set { map = value; } }
        [System.ComponentModel.DisplayName("跳转地图东")]
        [System.ComponentModel.Category("其他")]
        public int MapX { get { return x; } set { x = value; } }
        [System.ComponentModel.DisplayName("跳转地图南")]
        [System.ComponentModel.Category("其他")]
        public int MapY { get { return y; } set { y = value; } }
        /// <summary>
        /// These properties take short values, so a value outside the short range cannot be
        /// assigned without an explicit cast by the caller.
        /// </summary>
        [System.ComponentModel.DisplayName("体力值")]
        [System.ComponentModel.Category("其他")]
        public short ConstitutionVI { get { return constitutionVI; } set { constitutionVI = value; } }
        [System.ComponentModel.DisplayName("腕力值")]
        [System.ComponentModel.Category("其他")]
        public short ConstitutionST { get { return constitutionST; } set { constitutionST = value; } }
        [System.ComponentModel.DisplayName("耐力值")]
        [System.ComponentModel.Category("其他")]
        public short ConstitutionTG { get { return constitutionTG; } set { constitutionTG = value; } }
        [System.ComponentModel.DisplayName("敏捷值")]
        [System.ComponentModel.Category("其他")]
        public short ConstitutionDE { get { return constitutionDE; } set { constitutionDE = value; } }

        /// <summary>
        /// Returns the id field, which is the same value the ID property shows.
        /// </summary>
        public override int GetID()
        {
            return id;
        }
        /// <summary>
        /// Writes id directly, and nothing checks whether another entry already uses the value.
        /// </summary>
        public override void SetID(int i)
        {
            id = i;
        }
        /// <summary>
        /// The search starts at the list's count and looks for an item that already holds that id.
        /// On a hit it raises the candidate and restarts the scan. The result is the smallest id,
        /// not below list.Count, that no element holds; an empty list gives 0. Example: ids 3, 4, 1
        /// give a count of 3. 3 is taken, so the candidate becomes 4. 4 is taken, so it becomes 5.
        /// A clean pass then returns 5. Every element must be an SAItem, and each hit rescans the
        /// whole list.
        /// </summary>
        public override int NewID<T>(List<T> list)
        {
            int i = list.Count;
            for (int j = 0; j < list.Count; j++)
            {
                if ((list[j] as SAItem).id == i)
                {
                    i++;
                    // j is set to -1 rather than 0 because the loop's j++ runs before the next
                    // comparison, so scanning resumes at index 0.
                    j = -1;
                }
            }
            return i;
        }
        /// <summary>
        /// Joins id and name with one space, so id 12 and name "Sword" give "12 Sword". A null name
        /// adds nothing after the space.
        /// </summary>
        public override string GetIDName()
        {
            return id + " " + name;
        }
    }
}
