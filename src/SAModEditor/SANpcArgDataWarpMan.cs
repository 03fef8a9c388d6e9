/*
 * Reads and writes the data for a warp NPC as XML, in a newer event-based layout and an older
 * conditions-only layout. SANpcWarpEvent keeps one event: its int and short fields go to
 * attributes named after the fields, found by reflection, and each list becomes a child element
 * whose entries are numbered attributes. SANpcArgDataNewWarpMan writes root/newWarpMan with a
 * timePoint element holding two map positions, one noFree event and any number of talkEvent
 * elements, and Load reads the same layout back. SANpcArgDataWarpMan writes root/warpMap plus free
 * elements placed directly under root. Loading appends to the lists already held, so each load
 * expects a freshly built object.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SAModEditor
{
	/// <summary>
	/// 新的传送任务事件
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EditorExpandableObjectConverter))]
	public class SANpcWarpEvent
	{
		#region 小于0则不使用的任务变量定义
		/// <summary>
		/// 石币
		/// </summary>
		public int money;
		/// <summary>
		/// 获得石币
		/// </summary>
		public int addStone;
		/// <summary>
		/// 获得经验
		/// </summary>
		public int addExp;
		/// <summary>
		/// 转职
		/// </summary>
		public short changeBBI = -1;
		///// <summary>
		///// 职业
		///// </summary>
		public short profession = -1;
		/// <summary>
		/// 允许组队
		/// </summary>
		public short checkParty = -1;
		/// <summary>
		/// 普通文本
		/// </summary>
		public short normalMsg = -1;
		/// <summary>
		/// 组队文本
		/// </summary>
		public short partyMsg = -1;
		/// <summary>
		/// 交付文本
		/// </summary>
		public short payMsg = -1;
		/// <summary>
		/// 传送文本
		/// </summary>
		public short warpMsg = -1;
		/// <summary>
		/// 条件文本1
		/// </summary>
		public short freeMsg0 = -1;
		/// <summary>
		/// 条件文本2
		/// </summary>
		public short freeMsg1 = -1;
		/// <summary>
		/// 道具文本
		/// </summary>
		public short itemFullMsg = -1;
		/// <summary>
		/// 石币文本
		/// </summary>
		public short moneyMsg = -1;
		/// <summary>
		/// 任务ID
		/// </summary>
		public int eventNo = -1;
		/// <summary>
		/// 接受任务
		/// </summary>
		public int eventNow = -1;
		/// <summary>
		/// 完成任务
		/// </summary>
		public int eventEnd = -1;
		/// <summary>
		/// 清除任务
		/// </summary>
		public int eventClear = -1;
		/// <summary>
		/// 获得宠物
		/// </summary>
		public int addPet = -1;
		/// <summary>
		/// 传送地图
		/// </summary>
		public MapPos warp = new MapPos();
		/// <summary>
		/// 获得的道具
		/// </summary>
		public List<int> addItem = new List<int>();
		/// <summary>
		/// 获得随机道具
		/// </summary>
		public List<SANpcItem> getRandItem = new List<SANpcItem>();
		/// <summary>
		/// 可选择的地
		/// </summary>
		public List<int> floor = new List<int>();
		/// <summary>
		/// 传送地图的传送点
		/// </summary>
		public List<MapPos> npcPoint = new List<MapPos>();
		/// <summary>
		/// 条件
		/// </summary>
		public List<SANpcFree> free = new List<SANpcFree>();
		/// <summary>
		/// 删除的道具
		/// </summary>
		public List<SANpcItem> delItem = new List<SANpcItem>();
		/// <summary>
		/// 删除的宠物
		/// </summary>
		public SANpcFreePet delPet = new SANpcFreePet();

		///// <summary>
		///// 允许组队
		///// </summary>
		[System.ComponentModel.DisplayName("允许组队")]
		public short CheckParty { get { return checkParty; } set { checkParty = value; } }
		///// <summary>
		///// 文本
		///// </summary>
		[System.ComponentModel.DisplayName("普通文本")]
		public short NormalMsg { get { return normalMsg; } set { normalMsg = value; } }
		///// <summary>
		///// 组队文本
		///// </summary>
		[System.ComponentModel.DisplayName("组队文本")]
		public short PartyMsg { get { return partyMsg; } set { partyMsg = value; } }
		///// <summary>
		///// 交付文本
		///// </summary>
		[System.ComponentModel.DisplayName("交付文本")]
		public short PayMsg { get { return payMsg; } set { payMsg = value; } }
		///// <summary>
		///// 传送文本
		///// </summary>
		[System.ComponentModel.DisplayName("传送文本")]
		public short WarpMsg { get { return warpMsg; } set { warpMsg = value; } }
		///// <summary>
		///// 条件文本
		///// </summary>
		[System.ComponentModel.DisplayName("条件文本1")]
		public short FreeMsg0 { get { return freeMsg0; } set { freeMsg0 = value; } }
		[System.ComponentModel.DisplayName("条件文本2")]
		public short FreeMsg1 { get { return freeMsg1; } set { freeMsg1 = value; } }
		/// <summary>
		/// 道具文本
		/// </summary>
		[System.ComponentModel.DisplayName("道具文本")]
		public short ItemFullMsg { get { return itemFullMsg; } set { itemFullMsg = value; } }
		/// <summary>
		/// 石币文本
		/// </summary>
		[System.ComponentModel.DisplayName("石币文本")]
		public short MoneyMsg { get { return moneyMsg; } set { moneyMsg = value; } }
		/// <summary>
		/// 任务ID
		/// </summary>
		[System.ComponentModel.DisplayName("任务ID")]
		public int EventNo { get { return eventNo; } set { eventNo = value; } }
		///// <summary>
		///// 石币
		///// </summary>
		[System.ComponentModel.DisplayName("石币")]
		public int Money { get { return money; } set { money = value; } }
		///// <summary>
		///// 接受任务
		///// </summary>
		[System.ComponentModel.DisplayName("接受任务")]
		public int EventNow { get { return eventNow; } set { eventNow = value; } }
		///// <summary>
		///// 完成任务
		///// </summary>
		[System.ComponentModel.DisplayName("完成任务")]
		public int EventEnd { get { return eventEnd; } set { eventEnd = value; } }
		///// <summary>
		///// 清除任务
		///// </summary>
		[System.ComponentModel.DisplayName("清除任务")]
		public int EventClear { get { return eventClear; } set { eventClear = value; } }
		///// <summary>
		///// 获得石币
		///// </summary>
		[System.ComponentModel.DisplayName("获得石币")]
		public int AddStone { get { return addStone; } set { addStone = value; } }
		///// <summary>
		///// 获得经验
		///// </summary>
		[System.ComponentModel.DisplayName("获得经验")]
		public int AddExp { get { return addExp; } set { addExp = value; } }
		///// <summary>
		///// 获得宠物
		///// </summary>
		[System.ComponentModel.DisplayName("获得宠物")]
		public int AddPet { get { return addPet; } set { addPet = value; } }
		///// <summary>
		///// 地图
		///// </summary>
		[System.ComponentModel.DisplayName("传送地图")]
		public int MapID { get { return warp.mapID; } set { warp.mapID = value; } }
		/// <summary>
		/// MapID, MapX and MapY read and write through the warp field, so edits made through these
		/// properties land in the same MapPos that Save writes to the warp element.
		/// </summary>
		[System.ComponentModel.DisplayName("传送地图东")]
		public short MapX { get { return warp.x; } set { warp.x = value; } }
		[System.ComponentModel.DisplayName("传送地图南")]
		public short MapY { get { return warp.y; } set { warp.y = value; } }
		///// <summary>
		///// 获得的道具
		///// </summary>
		[System.ComponentModel.DisplayName("获得道具")]
		public List<int> AddItem { get { return addItem; } set { addItem = value; } }
		/// <summary>
		/// 获得随机道具 100=100%
		/// </summary>
		[System.ComponentModel.DisplayName("获得随机道具")]
		public List<SANpcItem> GetRandItem { get { return getRandItem; } set { getRandItem = value; } }
		/// <summary>
		/// 可选择的地
		/// </summary>
		[System.ComponentModel.DisplayName("floor")]
		public List<int> Floor { get { return floor; } set { floor = value; } }
		///// <summary>
		///// 传送地图的传送点
		///// </summary>
		[System.ComponentModel.DisplayName("Npc跳转")]
		public List<MapPos> NpcPoint { get { return npcPoint; } set { npcPoint = value; } }
		/// <summary>
		/// 条件(走路)
		/// </summary>
		[System.ComponentModel.DisplayName("条件")]
		public List<SANpcFree> Free { get { return free; } set { free = value; } }
		/// <summary>
		/// 删除的道具
		/// </summary>
		[System.ComponentModel.DisplayName("删除道具")]
		public List<SANpcItem> DelItem { get { return delItem; } set { delItem = value; } }
		/// <summary>
		/// 删除的宠物
		/// </summary>
		[System.ComponentModel.DisplayName("删除宠物")]
		public SANpcFreePet DelPet { get { return delPet; } set { delPet = value; } }
		#endregion
		#region 函数成员定义
		#region node控件显示权限
		/// <summary>
		/// Every event returns the same fixed label, whatever it holds, wherever its string form is
		/// shown.
		/// </summary>
		public override string ToString()
		{
			return "任务";
		}
		#endregion
		#region
		/// <summary>
		/// Only int and short fields whose attribute is present are set, so a field with no
		/// attribute keeps its initial value: -1 for most, or 0 for money, addStone and addExp. The
		/// lists are appended to, never cleared, so loading twice into one object doubles every
		/// entry.
		/// </summary>
		public void Load(XmlNode node)
		{
			// GetFields returns the public fields. Lists, warp and delPet are neither int nor
			// short, so this loop skips them and they are read from child elements further down.
			var fs = typeof(SANpcWarpEvent).GetFields();
			for (int i = 0; i < fs.Length; i++)
			{
				if (fs[i].FieldType == typeof(int))
				{
					int value = 0;
					if (node.Attributes[fs[i].Name] != null)
					{
						GameDefine.ParseInt(node.Attributes[fs[i].Name].Value, out value);
						fs[i].SetValue(this, value);
					}
				}
				else if (fs[i].FieldType == typeof(short))
				{
					// Short fields need their own branch because FieldInfo.SetValue does not widen
					// or narrow a boxed int, so an int value set into a short field would throw.
					short value = 0;
					if (node.Attributes[fs[i].Name] != null)
					{
						GameDefine.ParseShort(node.Attributes[fs[i].Name].Value, out value);
						fs[i].SetValue(this, value);
					}
				}
			}
			{
				// Conditions are read from free/f children in document order, and each child is
				// parsed by SANpcFree.Load into a new object.
				var nodefree = node.SelectSingleNode("free");
				if (nodefree != null)
				{
					var fl = nodefree.SelectNodes("f");
					foreach (XmlNode f in fl)
					{
						SANpcFree newf = new SANpcFree();
						newf.Load(f);
						free.Add(newf);
					}
				}
			}
			{
				var warpn = node.SelectSingleNode("warp");
				if (warpn != null)
				{
					// When a warp element is present it must carry map, x and y. A missing
					// attribute makes the indexer return null, and reading Value from it throws.
					GameDefine.ParseInt(warpn.Attributes["map"].Value, out warp.mapID);
					GameDefine.ParseShort(warpn.Attributes["x"].Value, out warp.x);
					GameDefine.ParseShort(warpn.Attributes["y"].Value, out warp.y);
				}
			}
			{
				var addItemNode = node.SelectSingleNode("addItem");
				if (addItemNode != null)
				{
					// Indexed attributes i0 to i31 are read, and past them as many as the element
					// has attributes, so a longer saved list is read back whole. A gap in the
					// numbering is skipped, not treated as the end.
					for (int i = 0; i < Math.Max(32, addItemNode.Attributes.Count); i++)
					{
						if (addItemNode.Attributes[("i" + i.ToString())] != null)
						{
							int value = 0;
							GameDefine.ParseInt(addItemNode.Attributes[("i" + i.ToString())].Value, out value);
							addItem.Add(value);
						}
					}
				}
				var getRandItemNode = node.SelectSingleNode("getRandItem");
				if (getRandItemNode != null)
				{
					for (int i = 0; i < Math.Max(32, getRandItemNode.Attributes.Count); i++)
					{
						if (getRandItemNode.Attributes[("i" + i.ToString())] != null)
						{
							SANpcItem newItem = new SANpcItem();
							GameDefine.ParseInt(getRandItemNode.Attributes[("i" + i.ToString())].Value, out newItem.itemID);
							// Each i attribute needs a matching n attribute at the same index. A
							// file with i3 but no n3 throws here, while Save always writes the two
							// together.
							GameDefine.ParseInt(getRandItemNode.Attributes[("n" + i.ToString())].Value, out newItem.itemNum);
							getRandItem.Add(newItem);
						}
					}
				}
				var delItemNode = node.SelectSingleNode("delItem");
				if (delItemNode != null)
				{
					for (int i = 0; i < Math.Max(32, delItemNode.Attributes.Count); i++)
					{
						if (delItemNode.Attributes[("i" + i.ToString())] != null)
						{
							SANpcItem newItem = new SANpcItem();
							GameDefine.ParseInt(delItemNode.Attributes[("i" + i.ToString())].Value, out newItem.itemID);
							GameDefine.ParseInt(delItemNode.Attributes[("n" + i.ToString())].Value, out newItem.itemNum);
							delItem.Add(newItem);
						}
					}
				}
				// Floors use an f prefix rather than i. Otherwise the scan works like the item
				// lists: numbered entries are read and gaps are skipped.
				var floorNode = node.SelectSingleNode("floor");
				if (floorNode != null)
				{
					for (int i = 0; i < Math.Max(32, floorNode.Attributes.Count); i++)
					{
						if (floorNode.Attributes[("f" + i.ToString())] != null)
						{
							int value = 0;
							GameDefine.ParseInt(floorNode.Attributes[("f" + i.ToString())].Value, out value);
							floor.Add(value);
						}
					}
				}
				var npcPointNode = node.SelectSingleNode("npcPoint");
				if (npcPointNode != null)
				{
					for (int i = 0; i < Math.Max(32, npcPointNode.Attributes.Count); i++)
					{
						// An entry is detected by its map attribute, and then x and y with the
						// same index must also be present. Save writes three attributes per point,
						// so for 20 points there are 60 attributes, the loop runs to 60 and reads
						// map0 to map19.
						if (npcPointNode.Attributes[("map" + i.ToString())] != null)
						{
							MapPos newItem = new MapPos();
							GameDefine.ParseInt(npcPointNode.Attributes[("map" + i.ToString())].Value, out newItem.mapID);
							GameDefine.ParseShort(npcPointNode.Attributes[("x" + i.ToString())].Value, out newItem.x);
							GameDefine.ParseShort(npcPointNode.Attributes[("y" + i.ToString())].Value, out newItem.y);
							npcPoint.Add(newItem);
						}
					}
				}
				var delpet = node.SelectSingleNode("delPet");
				if (delpet != null)
				{
					// Parsing of the pet to remove is left to SANpcFreePet.Load, and runs only
					// when a delPet element exists.
					delPet.Load(delpet);
				}
			}
		}

		/// <summary>
		/// Numeric fields equal to exactly -1 are left out, and on reload they keep their -1
		/// default, so the round trip holds. Other values are written, negatives and zero included:
		/// money = 0 is written as "0", and checkParty = -1 is omitted. Every child element is
		/// always written, even when its list is empty, and an empty element loads as nothing.
		/// </summary>
		public void Save(XmlDocument doc,XmlElement xml)
		{
			var fs = typeof(SANpcWarpEvent).GetFields();
			for (int i = 0; i < fs.Length; i++)
			{
				if (fs[i].FieldType == typeof(int) || fs[i].FieldType == typeof(short))
				{
					// Convert.ToInt32 accepts the boxed int or short alike, so one comparison
					// against -1 covers both field types.
					if (Convert.ToInt32(fs[i].GetValue(this)) != -1)
					{
						xml.SetAttribute(fs[i].Name, fs[i].GetValue(this).ToString());
					}
				}
			}
			{
				var nodefree = doc.CreateElement("free");
				xml.AppendChild(nodefree);
				for(int i=0;i<free.Count;i++)
				{
					var node = doc.CreateElement("f");
					free[i].Save(doc,node);
					nodefree.AppendChild(node);
				}
			}
			{
				// The warp element is written every time with all three attributes, so Load's
				// unconditional read of map, x and y succeeds on any file this method produced.
				var warpn = doc.CreateElement("warp");
				xml.AppendChild(warpn);
				warpn.SetAttribute("map", warp.mapID.ToString());
				warpn.SetAttribute("x", warp.x.ToString());
				warpn.SetAttribute("y", warp.y.ToString());
			}
			{
				var addItemNode = doc.CreateElement("addItem");
				xml.AppendChild(addItemNode);
				// Indices run from 0 with no gaps. For the paired lists, n entries make 2n
				// attributes, and Load's loop bound of Math.Max(32, attribute count) still reaches
				// every index. For example, 40 entries make 80 attributes, the loop runs to 80 and
				// reads i0 to i39.
				for (int i = 0; i < addItem.Count; i++)
				{
					addItemNode.SetAttribute("i" + i.ToString(), addItem[i].ToString());
				}
				var getRandItemNode = doc.CreateElement("getRandItem");
				xml.AppendChild(getRandItemNode);
				for (int i = 0; i < getRandItem.Count; i++)
				{
					getRandItemNode.SetAttribute("i" + i.ToString(), getRandItem[i].itemID.ToString());
					getRandItemNode.SetAttribute("n" + i.ToString(), getRandItem[i].itemNum.ToString());
				}
				var delItemNode = doc.CreateElement("delItem");
				xml.AppendChild(delItemNode);
				for (int i = 0; i < delItem.Count; i++)
				{
					delItemNode.SetAttribute("i" + i.ToString(), delItem[i].itemID.ToString());
					delItemNode.SetAttribute("n" + i.ToString(), delItem[i].itemNum.ToString());
				}
				var floorNode = doc.CreateElement("floor");
				xml.AppendChild(floorNode);
				for (int i = 0; i < floor.Count; i++)
				{
					floorNode.SetAttribute("f" + i.ToString(), floor[i].ToString());
				}
				var npcPointNode = doc.CreateElement("npcPoint");
				xml.AppendChild(npcPointNode);
				for (int i = 0; i < npcPoint.Count; i++)
				{
					npcPointNode.SetAttribute("map" + i.ToString(), npcPoint[i].mapID.ToString());
					npcPointNode.SetAttribute("x" + i.ToString(), npcPoint[i].x.ToString());
					npcPointNode.SetAttribute("y" + i.ToString(), npcPoint[i].y.ToString());
				}
				// SANpcFreePet.Save takes only the element, not the document. The element is
				// filled first and then appended as the last child.
				XmlElement delpet = doc.CreateElement("delPet");	
				delPet.Save(delpet);
				xml.AppendChild(delpet);
			}
		}
		#endregion
		#endregion
	}
	/// <summary>
	/// 新的传送人数据抽象
	/// </summary>
	public class SANpcArgDataNewWarpMan : SANpcArgData
	{
		#region 属性成员定义
		/// <summary>
		/// Each property wraps the field below it for the property grid. A setter replaces the
		/// whole object or list and does not copy it.
		/// </summary>
		[System.ComponentModel.DisplayName("默认任务")]
		public SANpcWarpEvent NoFree { get { return noFree; } set { noFree = value; } }
		[System.ComponentModel.DisplayName("任务")]
		public List<SANpcWarpEvent> TalkEvents { get { return talkEvents; } set { talkEvents = value; } }
		[System.ComponentModel.DisplayName("地图早")]
		public MapPos PosTime0 { get { return posTime0; } set { posTime0 = value; } }
		[System.ComponentModel.DisplayName("地图晚")]
		public MapPos PosTime1 { get { return posTime1; } set { posTime1 = value; } }
		#endregion
		#region 成员变量
		/// <summary>
		/// 无条件的任务
		/// </summary>
		public SANpcWarpEvent noFree = new SANpcWarpEvent();
		/// <summary>
		/// 任务
		/// </summary>
		public List<SANpcWarpEvent> talkEvents = new List<SANpcWarpEvent>();
		/// <summary>
		/// 早上的地图传送
		/// </summary>
		public MapPos posTime0 = new MapPos();
		/// <summary>
		/// 晚上的地图传送
		/// </summary>
		public MapPos posTime1 = new MapPos() ;
		#endregion

		#region 函数成员定义
		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="path">保存路径</param>
		public override void Save(string path)
		{
			// Child order is timePoint, noFree, then one talkEvent per event. SaveFieldInfo writes
			// onto the same newWarpMan element, after the first two children have been attached.
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("root");
			doc.AppendChild(root);

			XmlElement xml = doc.CreateElement("newWarpMan");
			root.AppendChild(xml);

			XmlElement timePoint = doc.CreateElement("timePoint");
			xml.AppendChild(timePoint);

			XmlElement noFreeNode = doc.CreateElement("noFree");
			xml.AppendChild(noFreeNode);

			SaveFieldInfo(typeof(SANpcArgDataNewWarpMan),xml, this,new SANpcArgDataNewWarpMan());

			// All six timePoint attributes are always written, so Load, which requires all six
			// once timePoint exists, can read any file this produces.
			timePoint.SetAttribute("map0", this.posTime0.mapID.ToString());
			timePoint.SetAttribute("x0", this.posTime0.x.ToString());
			timePoint.SetAttribute("y0", this.posTime0.y.ToString());
			timePoint.SetAttribute("map1", this.posTime1.mapID.ToString());
			timePoint.SetAttribute("x1", this.posTime1.x.ToString());
			timePoint.SetAttribute("y1", this.posTime1.y.ToString());

			// The default event is written into the noFree element that was attached before
			// SaveFieldInfo ran, so it stays the second child.
			noFree.Save(doc, noFreeNode);
			// Events are appended after noFree in list order. Load selects them by path and adds
			// them in document order, so their order survives a round trip.
			for(int i=0;i<talkEvents.Count;i++)
			{
				var node = doc.CreateElement("talkEvent");
				talkEvents[i].Save(doc,node );
				xml.AppendChild(node);
			}
			doc.Save(path);
		}
		/// <summary>
		/// 加载
		/// </summary>
		/// <param name="path">加载路径</param>
		public override void Load(string path)
		{
			// Any exception, including a missing file, malformed XML or an absent attribute, is
			// thrown on to the caller, so a partly loaded object is not taken for a whole one.
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(path);
				XmlNode xml = doc.SelectSingleNode("root/newWarpMan");
				Type st = typeof(SANpcArgDataNewWarpMan);
				LoadFieldInfo(st,xml, this);
				// timePoint is optional on load. When it is absent, posTime0 and posTime1 keep
				// their current values.
				XmlNode timePoint = doc.SelectSingleNode("root/newWarpMan/timePoint");
				XmlNode noFreeNode = doc.SelectSingleNode("root/newWarpMan/noFree");
				XmlNodeList talkEventsNode = doc.SelectNodes("root/newWarpMan/talkEvent");
				// If timePoint is present, all six attributes map0, x0, y0, map1, x1 and y1 must
				// be too. Otherwise the read throws and the load fails.
				if(timePoint!=null)
				{
					GameDefine.ParseInt(timePoint.Attributes["map0"].Value, out posTime0.mapID);
					GameDefine.ParseShort(timePoint.Attributes["x0"].Value, out posTime0.x);
					GameDefine.ParseShort(timePoint.Attributes["y0"].Value, out posTime0.y);
					GameDefine.ParseInt(timePoint.Attributes["map1"].Value, out posTime1.mapID);
					GameDefine.ParseShort(timePoint.Attributes["x1"].Value, out posTime1.x);
					GameDefine.ParseShort(timePoint.Attributes["y1"].Value, out posTime1.y);
				}
				// The noFree element is required. With no such element noFreeNode is null, and
				// reading its attributes for the first int field throws.
				noFree.Load(noFreeNode);
				// Each talkEvent element becomes a new event added after any already in
				// talkEvents. Nothing is cleared first.
				foreach (XmlNode node in talkEventsNode)
				{
					SANpcWarpEvent we = new SANpcWarpEvent();
					we.Load(node);
					talkEvents.Add(we);
				}
			}
			catch (Exception)
			{
				// A bare throw passes the exception on with its original stack trace.
				throw;
			}
		}
		#endregion
	}
	/// <summary>
	/// 传送人数据抽象
	/// </summary>
	public class SANpcArgDataWarpMan : SANpcArgData
	{
		#region 属性成员定义
		[System.ComponentModel.DisplayName("条件")]
		public List<SANpcFree1> Free { get { return free; } set { free = value; } }
		[System.ComponentModel.DisplayName("允许组队")]
		public short CheckParty { get { return checkParty; } set { checkParty = value; } }
		#endregion
		#region 成员变量
		/// <summary>
		/// 特殊条件
		/// </summary>
		public List<SANpcFree1> free = new List<SANpcFree1>();
		/// <summary>
		/// 允许队伍通行
		/// </summary>
		public short checkParty = -1;
		#endregion

		#region 函数成员定义
		/// <summary>
		/// 保存到xml路径
		/// </summary>
		/// <param name="path">路径</param>
		public override void Save(string path)
		{
			// Base fields go onto warpMap, while each condition becomes its own free element
			// beside warpMap under root rather than inside it.
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("root");
			doc.AppendChild(root);

			XmlElement xml = doc.CreateElement("warpMap");
			root.AppendChild(xml);

			SaveFieldInfo(typeof(SANpcArgDataWarpMan),xml, this,new SANpcArgDataWarpMan());

			for (int i = 0; i < free.Count; i++)
			{
				XmlElement node = doc.CreateElement("free");
				free[i].Save(doc, node);
				// Appending to root rather than to warpMap is what lets Load find the conditions
				// at root/free.
				root.AppendChild(node);
			}

			doc.Save(path);
		}
		/// <summary>
		/// 从xml路径加载
		/// </summary>
		/// <param name="path">路径</param>
		public override void Load(string path)
		{
			// As with the newer format, failures are thrown on to the caller. Conditions are
			// appended, so Load expects an empty free list.
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(path);

				XmlNode xml = doc.SelectSingleNode("root/warpMap");
				Type st = typeof(SANpcArgDataWarpMan);
				LoadFieldInfo(st,xml, this);

				// The path root/free matches where Save places the conditions, and each one is
				// added in document order.
				XmlNodeList nl = doc.SelectNodes("root/free");
				foreach(XmlNode node in nl)
				{
					SANpcFree1 sf = new SANpcFree1();
					sf.Load(node);
					free.Add(sf);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion
	}
}
