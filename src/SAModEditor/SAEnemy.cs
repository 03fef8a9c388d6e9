/*
 * Holds one enemy record for the editor: the raw values sit in public int fields, and only some of
 * them have properties carrying display names and categories for a property grid. The ID, name,
 * base ID, level and count range, capture flag and ten item and drop-rate pairs are shown, while
 * attack, defence, magic, the wa fields and the others are kept only as fields. The SAData
 * overrides let shared code get and set the id, pick a free id for a new entry and build a label
 * for lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SAModEditor
{
	public class SAEnemy : SAData
	{
		/// <summary>
		/// Used in the GetIDName label after the id.
		/// </summary>
		public string name;

		/// <summary>
		/// Read and written through ID, GetID and SetID, and compared by NewID against the other
		/// entries.
		/// </summary>
		public int id;

		public int baseID;

		/// <summary>
		/// The fields from attack through type have no property, so a property grid, which lists
		/// properties and not fields, does not show them.
		/// </summary>
		public int attack = 0;

		public int attackTarget = 0;

		public int attackAI = 0;

		public int defence = 0;

		public int magic = 0;

		public int escape = 0;

		public int wa0 = 0;

		public int wa1 = 0;

		public int wa2 = 0;

		public int wa3 = 0;

		public int wa4 = 0;

		public int wa5 = 0;

		public int wa6 = 0;

		public int rn = 0;

		public int unknow = 0;

		public int levelMin = 0;

		public int levelMax = 0;

		public int numMax = 0;

		public int numMin = 0;

		public int fight = 0;

		public int exp = 0;

		public int dp = 0;

		public int type = 0;

		/// <summary>
		/// Stored as an int and shown through the bool Pet property.
		/// </summary>
		public int pet = 0;

		/// <summary>
		/// Each itemN pairs with itemProN, and the display names count from 1, so item0 appears as
		/// the first item.
		/// </summary>
		public int item0 = 0;

		public int item1 = 0;

		public int item2 = 0;

		public int item3 = 0;

		public int item4 = 0;

		public int item5 = 0;

		public int item6 = 0;

		public int item7 = 0;

		public int item8 = 0;

		public int item9 = 0;

		public int itemPro0 = 0;

		public int itemPro1 = 0;

		public int itemPro2 = 0;

		public int itemPro3 = 0;

		public int itemPro4 = 0;

		public int itemPro5 = 0;

		public int itemPro6 = 0;

		public int itemPro7 = 0;

		public int itemPro8 = 0;

		public int itemPro9 = 0;

		/// <summary>
		/// The categories differ only in leading tabs: five here, four for the level and count
		/// group, three for the drop group, so a name sort places this group first and the drops
		/// last.
		/// </summary>
		[DisplayName("ID"), Category("\t\t\t\t\t基础")]
		public int ID
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		[DisplayName("名字"), Category("\t\t\t\t\t基础")]
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		[DisplayName("基础ID"), Category("\t\t\t\t\t基础")]
		public int BaseID
		{
			get
			{
				return this.baseID;
			}
			set
			{
				this.baseID = value;
			}
		}

		[DisplayName("最低等级"), Category("\t\t\t\t属性")]
		public int LevelMin
		{
			get
			{
				return this.levelMin;
			}
			set
			{
				this.levelMin = value;
			}
		}

		[DisplayName("最高等级"), Category("\t\t\t\t属性")]
		public int LevelMax
		{
			get
			{
				return this.levelMax;
			}
			set
			{
				this.levelMax = value;
			}
		}

		[DisplayName("最低数量"), Category("\t\t\t\t属性")]
		public int NumMin
		{
			get
			{
				return this.numMin;
			}
			set
			{
				this.numMin = value;
			}
		}

		[DisplayName("最高数量"), Category("\t\t\t\t属性")]
		public int NumMax
		{
			get
			{
				return this.numMax;
			}
			set
			{
				this.numMax = value;
			}
		}

		/// <summary>
		/// Any nonzero stored value reads as true, and setting writes back only 1 or 0, so a loaded
		/// 2 becomes 1 once the box is changed.
		/// </summary>
		[DisplayName("可捕捉"), Category("\t\t\t\t属性")]
		public bool Pet
		{
			get
			{
				return this.pet != 0;
			}
			set
			{
				this.pet = (value ? 1 : 0);
			}
		}

		[DisplayName("道具1"), Category("\t\t\t掉落")]
		public int Item0
		{
			get
			{
				return this.item0;
			}
			set
			{
				this.item0 = value;
			}
		}

		[DisplayName("道具掉率1"), Category("\t\t\t掉落")]
		public int ItemPro0
		{
			get
			{
				return this.itemPro0;
			}
			set
			{
				this.itemPro0 = value;
			}
		}

		[DisplayName("道具2"), Category("\t\t\t掉落")]
		public int Item1
		{
			get
			{
				return this.item1;
			}
			set
			{
				this.item1 = value;
			}
		}

		[DisplayName("道具掉率2"), Category("\t\t\t掉落")]
		public int ItemPro1
		{
			get
			{
				return this.itemPro1;
			}
			set
			{
				this.itemPro1 = value;
			}
		}

		[DisplayName("道具3"), Category("\t\t\t掉落")]
		public int Item2
		{
			get
			{
				return this.item2;
			}
			set
			{
				this.item2 = value;
			}
		}

		[DisplayName("道具掉率3"), Category("\t\t\t掉落")]
		public int ItemPro2
		{
			get
			{
				return this.itemPro2;
			}
			set
			{
				this.itemPro2 = value;
			}
		}

		[DisplayName("道具4"), Category("\t\t\t掉落")]
		public int Item3
		{
			get
			{
				return this.item3;
			}
			set
			{
				this.item3 = value;
			}
		}

		[DisplayName("道具掉率4"), Category("\t\t\t掉落")]
		public int ItemPro3
		{
			get
			{
				return this.itemPro3;
			}
			set
			{
				this.itemPro3 = value;
			}
		}

		[DisplayName("道具5"), Category("\t\t\t掉落")]
		public int Item4
		{
			get
			{
				return this.item4;
			}
			set
			{
				this.item4 = value;
			}
		}

		[DisplayName("道具掉率5"), Category("\t\t\t掉落")]
		public int ItemPro4
		{
			get
			{
				return this.itemPro4;
			}
			set
			{
				this.itemPro4 = value;
			}
		}

		[DisplayName("道具6"), Category("\t\t\t掉落")]
		public int Item5
		{
			get
			{
				return this.item5;
			}
			set
			{
				this.item5 = value;
			}
		}

		[DisplayName("道具掉率6"), Category("\t\t\t掉落")]
		public int ItemPro5
		{
			get
			{
				return this.itemPro5;
			}
			set
			{
				this.itemPro5 = value;
			}
		}

		[DisplayName("道具7"), Category("\t\t\t掉落")]
		public int Item6
		{
			get
			{
				return this.item6;
			}
			set
			{
				this.item6 = value;
			}
		}

		[DisplayName("道具掉率7"), Category("\t\t\t掉落")]
		public int ItemPro6
		{
			get
			{
				return this.itemPro6;
			}
			set
			{
				this.itemPro6 = value;
			}
		}

		[DisplayName("道具8"), Category("\t\t\t掉落")]
		public int Item7
		{
			get
			{
				return this.item7;
			}
			set
			{
				this.item7 = value;
			}
		}

		[DisplayName("道具掉率8"), Category("\t\t\t掉落")]
		public int ItemPro7
		{
			get
			{
				return this.itemPro7;
			}
			set
			{
				this.itemPro7 = value;
			}
		}

		[DisplayName("道具9"), Category("\t\t\t掉落")]
		public int Item8
		{
			get
			{
				return this.item8;
			}
			set
			{
				this.item8 = value;
			}
		}

		[DisplayName("道具掉率9"), Category("\t\t\t掉落")]
		public int ItemPro8
		{
			get
			{
				return this.itemPro8;
			}
			set
			{
				this.itemPro8 = value;
			}
		}

		[DisplayName("道具10"), Category("\t\t\t掉落")]
		public int Item9
		{
			get
			{
				return this.item9;
			}
			set
			{
				this.item9 = value;
			}
		}

		[DisplayName("道具掉率10"), Category("\t\t\t掉落")]
		public int ItemPro9
		{
			get
			{
				return this.itemPro9;
			}
			set
			{
				this.itemPro9 = value;
			}
		}

		public override int GetID()
		{
			return this.id;
		}

		public override void SetID(int i)
		{
			this.id = i;
		}

		/// <summary>
		/// Each entry is cast with as, so the list must hold SAEnemy objects.
		/// </summary>
		public override int NewID<T>(List<T> list)
		{
			// Starts at the list count and restarts the scan whenever an entry already has the
			// candidate id: ids {3, 0, 4} in a list of three try 3, then 4, and return 5. The
			// result is the smallest unused id not below the count.
			int num = list.Count;
			int i = 0;
			while (i < list.Count)
			{
				if ((list[i] as SAEnemy).id == num)
				{
					num++;
					i = 0;
				}
				else
				{
					i++;
				}
			}
			return num;
		}

		public override string GetIDName()
		{
			// An id of 12 with name "Slime" gives "12 Slime", and a null name gives "12 ".
			return this.id.ToString() + " " + this.name;
		}
	}
}
