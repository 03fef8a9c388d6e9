/*
 * Holds the argument sets for several NPC kinds and moves each one to and from its own XML file.
 * The document element of each file is root, holding one element named for the kind: gambleBank,
 * gambleRun, vip, itemChange, professionShop or airplane. Save builds that tree, hands scalar
 * fields to the base SaveFieldInfo, then writes each list by hand as indexed attributes (prefix
 * plus 0-based index) on that element or on child elements. Load reads scalars back through
 * LoadFieldInfo and rebuilds lists by probing those indexed names. Load appends to the lists
 * already in the instance, so it reproduces the saved lists only on an instance whose lists start
 * empty.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;

namespace SAModEditor {
	/// <summary>
	/// The short fields start at -1. gambleMsg is stored as attributes gambleMsg0 to gambleMsgN-1
	/// on the same gambleBank element that holds the scalar fields.
	/// </summary>
	public class SANpcArgDataGambleBank : SANpcArgData {
		public short gambleStart = -1;
		public short fullMsg0 = -1;
		public short fullMsg1 = -1;
		public short noMoneyMsg = -1;
		public short endMsg = -1;
		public short maxMsg = -1;
		public short minMsg = -1;
		public short errorMsg = -1;
		public List<short> gambleMsg = new List<short>();
		public int type = 0;

		/// <summary>
		/// Builds root/gambleBank in memory and writes it to path with XmlDocument.Save, replacing
		/// any file already there.
		/// </summary>
		public override void Save(string path)
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement root = xmlDoc.CreateElement("root");
			xmlDoc.AppendChild(root);

			XmlElement eventNode = xmlDoc.CreateElement("gambleBank");
			root.AppendChild(eventNode);
			// Scalar fields go on first and the list attributes follow on the same element, so the
			// element's attribute count is never below gambleMsg.Count.
			SaveFieldInfo(typeof(SANpcArgDataGambleBank),eventNode,this,new SANpcArgDataGambleBank());
			// Indices run without gaps from 0, which lets Load reach every entry: three entries
			// give gambleMsg0, gambleMsg1 and gambleMsg2.
			for (int i = 0; i < gambleMsg.Count; i++) {
				eventNode.SetAttribute("gambleMsg" + i.ToString(), gambleMsg[i].ToString());
			}
			xmlDoc.Save(path);
		}
		public override void Load(string path)
		{
			// Any exception here is thrown on to the caller.
			try{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(path);
				// If the file has no root/gambleBank element this is null, and the Attributes
				// access below then throws to the caller.
				XmlNode eventNode = xmlDoc.SelectSingleNode("root/gambleBank");

				Type type = typeof(SANpcArgDataGambleBank);
				LoadFieldInfo(type,eventNode,this);
				// Indices 0..31 are probed, and past them up to the attribute count. A missing
				// index is skipped, so gambleMsg0 and gambleMsg5 load as two adjacent entries.
				for (int i = 0; i < Math.Max(32, eventNode.Attributes.Count); i++) {
					// With 40 saved entries plus 8 scalar attributes, the element has 48
					// attributes, so indices 0 to 47 are probed and all 40 entries are found.
					if(eventNode.Attributes["gambleMsg" + i.ToString()] != null) {
						short s = 0;
						// The result of ParseShort is not checked; whatever it leaves in s is
						// added to the list.
						GameDefine.ParseShort(eventNode.Attributes["gambleMsg" + i.ToString()].Value, out s);
						gambleMsg.Add(s);
					}
				}
			}catch(Exception){ throw; }
		}
	}
	/// <summary>
	/// A map location made of an int map ID plus two shorts labelled east and south in the grid.
	/// mapID defaults to -1, and x and y default to 0.
	/// </summary>
	[TypeConverter(typeof(EditorExpandableObjectConverter))]
	public class MapPos
	{
		public int mapID = -1;
		public short x;
		public short y;

		[DisplayName("MapID")]
		public int MapID
		{
			get { return mapID; }
			set { mapID = value; }
		}
		[DisplayName("东")]
		public short X
		{
			get { return x; }
			set { x = value; }
		}
		[DisplayName("南")]
		public short Y
		{
			get { return y; }
			set { y = value; }
		}
		public override string ToString()
		{
			// Comma form mapID,x,y. A new instance gives -1,0,0, and map 3 at (10,20) gives
			// 3,10,20.
			return mapID.ToString()+","+x.ToString()+","+y.ToString();
		}
	}
	/// <summary>
	/// Grid coordinates without a map ID, labelled east and south; both default to 0.
	/// </summary>
	[TypeConverter(typeof(EditorExpandableObjectConverter))]
	public class MapGridID
	{
		public short x;
		public short y;

		[DisplayName("东")]
		public short X
		{
			get { return x; }
			set { x = value; }
		}
		[DisplayName("南")]
		public short Y
		{
			get { return y; }
			set { y = value; }
		}

		public override string ToString()
		{
			return x.ToString()+","+y.ToString();
		}
	}
	/// <summary>
	/// A grid cell with a count. grid starts as a new MapGridID, and count starts at 0.
	/// </summary>
	[TypeConverter(typeof(EditorExpandableObjectConverter))]
	public class SANpcGambleBet
	{
		public MapGridID grid = new MapGridID();
		public int count;

		[DisplayName("地图坐标")]
		public MapGridID Grid
		{
			get { return grid; }
			set { grid = value; }
		}
		[DisplayName("数量")]
		public int Count
		{
			get { return count; }
			set { count = value; }
		}
		public override string ToString()
		{
			// Reads grid.x and grid.y directly, so a grid set to null through the Grid property
			// makes this throw NullReferenceException.
			return grid.x.ToString()+","+grid.y.ToString()+","+count.ToString();
		}
	}
	/// <summary>
	/// Two short values, both 0 by default, saved on a gambleRun element with no list data.
	/// </summary>
	public class SANpcArgDataGambleRun : SANpcArgData {
		public short runTime;
		public short loopTime;

		[DisplayName("时间")]
		public short RunTime {
			get { return runTime; }
			set { runTime = value; }
		}
		[DisplayName("循环次数")]
		public short LoopTime {
			get { return loopTime; }
			set { loopTime = value; }
		}
		public override void Save(string path)
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement root = xmlDoc.CreateElement("root");
			xmlDoc.AppendChild(root);

			XmlElement eventNode = xmlDoc.CreateElement("gambleRun");
			root.AppendChild(eventNode);
			SaveFieldInfo(typeof(SANpcArgDataGambleRun),eventNode,this,new SANpcArgDataGambleRun());
			xmlDoc.Save(path);
		}
		public override void Load(string path)
		{
			try{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(path);
				XmlNode eventNode = xmlDoc.SelectSingleNode("root/gambleRun");

				Type type = typeof(SANpcArgDataGambleRun);
				LoadFieldInfo(type,eventNode,this);
			}catch(Exception){ throw; }
		}
	}
	/// <summary>
	/// Save writes a document holding only an empty root element, so nothing from the instance is
	/// stored.
	/// </summary>
	public class SANpcArgDataGambleMaster : SANpcArgData {
		public override void Save(string path)
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement root = xmlDoc.CreateElement("root");
			xmlDoc.AppendChild(root);

			xmlDoc.Save(path);
		}
	}
	/// <summary>
	/// A single int, type, saved on a vip element through the field helpers alone.
	/// </summary>
	public class SAVIPArgData : SANpcArgData {
		public int type = 0;

		[DisplayName("类型")]
		public int Type {
			get { return type; }
			set { type = value; }
		}
		public override void Save(string path)
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement root = xmlDoc.CreateElement("root");
			xmlDoc.AppendChild(root);

			XmlElement eventNode = xmlDoc.CreateElement("vip");
			root.AppendChild(eventNode);
			SaveFieldInfo(typeof(SAVIPArgData),eventNode,this,new SAVIPArgData());
			xmlDoc.Save(path);
		}
		public override void Load(string path)
		{
			try{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(path);
				XmlNode eventNode = xmlDoc.SelectSingleNode("root/vip");

				Type type = typeof(SAVIPArgData);
				LoadFieldInfo(type,eventNode,this);
			}catch(Exception){ throw; }
		}
	}
	/// <summary>
	/// One exchange entry in an itemChange list: int IDs defaulting to -1, 0 and -1, a list of
	/// needed item IDs, and item/count pairs in delItem.
	/// </summary>
	[TypeConverter(typeof(EditorExpandableObjectConverter))]
	public class SANpcArgDataChange
	{
		public int changeItem = -1;
		public int delStone = 0;
		public int addItem = -1;
		public List<int> needItems = new List<int>();
		public List<SANpcItem> delItem = new List<SANpcItem>();

		[DisplayName("兑换道具")]
		public int ChangeItem
		{
			get { return changeItem; }
			set { changeItem = value; }
		}
		[DisplayName("删除石币")]
		public int DelStone
		{
			get { return delStone; }
			set { delStone = value; }
		}
		[DisplayName("添加道具ID")]
		public int AddItem
		{
			get { return addItem; }
			set { addItem = value; }
		}
		[DisplayName("需要道具")]
		public List<int> NeedItems
		{
			get { return needItems; }
			set { needItems = value; }
		}
		[DisplayName("删除道具")]
		public List<SANpcItem> DelItem
		{
			get { return delItem; }
			set { delItem = value; }
		}
		public override string ToString()
		{
			// Summarizes both lists by their counts only. changeItem 100, delStone 0, addItem -1,
			// two needed items and one removal give 100,0,-1,2,1.
			return changeItem.ToString()+","+delStone.ToString()+","+addItem.ToString()+","+needItems.Count.ToString()+","+delItem.Count.ToString();
		}
	}
	/// <summary>
	/// Besides its three short fields, each entry of change is saved as its own change child
	/// element under itemChange.
	/// </summary>
	public class SANpcArgDataItemChange : SANpcArgData {
		public short startMsg = -1;
		public short menuHead = -1;
		public short needHead = -1;
		public List<SANpcArgDataChange> change = new List<SANpcArgDataChange>();

		[DisplayName("开始文本")]
		public short StartMsg {
			get { return startMsg; }
			set { startMsg = value; }
		}
		[DisplayName("标题文本")]
		public short MenuHead {
			get { return menuHead; }
			set { menuHead = value; }
		}
		[DisplayName("需求文本")]
		public short NeedHead {
			get { return needHead; }
			set { needHead = value; }
		}
		public List<SANpcArgDataChange> Change {
			get { return change; }
			set { change = value; }
		}
		public override void Save(string path)
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement root = xmlDoc.CreateElement("root");
			xmlDoc.AppendChild(root);

			XmlElement eventNode = xmlDoc.CreateElement("itemChange");
			root.AppendChild(eventNode);
			SaveFieldInfo(typeof(SANpcArgDataItemChange),eventNode,this,new SANpcArgDataItemChange());
			for (int i = 0; i < change.Count; i++) {
				// Every entry gets a change element with needItem and delItem children, even when
				// both lists are empty, so the number of change elements equals change.Count.
				XmlElement changeNode = xmlDoc.CreateElement("change");
				eventNode.AppendChild(changeNode);
				XmlElement needItem = xmlDoc.CreateElement("needItem");
				changeNode.AppendChild(needItem);
				XmlElement delItem = xmlDoc.CreateElement("delItem");
				changeNode.AppendChild(delItem);

				for (int j = 0; j < change[i].needItems.Count; j++) {
					needItem.SetAttribute("needItem" + j.ToString(), change[i].needItems[j].ToString());
				}
				for (int j = 0; j < change[i].delItem.Count; j++) {
					// Each removal takes two attributes that share index j: i{j} holds the item ID
					// and n{j} holds the count.
					delItem.SetAttribute("i" + j.ToString(), change[i].delItem[j].itemID.ToString());
					delItem.SetAttribute("n" + j.ToString(), change[i].delItem[j].itemNum.ToString());
				}

				// The three scalars are written only when they differ from the field defaults -1,
				// 0 and -1. Load leaves those defaults in place when an attribute is absent, so
				// the values survive a round trip either way.
				if (change[i].changeItem != -1) { changeNode.SetAttribute("changeItem", change[i].changeItem.ToString()); }
				if (change[i].delStone != 0) { changeNode.SetAttribute("delStone", change[i].delStone.ToString()); }
				if (change[i].addItem != -1) { changeNode.SetAttribute("addItem", change[i].addItem.ToString()); }
			}

			xmlDoc.Save(path);
		}
		public override void Load(string path)
		{
			try{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(path);
				XmlNode eventNode = xmlDoc.SelectSingleNode("root/itemChange");
				// SelectNodes returns the change elements in document order, which is the order
				// Save wrote them, so list order is kept.
				XmlNodeList events = eventNode.SelectNodes("change");

				Type type = typeof(SANpcArgDataItemChange);
				LoadFieldInfo(type,eventNode,this);

				foreach(XmlNode c in events) {
					// A new entry is made per element, so its lists start empty and its scalars
					// start at their defaults.
					SANpcArgDataChange cC = new SANpcArgDataChange();
					XmlNode needItem = c.SelectSingleNode("needItem");
					XmlNode delItem = c.SelectSingleNode("delItem");

					if(needItem != null) {
						// The needItem child holds only needItem attributes, so its attribute
						// count equals the saved list length and the bound reaches every saved
						// index.
						for(int k = 0; k < Math.Max(32, needItem.Attributes.Count); k++) {
							if(needItem.Attributes["needItem" + k.ToString()] != null) {
								int ki = 0;
								GameDefine.ParseInt(needItem.Attributes["needItem" + k.ToString()].Value, out ki);
								cC.needItems.Add(ki);
							}
						}
					}
					if(delItem != null) {
						for(int k = 0; k < Math.Max(32, delItem.Attributes.Count); k++) {
							// An index is used only when both its i and n attributes exist, and a
							// lone half is dropped. Two attributes per pair make the count twice
							// the pair count, so 20 pairs give 40 attributes and indices 0 to 39
							// are probed.
							if(delItem.Attributes["i" + k.ToString()] != null && delItem.Attributes["n" + k.ToString()] != null) {
								SANpcItem zk = new SANpcItem();
								GameDefine.ParseInt(delItem.Attributes["i" + k.ToString()].Value, out zk.itemID);
								GameDefine.ParseInt(delItem.Attributes["n" + k.ToString()].Value, out zk.itemNum);
								cC.delItem.Add(zk);
							}
						}
					}
					// Each scalar is parsed straight into the entry's field only when its
					// attribute is present; otherwise the default from construction stays.
					if(c.Attributes["changeItem"] != null) { GameDefine.ParseInt(c.Attributes["changeItem"].Value, out cC.changeItem); }
					if(c.Attributes["delStone"] != null) { GameDefine.ParseInt(c.Attributes["delStone"].Value, out cC.delStone); }
					if(c.Attributes["addItem"] != null) { GameDefine.ParseInt(c.Attributes["addItem"].Value, out cC.addItem); }

					change.Add(cC);
				}
			}catch(Exception){ throw; }
		}
	}
	/// <summary>
	/// Shop arguments. skills and trans are saved as s-indexed and t-indexed attributes on separate
	/// skill and trans children of professionShop.
	/// </summary>
	public class SANpcArgDataProfessionShop : SANpcArgData {
		public short startMsg = -1;
		public short mainMsg = -1;
		public short nothingMsg = -1;
		public short errorMsg = -1;
		public float skillRate = -1;
		public List<int> skills = new List<int>();
		public List<int> trans = new List<int>();
		public int proClass = -1;

		[DisplayName("开始文本")]
		public short StartMsg {
			get { return startMsg; }
			set { startMsg = value; }
		}
		[DisplayName("内容文本")]
		public short MainMsg {
			get { return mainMsg; }
			set { mainMsg = value; }
		}
		[DisplayName("取消文本")]
		public short NothingMsg {
			get { return nothingMsg; }
			set { nothingMsg = value; }
		}
		[DisplayName("错误文本")]
		public short ErrorMsg {
			get { return errorMsg; }
			set { errorMsg = value; }
		}
		[DisplayName("技能")]
		public List<int> Skills {
			get { return skills; }
			set { skills = value; }
		}
		[DisplayName("职业")]
		public int ProClass {
			get { return proClass; }
			set { proClass = value; }
		}
		public override void Save(string path)
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement root = xmlDoc.CreateElement("root");
			xmlDoc.AppendChild(root);

			XmlElement eventNode = xmlDoc.CreateElement("professionShop");
			root.AppendChild(eventNode);
			// Both child elements are created before the scalar fields are saved and are written
			// even when their lists are empty.
			XmlElement eventSkill = xmlDoc.CreateElement("skill");
			eventNode.AppendChild(eventSkill);
			XmlElement eventTrans = xmlDoc.CreateElement("trans");
			eventNode.AppendChild(eventTrans);
			SaveFieldInfo(typeof(SANpcArgDataProfessionShop),eventNode,this,new SANpcArgDataProfessionShop());
			for (int i = 0; i < skills.Count; i++) {
				eventSkill.SetAttribute("s" + i.ToString(), skills[i].ToString());
			}
			for (int i = 0; i < trans.Count; i++) {
				eventTrans.SetAttribute("t" + i.ToString(), trans[i].ToString());
			}
			xmlDoc.Save(path);
		}
		public override void Load(string path)
		{
			try{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(path);
				XmlNode eventNode = xmlDoc.SelectSingleNode("root/professionShop");

				Type type = typeof(SANpcArgDataProfessionShop);
				LoadFieldInfo(type,eventNode,this);

				// Both children are optional on load, and a missing one leaves its list unchanged.
				XmlNode eventSkill = xmlDoc.SelectSingleNode("root/professionShop/skill");
				XmlNode eventTrans = xmlDoc.SelectSingleNode("root/professionShop/trans");
				if(eventSkill != null) {
					// At least 32 indices are read, more when the element has more attributes.
					// Gaps are skipped and the remaining entries close up.
					for(int i = 0; i < Math.Max(32, eventSkill.Attributes.Count); i++) {
						if(eventSkill.Attributes["s" + i.ToString()] != null) {
							int k = 0;
							GameDefine.ParseInt(eventSkill.Attributes["s" + i.ToString()].Value, out k);
							skills.Add(k);
						}
					}
				}
				if(eventTrans != null) {
					for(int i = 0; i < Math.Max(32, eventTrans.Attributes.Count); i++) {
						if(eventTrans.Attributes["t" + i.ToString()] != null) {
							int k = 0;
							GameDefine.ParseInt(eventTrans.Attributes["t" + i.ToString()].Value, out k);
							trans.Add(k);
						}
					}
				}
			}catch(Exception){ throw; }
		}
	}
	/// <summary>
	/// Route arguments. Each stop is a MapPos saved as map{i}, x{i} and y{i} on a route child, and
	/// denied item IDs are saved as item{i} on a deniedItem child.
	/// </summary>
	public class SANpcArgDataAirplane : SANpcArgData {
		public short routeNum;
		public short pickupItem;
		public short oneWay;
		public short waitTime;
		public short needStone;
		public short wave;
		public short routeName = -1;
		public short msgGettingOn = -1;
		public short msgNoParty = -1;
		public short msgOverParty = -1;
		public short msgDeniedItem = -1;
		public short msgStone = -1;
		public short msgStart = -1;
		public short msgEnd = -1;
		public List<MapPos> route = new List<MapPos>();
		public List<int> deniedItem = new List<int>();

		[DisplayName("路线数量")]
		public short RouteNum {
			get { return routeNum; }
			set { routeNum = value; }
		}
		[DisplayName("拾取道具")]
		public short PickupItem {
			get { return pickupItem; }
			set { pickupItem = value; }
		}
		[DisplayName("单程")]
		public short OneWay {
			get { return oneWay; }
			set { oneWay = value; }
		}
		[DisplayName("等待时间")]
		public short WaitTime {
			get { return waitTime; }
			set { waitTime = value; }
		}
		[DisplayName("票价")]
		public short NeedStone {
			get { return needStone; }
			set { needStone = value; }
		}
		[DisplayName("次数")]
		public short Wave {
			get { return wave; }
			set { wave = value; }
		}
		[DisplayName("路线文本")]
		public short RouteName {
			get { return routeName; }
			set { routeName = value; }
		}
		[DisplayName("等待文本")]
		public short MsgGettingOn {
			get { return msgGettingOn; }
			set { msgGettingOn = value; }
		}
		[DisplayName("组队文本")]
		public short MsgNoParty {
			get { return msgNoParty; }
			set { msgNoParty = value; }
		}
		[DisplayName("超载文本")]
		public short MsgOverParty {
			get { return msgOverParty; }
			set { msgOverParty = value; }
		}
		[DisplayName("危险品文本")]
		public short MsgDeniedItem {
			get { return msgDeniedItem; }
			set { msgDeniedItem = value; }
		}
		[DisplayName("石币文本")]
		public short MsgStone {
			get { return msgStone; }
			set { msgStone = value; }
		}
		[DisplayName("开车文本")]
		public short MsgStart {
			get { return msgStart; }
			set { msgStart = value; }
		}
		[DisplayName("到站文本")]
		public short MsgEnd {
			get { return msgEnd; }
			set { msgEnd = value; }
		}
		[DisplayName("路径")]
		public List<MapPos> Route {
			get { return route; }
			set { route = value; }
		}
		[DisplayName("危险品")]
		public List<int> DeniedItem {
			get { return deniedItem; }
			set { deniedItem = value; }
		}

		public override void Save(string path)
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement root = xmlDoc.CreateElement("root");
			xmlDoc.AppendChild(root);

			XmlElement eventNode = xmlDoc.CreateElement("airplane");
			root.AppendChild(eventNode);
			XmlElement eventRoute = xmlDoc.CreateElement("route");
			eventNode.AppendChild(eventRoute);
			XmlElement eventDeniedItem = xmlDoc.CreateElement("deniedItem");
			eventNode.AppendChild(eventDeniedItem);
			SaveFieldInfo(typeof(SANpcArgDataAirplane),eventNode,this,new SANpcArgDataAirplane());
			for (int i = 0; i < route.Count; i++) {
				// The three attributes of a stop share its index. A stop at map 3, (10,20) as
				// entry 0 is written as map0=3, x0=10, y0=20.
				eventRoute.SetAttribute("map" + i.ToString(), route[i].mapID.ToString());
				eventRoute.SetAttribute("x" + i.ToString(), route[i].x.ToString());
				eventRoute.SetAttribute("y" + i.ToString(), route[i].y.ToString());
			}
			for (int i = 0; i < deniedItem.Count; i++) {
				eventDeniedItem.SetAttribute("item" + i.ToString(), deniedItem[i].ToString());
			}
			xmlDoc.Save(path);
		}
		public override void Load(string path)
		{
			try{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(path);
				XmlNode eventNode = xmlDoc.SelectSingleNode("root/airplane");

				Type type = typeof(SANpcArgDataAirplane);
				LoadFieldInfo(type,eventNode,this);

				XmlNode eventRoute = xmlDoc.SelectSingleNode("root/airplane/route");
				XmlNode eventDeniedItem = xmlDoc.SelectSingleNode("root/airplane/deniedItem");
				if(eventRoute != null) {
					// Route stops are probed up to index 127, other lists here up to 31, and each
					// further up to its element's attribute count.
					for(int i = 0; i < Math.Max(128, eventRoute.Attributes.Count); i++) {
						// Only map{i} is checked here. x{i} and y{i} are then read without a
						// check, so a stop that has map but lacks x or y throws on .Value, and the
						// exception reaches the caller.
						if(eventRoute.Attributes["map" + i.ToString()] != null) {
							MapPos k = new MapPos();
							GameDefine.ParseInt(eventRoute.Attributes["map" + i.ToString()].Value, out k.mapID);
							GameDefine.ParseShort(eventRoute.Attributes["x" + i.ToString()].Value, out k.x);
							GameDefine.ParseShort(eventRoute.Attributes["y" + i.ToString()].Value, out k.y);
							route.Add(k);
						}
					}
				}
				if(eventDeniedItem != null) {
					// The deniedItem child holds only item attributes, so its count equals the
					// saved list length and every index is reached.
					for(int i = 0; i < Math.Max(32, eventDeniedItem.Attributes.Count); i++) {
						if(eventDeniedItem.Attributes["item" + i.ToString()] != null) {
							int k = 0;
							GameDefine.ParseInt(eventDeniedItem.Attributes["item" + i.ToString()].Value, out k);
							deniedItem.Add(k);
						}
					}
				}
			}catch(Exception){ throw; }
		}
	}
}
