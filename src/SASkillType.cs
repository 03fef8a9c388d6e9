/*
 * Declares the skill kinds with their Description labels and fixed numeric codes, and attaches
 * SLGEnumConverter through TypeConverter.
 */
using System.ComponentModel;

//技能类型
[TypeConverter(typeof(SLGEnumConverter))]
public enum SASkillType
{
	/// <summary>
	/// Codes run without gaps from 0x00 to 0x12 and then skip. There is no count sentinel, so no
	/// member marks a bound for the set.
	/// </summary>
	[Description("防御")]
	ST_DEFENCE = 0x00,
	[Description("待机")]
	ST_STAY = 0x01,
	[Description("攻击")]
	ST_ATTACK = 0x02,
	[Description("破除防御")]
	ST_ATTACKDEF = 0x03,
	[Description("x回连续攻击")]
	ST_MUTATTACK = 0x04,
	[Description("忠犬")]
	ST_PROTECT = 0x05,
	[Description("蓄力攻击")]
	ST_HOLDATTACK = 0x06,
	[Description("一击必杀")]
	ST_CRTATTACK = 0x07,
	[Description("背水之战")]
	ST_BACKATTACK = 0x08,
	[Description("状态攻击")]
	ST_STATUSATTACK = 0x09,
	[Description("地球一周")]
	ST_CIRCLE = 0x0a,
	[Description("旅程伙伴")]
	ST_FRIEND = 0x0b,
	[Description("偷窃")]
	ST_THIEF = 0x0c,
	[Description("不防守战法")]
	ST_NODEFENCE = 0x0d,
	[Description("加工")]
	ST_PROCESS = 0x0e,
	[Description("镶嵌")]
	ST_INLAY = 0x0f,
	[Description("落马")]
	ST_RIDING = 0x10,
	[Description("捐献")]
	ST_THIEF1 = 0x11,
	[Description("魔法")]
	ST_MAGIC = 0x12,
	[Description("狂暴攻击")]
	ST_ATTACK1 = 0x16,
	[Description("hp攻击")]
	ST_ATTACKHP = 0x17,
	[Description("极速攻击")]
	ST_ATTACKSPEED = 0x1a,
	[Description("铁壁")]
	ST_SHILED = 0x1d,
	[Description("救援")]
	ST_HELP = 0x1e,
	[Description("怯战")]
	ST_COWARD = 0x1f,
	[Description("魔障")]
	ST_BARRIER = 0x20,
	[Description("剧毒")]
	ST_TOXIC = 0x21,
	[Description("自爆")]
	ST_BOMB = 0x22,
	[Description("狼人")]
	ST_WOLF = 0x28,
	[Description("魔兽地")]
	ST_MO1 = 0x32,
	[Description("魔兽水")]
	ST_MO2 = 0x33,
	[Description("魔兽火")]
	ST_MO3 = 0x34,
	[Description("魔兽风")]
	ST_MO4 = 0x35,
	/// <summary>
	/// The energy attacks and all later members jump to codes from 0x1FA upward, well past the low
	/// range.
	/// </summary>
	[Description("气力攻击1")]
	ST_MP1 = 0x1FA,
	[Description("气力攻击2")]
	ST_MP2 = 0x1FB,
	[Description("气力攻击3")]
	ST_MP3 = 0x1FC,
	[Description("沉默")]
	ST_SILENT = 0x244,
	[Description("闪避")]
	ST_MISS = 0x253,
	/// <summary>
	/// ST_MAPHP3 is 0x254, below ST_MAPHP1 at 0x25f and ST_MAPHP2 at 0x260, so declaration order
	/// and numeric order differ here.
	/// </summary>
	[Description("撕裂3")]
	ST_MAPHP3 = 0x254,
	[Description("撕裂1")]
	ST_MAPHP1 = 0x25f,
	[Description("撕裂2")]
	ST_MAPHP2 = 0x260,
};
