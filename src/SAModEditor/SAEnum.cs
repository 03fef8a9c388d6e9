/*
 * Declares the enumerations the editor uses for NPC condition codes, NPC item-limit kinds, NPC
 * window button layouts and family manors. Each enum is tied to SLGEnumConverter through
 * TypeConverter, and each member carries a Description label. Explicit values fix each member's
 * numeric code, so the numbers, not the declaration order, must stay stable when members are added
 * or renamed. The trailing COUNT members are marked Browsable(false), which sets them apart from
 * the other entries.
 */
using System.ComponentModel;

namespace SAModEditor
{
	[TypeConverter(typeof(SLGEnumConverter))]
	public enum SANpcFreeType
	{
		/// <summary>
		/// Codes are explicit and sparse. Ranges such as 0x09 and 0x0c through 0x13 have no member,
		/// so casting a value from a gap gives an unnamed enum value.
		/// </summary>
		[Description("无条件")] FREE_NONE = 0x00,
		[Description("已接受任务")] FREE_NOW_EVENT = 0x01,
		[Description("已完成任务")] FREE_END_EVENT = 0x02,
		[Description("未接受任务")] FREE_NOW_EVENT_NOT = 0x03,
		[Description("未完成任务")] FREE_END_EVENT_NOT = 0x04,

		[Description("最小等级")] FREE_LV_MIN = 0x05,
		[Description("最大等级")] FREE_LV_MAX = 0x06,
		[Description("等级")] FREE_LV = 0x07,

		/// <summary>
		/// Members labelled 暂不支持, meaning not supported yet, still carry their own codes, from
		/// FREE_SP through FREE_BBI_MAX.
		/// </summary>
		[Description("暂不支持")] FREE_SP = 0x08,

		[Description("暂不支持")] FREE_REITEM = 0x0a,
		[Description("暂不支持")] FREE_ITEMNOT = 0x0b,
		[Description("暂不支持")] FREE_GOLDNEED = 0x14,

		[Description("暂不支持")] FREE_CLASS = 0x1e,
		[Description("暂不支持")] FREE_CLASS_MIN = 0x1f,

		[Description("暂不支持")] FREE_TRANS = 0x28,
		[Description("暂不支持")] FREE_TRANS_NOT = 0x29,
		[Description("暂不支持")] FREE_TRANS_MIN = 0x2a,
		[Description("暂不支持")] FREE_TRANS_MAX = 0x2b,

		[Description("暂不支持")] FREE_HERO_NOW = 0x32,
		[Description("暂不支持")] FREE_HERO_OUT = 0x33,
		[Description("暂不支持")] FREE_HERO_OVER = 0x34,

		[Description("暂不支持")] FREE_ANGEL_OUT = 0x35,
		[Description("暂不支持")] FREE_ANGEL_OVER = 0x36,

		[Description("暂不支持")] FREE_DR_MIN = 0x3c,
		[Description("暂不支持")] FREE_DR_MAX = 0x3d,
		[Description("暂不支持")] FREE_DR = 0x3e,

		[Description("暂不支持")] FREE_TIME = 0x46,
		[Description("暂不支持")] FREE_TIME_NOT = 0x47,

		[Description("暂不支持")] FREE_BBI = 0x50,
		[Description("暂不支持")] FREE_BBI_NOT = 0x51,
		[Description("暂不支持")] FREE_BBI_MIN = 0x52,
		[Description("暂不支持")] FREE_BBI_MAX = 0x53,

		[Description("庄园家族")] FREE_MANOR = 0x5a,

		[Description("装备")] FREE_EQUIT = 0x64,
		[Description("未装备")] FREE_EQUIT_NOT = 0x65,

		[Description("最小石币")] FREE_STONE_MIN = 0x66,
		[Description("最大石币")] FREE_STONE_MAX = 0x67,

		/// <summary>
		/// FREE_COUNT is one past the highest code (0x67 + 1 = 0x68), not the number of members,
		/// because the codes skip values.
		/// </summary>
		[Browsable(false)] FREE_COUNT = 0x68
	}

	[TypeConverter(typeof(SLGEnumConverter))]
	public enum SANpcLimitItemType
	{
		[Description("无")] SANLIT_NULL = 0x00,
		[Description("攻击")] SANLIT_ATTACK = 0x01,
		[Description("防御")] SANLIT_DEFENCE = 0x02,
		[Description("饰品")] SANLIT_ACCESSORY = 0x03,
		[Description("其他")] SANLIT_TRUE = 0x04,
		/// <summary>
		/// Here the sentinel equals the member count: five entries, 0x00 through 0x04.
		/// </summary>
		[Browsable(false)] SANLIT_COUNT = 0x05
	}

	[TypeConverter(typeof(SLGEnumConverter))]
	public enum SANpcWindowManButtonType
	{
		[Description("NONE")] GNWMBT_NONE = 0x00,
		[Description("NEXT")] GNWMBT_NEXT = 0x01,
		[Description("OK PREV")] GNWMBT_OK_PREV = 0x02,
		[Description("No Yes")] GNWMBT_NO_YES = 0x03,
		[Description("OK")] GNWMBT_OK = 0x04,
		[Description("OK Next")] GNWMBT_OK_NEXT = 0x05,
		[Browsable(false)] GNWMBT_COUNT = 0x06
	}
	
	[TypeConverter(typeof(SLGEnumConverter))]
	public enum SAFamilyManorType
	{
		/// <summary>
		/// SAFMT_NONE is -1, so the implicit values that follow start at 0: SAFMT_MANOR0 = 0
		/// through SAFMT_MANOR3 = 3. SAFMT_COUNT = 4 counts the manors without NONE.
		/// </summary>
		[Description("无")] SAFMT_NONE = -1,
		[Description("庄园1")] SAFMT_MANOR0,
		[Description("庄园2")] SAFMT_MANOR1,
		[Description("庄园3")] SAFMT_MANOR2,
		[Description("庄园4")] SAFMT_MANOR3,
		[Browsable(false)] SAFMT_COUNT
	}
}
