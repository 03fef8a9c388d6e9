/*
 * Defines editable argument sets for several NPC kinds, each a group of public fields exposed
 * through properties labelled with DisplayName, mostly short message IDs that start at -1. A class
 * that overrides Save builds a new XML document with a root element and one named child, passes
 * that child to the shared SaveFieldInfo helper together with its own type and a freshly
 * constructed instance of the same class, and then writes any map positions or grid cells onto the
 * document by hand. The matching Load reads the file, selects root/<child>, lets LoadFieldInfo
 * fill the instance, and then parses the hand-written attributes through GameDefine. Each Save and
 * Load pair must agree on the element name, the attribute names and the select path, or a saved
 * file will not load back. Three plain holder classes, which carry a TypeConverter attribute,
 * group the transmigration values inside a fourth class that composes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Xml;
using System.Windows.Forms;

namespace SAModEditor
{
    /// <summary>
    /// Keeps a single warp target beside the reflected fields; the warp's map and coordinates go
    /// into a sibling winWarp element, so Save and Load handle them explicitly rather than through
    /// the helpers.
    /// </summary>
    public class SANpcArgDataJanKen : SANpcArgData
    {
        /// <summary>
        /// Starts as a new MapPos instead of null, so Save can read mapID, x and y at once and Load
        /// can parse straight into its members.
        /// </summary>
        public MapPos warp = new MapPos();

        /// <summary>
        /// DisplayName sets the label a property grid shows; the explicit XML code below reads and
        /// writes the warp field directly, not this property.
        /// </summary>
        [DisplayName("传送坐标")]
        public MapPos Warp
        {
            get { return warp; }
            set { warp = value; }
        }

        /// <summary>
        /// Replaces the file at path with a new document: root holds a janken element filled by
        /// SaveFieldInfo, followed by a winWarp element that carries map, x and y.
        /// </summary>
        public override void Save(string path)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement elem = xmlDoc.CreateElement("root");
            xmlDoc.AppendChild(elem);

            XmlElement xmlJanKen = xmlDoc.CreateElement("janken");
            elem.AppendChild(xmlJanKen);
            // A newly constructed SANpcArgDataJanKen is passed alongside this one, so the helper
            // receives an object whose fields hold the declared defaults for this type.
            SaveFieldInfo(typeof(SANpcArgDataJanKen), xmlJanKen, this, new SANpcArgDataJanKen());

            XmlElement xmlWarp = xmlDoc.CreateElement("winWarp");
            elem.AppendChild(xmlWarp);
            // Values are written with ToString; for example mapID 100, x 12 and y 30 become
            // map="100" x="12" y="30", the same three names Load reads back.
            xmlWarp.SetAttribute("map", warp.mapID.ToString());
            xmlWarp.SetAttribute("x", warp.x.ToString());
            xmlWarp.SetAttribute("y", warp.y.ToString());

            // XmlDocument.Save overwrites an existing file at path rather than appending to it.
            xmlDoc.Save(path);
        }

        /// <summary>
        /// Reverses Save: fields are filled from root/janken first, and then the warp is restored
        /// from root/winWarp if that element exists.
        /// </summary>
        public override void Load(string path)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A missing file or malformed XML throws here, before any field of this instance
                // has been changed.
                xmlDoc.Load(path);

                // SelectSingleNode returns null when root/janken is absent; that result is handed
                // to LoadFieldInfo unchanged.
                XmlNode xmlJanKen = xmlDoc.SelectSingleNode("root/janken");

                System.Type t = typeof(SANpcArgDataJanKen);

                LoadFieldInfo(t, xmlJanKen, this);

                XmlNode xmlWarp = xmlDoc.SelectSingleNode("root/winWarp");

                // When there is no winWarp element, the warp keeps whatever values it already
                // held, so a file written without it still loads.
                if (xmlWarp != null)
                {
                    // Once winWarp is present, map, x and y must all exist: a missing attribute
                    // makes the indexer return null, and reading Value then throws.
                    GameDefine.ParseInt(xmlWarp.Attributes["map"].Value, out warp.mapID);
                    GameDefine.ParseShort(xmlWarp.Attributes["x"].Value, out warp.x);
                    GameDefine.ParseShort(xmlWarp.Attributes["y"].Value, out warp.y);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the IO or parse error unchanged.
                throw;
            }
        }
    }

    /// <summary>
    /// All four values live in a timeMan element written by the reflected helper; unlike JanKen,
    /// nothing here is written by hand.
    /// </summary>
    public class SANpcArgDataTimeMan : SANpcArgData
    {
        /// <summary>
        /// Every field of this class starts at -1, the same values the fresh instance passed to
        /// SaveFieldInfo holds.
        /// </summary>
        public short time = -1;
        public short mainMsg = -1;
        public short changeMsg = -1;
        /// <summary>
        /// Change is the only int among these fields; the other three are shorts.
        /// </summary>
        public int change = -1;

        [DisplayName("时间")]
        public short Time
        {
            get { return time; }
            set { time = value; }
        }

        [DisplayName("内容文本")]
        public short MainMsg
        {
            get { return mainMsg; }
            set { mainMsg = value; }
        }

        [DisplayName("改变文本")]
        public short ChangeMsg
        {
            get { return changeMsg; }
            set { changeMsg = value; }
        }

        [DisplayName("改变")]
        public int Change
        {
            get { return change; }
            set { change = value; }
        }

        /// <summary>
        /// Writes root/timeMan and lets SaveFieldInfo fill it; the element name must match the path
        /// Load selects.
        /// </summary>
        public override void Save(string path)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement elem = xmlDoc.CreateElement("root");
            xmlDoc.AppendChild(elem);

            XmlElement xmlTimeMan = xmlDoc.CreateElement("timeMan");
            elem.AppendChild(xmlTimeMan);

            // typeof names this class explicitly, so the helper walks this type's members even
            // when Save runs on a derived instance, where GetType would return the subclass.
            SaveFieldInfo(typeof(SANpcArgDataTimeMan), xmlTimeMan, this, new SANpcArgDataTimeMan());

            xmlDoc.Save(path);
        }

        /// <summary>
        /// Reads back the layout Save produces; any exception from reading or from LoadFieldInfo
        /// reaches the caller unchanged.
        /// </summary>
        public override void Load(string path)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                // Looks up root/timeMan, the element Save creates; renaming one without the other
                // leaves LoadFieldInfo with a null node.
                XmlNode xmlTimeMan = xmlDoc.SelectSingleNode("root/timeMan");

                System.Type t = typeof(SANpcArgDataTimeMan);

                LoadFieldInfo(t, xmlTimeMan, this);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Uses the same single-element layout as TimeMan, this time under scheduleMan, with all five
    /// values going through the reflected helpers.
    /// </summary>
    public class SANpcArgDataScheduleMan : SANpcArgData
    {
        /// <summary>
        /// The field is called ID and its property ID1 because a C# class cannot declare two
        /// members with the same name.
        /// </summary>
        public int ID = -1; //比赛ID
        public short loop = -1; //循环时间
        public short challengeTimeout = -1;   //挑战超时文本
        public short settingTimeout = -1; //设置超时文本
        public short fightInterval = -1; //下次战斗时间

        /// <summary>
        /// The property grid still shows this entry as ID through DisplayName, although the
        /// property itself is named ID1.
        /// </summary>
        [DisplayName("ID")]
        public int ID1
        {
            get { return ID; }
            set { ID = value; }
        }

        [DisplayName("循环")]
        public short Loop
        {
            get { return loop; }
            set { loop = value; }
        }

        [DisplayName("挑战超时")]
        public short ChallengeTimeout
        {
            get { return challengeTimeout; }
            set { challengeTimeout = value; }
        }

        [DisplayName("设置超时")]
        public short SettingTimeout
        {
            get { return settingTimeout; }
            set { settingTimeout = value; }
        }

        [DisplayName("时间")]
        public short FightInterval
        {
            get { return fightInterval; }
            set { fightInterval = value; }
        }

        public override void Save(string path)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement elem = xmlDoc.CreateElement("root");
            xmlDoc.AppendChild(elem);

            XmlElement xmlScheduleMan = xmlDoc.CreateElement("scheduleMan");
            elem.AppendChild(xmlScheduleMan);

            // As in the other classes, a new default instance accompanies this one; the element
            // name scheduleMan must stay equal to the path used in Load.
            SaveFieldInfo(typeof(SANpcArgDataScheduleMan), xmlScheduleMan, this, new SANpcArgDataScheduleMan());

            xmlDoc.Save(path);
        }

        public override void Load(string path)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                // The path root/scheduleMan mirrors the two elements Save creates, root and then
                // its scheduleMan child.
                XmlNode xmlScheduleMan = xmlDoc.SelectSingleNode("root/scheduleMan");

                System.Type t = typeof(SANpcArgDataScheduleMan);

                LoadFieldInfo(t, xmlScheduleMan, this);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so a failed load leaves behind whichever fields
                // LoadFieldInfo had already set before the error.
                throw;
            }
        }
    }

    /// <summary>
    /// A plain holder, not an SANpcArgData, with no Save or Load of its own; the TypeConverter
    /// attribute names the converter that component-model consumers such as a property grid look up
    /// for this type.
    /// </summary>
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcArgDataTransmigrationBorn
    {
        public int item = -1;
        public int pet = -1;
        /// <summary>
        /// Created in the initializer, so a new entry starts with a position object whose members
        /// can be edited at once.
        /// </summary>
        public MapPos pos = new MapPos();
        public short maxMsg = -1;
        /// <summary>
        /// Starts as an empty list rather than null, so items can be added straight away.
        /// </summary>
        public List<int> present = new List<int>();

        /// <summary>
        /// Joins item and pet with a comma; for example item 12 and pet 34 give "12,34", and a new
        /// entry shows "-1,-1".
        /// </summary>
        public override string ToString()
        {
            return item.ToString() + "," + pet.ToString();
        }

        [DisplayName("道具")]
        public int Item
        {
            get { return item; }
            set { item = value; }
        }

        [DisplayName("宠物")]
        public int Pet
        {
            get { return pet; }
            set { pet = value; }
        }

        [DisplayName("坐标")]
        public MapPos Pos
        {
            get { return pos; }
            set { pos = value; }
        }

        [DisplayName("宠物满文本")]
        public short MaxMsg
        {
            get { return maxMsg; }
            set { maxMsg = value; }
        }

        [DisplayName("获得道具")]
        public List<int> Present
        {
            get { return present; }
            set { present = value; }
        }
    }

    /// <summary>
    /// Groups six message IDs in the same way as the Born holder: every field starts at -1, and the
    /// class has no Save or Load.
    /// </summary>
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcArgDataTransmigrationTrans
    {
        public short startMsg = -1;
        public short mainMsg = -1;
        public short yesMsg0 = -1;
        public short yesMsg1 = -1;
        public short noMsg = -1;
        public short noneMsg = -1;

        /// <summary>
        /// Returns one fixed label whatever the field values are, so this text does not change when
        /// any of the message IDs change.
        /// </summary>
        public override string ToString()
        {
            return "文本";
        }

        [DisplayName("开始文本")]
        public short StartMsg
        {
            get { return startMsg; }
            set { startMsg = value; }
        }

        [DisplayName("内容文本")]
        public short MainMsg
        {
            get { return mainMsg; }
            set { mainMsg = value; }
        }

        [DisplayName("确认文本1")]
        public short YesMsg0
        {
            get { return yesMsg0; }
            set { yesMsg0 = value; }
        }

        [DisplayName("确认文本2")]
        public short YesMsg1
        {
            get { return yesMsg1; }
            set { yesMsg1 = value; }
        }

        [DisplayName("取消文本")]
        public short NoMsg
        {
            get { return noMsg; }
            set { noMsg = value; }
        }

        [DisplayName("无效文本")]
        public short NoneMsg
        {
            get { return noneMsg; }
            set { noneMsg = value; }
        }


    }

    /// <summary>
    /// Holds eight message IDs for the pet step; every field starts at -1, and ToString returns the
    /// same fixed label as the Trans holder.
    /// </summary>
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcArgDataTransmigrationTransPet
    {
        public short selectMsg = -1;
        public short mainMsg0 = -1;
        public short mainMsg1 = -1;
        public short setPetMsg = -1;
        public short transMsg = -1;
        public short failMsg = -1;
        public short endMsg = -1;
        public short cancelMsg = -1;

        /// <summary>
        /// Like the Trans holder, this label ignores every field, so two entries with different IDs
        /// display the same text.
        /// </summary>
        public override string ToString()
        {
            return "文本";
        }

        [DisplayName("选择文本")]
        public short SelectMsg
        {
            get { return selectMsg; }
            set { selectMsg = value; }
        }

        [DisplayName("内容文本1")]
        public short MainMsg0
        {
            get { return mainMsg0; }
            set { mainMsg0 = value; }
        }

        [DisplayName("内容文本2")]
        public short MainMsg1
        {
            get { return mainMsg1; }
            set { mainMsg1 = value; }
        }

        [DisplayName("宠物文本")]
        public short SetPetMsg
        {
            get { return setPetMsg; }
            set { setPetMsg = value; }
        }

        [DisplayName("转生文本")]
        public short TransMsg
        {
            get { return transMsg; }
            set { transMsg = value; }
        }

        [DisplayName("失败文本")]
        public short FailMsg
        {
            get { return failMsg; }
            set { failMsg = value; }
        }

        [DisplayName("结束文本")]
        public short EndMsg
        {
            get { return endMsg; }
            set { endMsg = value; }
        }

        [DisplayName("取消文本")]
        public short CancelMsg
        {
            get { return cancelMsg; }
            set { cancelMsg = value; }
        }

    }

    /// <summary>
    /// Composes the three holder types: four Born entries, six Trans entries and one TransPet
    /// entry, each created in its own field initializer with its -1 defaults.
    /// </summary>
    public class SANpcArgDataTransmigration : SANpcArgData
    {
        SANpcArgDataTransmigrationBorn samugiru = new SANpcArgDataTransmigrationBorn(); //转生师匹克尔
        SANpcArgDataTransmigrationBorn marinasu = new SANpcArgDataTransmigrationBorn(); //转生师莉艾娜
        SANpcArgDataTransmigrationBorn jaja = new SANpcArgDataTransmigrationBorn(); //转生师贝鲁
        SANpcArgDataTransmigrationBorn karutarna = new SANpcArgDataTransmigrationBorn(); //转生师卡露塔娜
        /// <summary>
        /// trans0 through trans5 are six separate instances, so editing one leaves the others
        /// unchanged.
        /// </summary>
        SANpcArgDataTransmigrationTrans trans0 = new SANpcArgDataTransmigrationTrans(); //自己转生
        SANpcArgDataTransmigrationTrans trans1 = new SANpcArgDataTransmigrationTrans(); //自己转生
        SANpcArgDataTransmigrationTrans trans2 = new SANpcArgDataTransmigrationTrans(); //自己转生
        SANpcArgDataTransmigrationTrans trans3 = new SANpcArgDataTransmigrationTrans(); //自己转生
        SANpcArgDataTransmigrationTrans trans4 = new SANpcArgDataTransmigrationTrans(); //自己转生
        SANpcArgDataTransmigrationTrans trans5 = new SANpcArgDataTransmigrationTrans(); //自己转生
        SANpcArgDataTransmigrationTransPet transPet = new SANpcArgDataTransmigrationTransPet(); //索引海莲娜
    }

    /// <summary>
    /// Holds thirteen fields under a petShop element; eleven of them have DisplayName properties,
    /// while normalRate and specialRate have none and are reached only through the fields
    /// themselves.
    /// </summary>
    public class SANpcArgDataPetShop : SANpcArgData
    {
        public int specialPet = -1; //特选宠物
        public short mainMsg = -1; //内容文本
        public short realyMsg = -1;   //准备文本
        public short overMsg = -1; //结束文本
        public short thanksMsg = -1; //感动文本
        public short costMsg = -1;   //消费文本
        public short poolThanksMsg = -1; //存取时的感动文本
        public short poolFullMsg = -1; //存宠物槽已经满的文本
        public short getFullMsg = -1; //宠物已满文本
        /// <summary>
        /// poolFlag is a short like the message IDs and starts at -1 along with them.
        /// </summary>
        public short poolFlag = -1; //是否可以使用存宠物槽取宠的标识
        public short poolCost = -1; //使用存宠物槽的消费
        /// <summary>
        /// The two rate fields are floats that start at 0, unlike the -1 used for the ID, text and
        /// pool fields.
        /// </summary>
        public float normalRate = 0;//普通的购买概率
        public float specialRate = 0; //特选购买的概率

        [DisplayName("宠物ID")]
        public int SpecialPet
        {
            get { return specialPet; }
            set { specialPet = value; }
        }

        [DisplayName("内容文本")]
        public short MainMsg
        {
            get { return mainMsg; }
            set { mainMsg = value; }
        }

        [DisplayName("准备文本")]
        public short RealyMsg
        {
            get { return realyMsg; }
            set { realyMsg = value; }
        }

        [DisplayName("结束文本")]
        public short OverMsg
        {
            get { return overMsg; }
            set { overMsg = value; }
        }

        [DisplayName("感谢文本")]
        public short ThanksMsg
        {
            get { return thanksMsg; }
            set { thanksMsg = value; }
        }

        [DisplayName("消费文本")]
        public short CostMsg
        {
            get { return costMsg; }
            set { costMsg = value; }
        }

        [DisplayName("存取文本")]
        public short PoolThanksMsg
        {
            get { return poolThanksMsg; }
            set { poolThanksMsg = value; }
        }

        [DisplayName("存宠满文本")]
        public short PoolFullMsg
        {
            get { return poolFullMsg; }
            set { poolFullMsg = value; }
        }

        [DisplayName("宠物满文本")]
        public short GetFullMsg
        {
            get { return getFullMsg; }
            set { getFullMsg = value; }
        }

        [DisplayName("标识")]
        public short PoolFlag
        {
            get { return poolFlag; }
            set { poolFlag = value; }
        }

        [DisplayName("消费")]
        public short PoolCost
        {
            get { return poolCost; }
            set { poolCost = value; }
        }

        public override void Save(string path)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement elem = xmlDoc.CreateElement("root");
            xmlDoc.AppendChild(elem);

            XmlElement xmlPetShop = xmlDoc.CreateElement("petShop");
            elem.AppendChild(xmlPetShop);

            // A new SANpcArgDataPetShop goes to the helper with this instance, matching the
            // pattern every Save in this file uses.
            SaveFieldInfo(typeof(SANpcArgDataPetShop), xmlPetShop, this, new SANpcArgDataPetShop());

            xmlDoc.Save(path);
        }

        public override void Load(string path)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                // Selects root/petShop, the same element name that Save writes.
                XmlNode xmlPetShop = xmlDoc.SelectSingleNode("root/petShop");

                System.Type t = typeof(SANpcArgDataPetShop);

                LoadFieldInfo(t, xmlPetShop, this);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Stores a stop point and a list of grid cells of any length; because the cells fill no fixed
    /// field slot, Save flattens them into numbered attributes and Load rebuilds the list from
    /// them.
    /// </summary>
    public class SANpcArgDataPetRace : SANpcArgData
    {
        public short stopX = -1;
        public short stopY = -1;
        /// <summary>
        /// List position matters: the cell at index i is written with suffix i and read back in
        /// ascending index order.
        /// </summary>
        public List<MapGridID> grids = new List<MapGridID>();

        [DisplayName("东")]
        public short StopX
        {
            get { return stopX; }
            set { stopX = value; }
        }

        [DisplayName("南")]
        public short StopY
        {
            get { return stopY; }
            set { stopY = value; }
        }

        [DisplayName("坐标")]
        public List<MapGridID> Grids
        {
            get { return grids; }
            set { grids = value; }
        }

        public override void Save(string path)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement elem = xmlDoc.CreateElement("root");
            xmlDoc.AppendChild(elem);

            // This class writes its data under an element named petShop, and its Load selects
            // root/petShop, so the two stay paired.
            XmlElement xmlPetShop = xmlDoc.CreateElement("petShop");
            elem.AppendChild(xmlPetShop);

            // The reflected fields are placed on the element first, and the numbered cell
            // attributes are then added to that same element.
            SaveFieldInfo(typeof(SANpcArgDataPetRace), xmlPetShop, this, new SANpcArgDataPetRace());

            // Two cells (3,4) and (5,6) produce x0="3" y0="4" x1="5" y1="6"; an empty list adds no
            // cell attributes.
            for (int i = 0; i < grids.Count; i++)
            {
                xmlPetShop.SetAttribute("x" + i.ToString(), grids[i].x.ToString());
                xmlPetShop.SetAttribute("y" + i.ToString(), grids[i].y.ToString());
            }

            xmlDoc.Save(path);
        }

        public override void Load(string path)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                XmlNode xmlPetShop = xmlDoc.SelectSingleNode("root/petShop");

                System.Type t = typeof(SANpcArgDataPetRace);

                // Reflected fields load first, and the cell attributes are then picked out of the
                // same element by name.
                LoadFieldInfo(t, xmlPetShop, this);

                // Cell indices are read from 0 to 127, and on up to the attribute count, using the
                // x<i> and y<i> names that Save writes.
                for (int i = 0; i < Math.Max(128, xmlPetShop.Attributes.Count); i++)
                {
                    MapGridID gID = new MapGridID();
                    // A cell is read, and added, only when its x attribute exists.
                    if (xmlPetShop.Attributes["x" + i.ToString()] != null)
                    {
                        // For the example above, i = 0 reads x0 and y0 into (3,4), i = 1 reads
                        // (5,6), and later indices, which have no x attribute, are skipped.
                        GameDefine.ParseShort(xmlPetShop.Attributes["x" + i.ToString()].Value, out gID.x);
                        // The y attribute for an index must exist whenever its x does; otherwise
                        // Value is read on null and the exception propagates.
                        GameDefine.ParseShort(xmlPetShop.Attributes["y" + i.ToString()].Value, out gID.y);
                        // A gap in the suffixes is skipped instead of stopping the loop, so cells
                        // after the gap are still read.
                        grids.Add(gID);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Holds five message IDs plus a warp MapPos, all left to the reflected helper under pkCall;
    /// unlike JanKen, PKWarp and PK, this class writes no map, x or y attributes by hand.
    /// </summary>
    public class SANpcArgDataPKCall : SANpcArgData
    {
        public MapPos warp = new MapPos();
        public short mainMsg = -1; //内容文本
        public short noSteupMsg = -1;    //设置文本
        public short callMsg = -1; //召唤文本
        public short noLeaderMsg = -1; //队长文本
        public short leaveMsg = -1; //离开文本

        [DisplayName("内容文本")]
        public short MainMsg
        {
            get { return mainMsg; }
            set { mainMsg = value; }
        }

        [DisplayName("设置文本")]
        public short NoSteupMsg
        {
            get { return noSteupMsg; }
            set { noSteupMsg = value; }
        }

        [DisplayName("召唤文本")]
        public short CallMsg
        {
            get { return callMsg; }
            set { callMsg = value; }
        }

        [DisplayName("队长文本")]
        public short NoLeaderMsg
        {
            get { return noLeaderMsg; }
            set { noLeaderMsg = value; }
        }

        [DisplayName("离开文本")]
        public short LeaveMsg
        {
            get { return leaveMsg; }
            set { leaveMsg = value; }
        }

        [DisplayName("传送坐标")]
        public MapPos Warp
        {
            get { return warp; }
            set { warp = value; }
        }

        public override void Save(string path)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement elem = xmlDoc.CreateElement("root");
            xmlDoc.AppendChild(elem);

            XmlElement xmlPKCall = xmlDoc.CreateElement("pkCall");
            elem.AppendChild(xmlPKCall);

            // The warp field is handled only by this helper call; the rest of Save adds nothing to
            // xmlPKCall.
            SaveFieldInfo(typeof(SANpcArgDataPKCall), xmlPKCall, this, new SANpcArgDataPKCall());

            xmlDoc.Save(path);
        }

        public override void Load(string path)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                XmlNode xmlPKCall = xmlDoc.SelectSingleNode("root/pkCall");

                System.Type t = typeof(SANpcArgDataPKCall);

                // Loading relies entirely on LoadFieldInfo; no attributes are parsed afterwards.
                LoadFieldInfo(t, xmlPKCall, this);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Two warp targets are written as hand-made attributes with suffixes 0 and 1 on the same
    /// pkWarp element that the reflected fields use.
    /// </summary>
    public class SANpcArgDataPKWarp : SANpcArgData
    {
        public int ID = -1; //PK的id
        public MapPos warp1 = new MapPos(); //传送坐标1
        public MapPos warp2 = new MapPos(); //传送坐标2
        public short freeMsg = -1; //空闲文本
        public short partyMsg = -1; //组队文本
        public short talkMsg = -1; //会话中文本
        public short busyMsg = -1; //繁忙文本
        public short askMsg = -1; //PK询问文本
        public short endMsg = -1; //结束文本
        public short nextMsg = -1; //继续挑战下一关文本

        [DisplayName("ID")]
        public int ID1
        {
            get { return ID; }
            set { ID = value; }
        }

        [DisplayName("空闲文本")]
        public short FreeMsg
        {
            get { return freeMsg; }
            set { freeMsg = value; }
        }

        [DisplayName("队伍文本")]
        public short PartyMsg
        {
            get { return partyMsg; }
            set { partyMsg = value; }
        }

        [DisplayName("对话文本")]
        public short TalkMsg
        {
            get { return talkMsg; }
            set { talkMsg = value; }
        }

        [DisplayName("繁忙文本")]
        public short BusyMsg
        {
            get { return busyMsg; }
            set { busyMsg = value; }
        }

        [DisplayName("询问文本")]
        public short AskMsg
        {
            get { return askMsg; }
            set { askMsg = value; }
        }

        [DisplayName("结束文本")]
        public short EndMsg
        {
            get { return endMsg; }
            set { endMsg = value; }
        }

        [DisplayName("下一文本")]
        public short NextMsg
        {
            get { return nextMsg; }
            set { nextMsg = value; }
        }

        [DisplayName("传送坐标1")]
        public MapPos Warp1
        {
            get { return warp1; }
            set { warp1 = value; }
        }

        [DisplayName("传送坐标2")]
        public MapPos Warp2
        {
            get { return warp2; }
            set { warp2 = value; }
        }

        public override void Save(string path)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement elem = xmlDoc.CreateElement("root");
            xmlDoc.AppendChild(elem);

            XmlElement xmlPK = xmlDoc.CreateElement("pkWarp");
            elem.AppendChild(xmlPK);
            // The helper runs before the six warp attributes are set, so those attributes end up
            // on the same element after the reflected data.
            SaveFieldInfo(typeof(SANpcArgDataPKWarp), xmlPK, this, new SANpcArgDataPKWarp());
            // warp1 maps to suffix 0 and warp2 to suffix 1; for example warp2 at map 7, cell
            // (20,15) is written map1="7" x1="20" y1="15".
            xmlPK.SetAttribute("map0", warp1.mapID.ToString());
            xmlPK.SetAttribute("x0", warp1.x.ToString());
            xmlPK.SetAttribute("y0", warp1.y.ToString());
            xmlPK.SetAttribute("map1", warp2.mapID.ToString());
            xmlPK.SetAttribute("x1", warp2.x.ToString());
            xmlPK.SetAttribute("y1", warp2.y.ToString());

            xmlDoc.Save(path);
        }

        public override void Load(string path)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                XmlNode xmlPK = xmlDoc.SelectSingleNode("root/pkWarp");

                System.Type t = typeof(SANpcArgDataPKWarp);

                LoadFieldInfo(t, xmlPK, this);

                // Unlike JanKen, these six attributes are read with no presence check, so a file
                // missing any one of them throws here, after LoadFieldInfo has already set the
                // other fields.
                GameDefine.ParseInt(xmlPK.Attributes["map0"].Value, out warp1.mapID);
                GameDefine.ParseShort(xmlPK.Attributes["x0"].Value, out warp1.x);
                GameDefine.ParseShort(xmlPK.Attributes["y0"].Value, out warp1.y);
                GameDefine.ParseInt(xmlPK.Attributes["map1"].Value, out warp2.mapID);
                GameDefine.ParseShort(xmlPK.Attributes["x1"].Value, out warp2.x);
                GameDefine.ParseShort(xmlPK.Attributes["y1"].Value, out warp2.y);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// One warp is stored as plain map, x and y attributes directly on the pk element, next to
    /// whatever SaveFieldInfo writes there.
    /// </summary>
    public class SANpcArgDataPK : SANpcArgData
    {
        public int ID = -1; //PK的id
        public short mainMsg = -1; //内容文本
        public short viewMsg = -1; //查看文本
        public short leaveMsg = -1; //离开文本
        public MapPos warp = new MapPos(); //传送坐标

        [DisplayName("ID")]
        public int ID1
        {
            get { return ID; }
            set { ID = value; }
        }

        [DisplayName("内容文本")]
        public short MainMsg
        {
            get { return mainMsg; }
            set { mainMsg = value; }
        }


        [DisplayName("查看文本")]
        public short ViewMsg
        {
            get { return viewMsg; }
            set { viewMsg = value; }
        }

        [DisplayName("离开文本")]
        public short LeaveMsg
        {
            get { return leaveMsg; }
            set { leaveMsg = value; }
        }

        [DisplayName("传送坐标")]
        public MapPos Warp
        {
            get { return warp; }
            set { warp = value; }
        }

        public override void Save(string path)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement elem = xmlDoc.CreateElement("root");
            xmlDoc.AppendChild(elem);

            XmlElement xmlPK = xmlDoc.CreateElement("pk");
            elem.AppendChild(xmlPK);
            SaveFieldInfo(typeof(SANpcArgDataPK), xmlPK, this, new SANpcArgDataPK());
            // These attribute names carry no suffix, in contrast to the 0 and 1 used by PKWarp.
            xmlPK.SetAttribute("map", warp.mapID.ToString());
            xmlPK.SetAttribute("x", warp.x.ToString());
            xmlPK.SetAttribute("y", warp.y.ToString());

            xmlDoc.Save(path);
        }

        public override void Load(string path)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                XmlNode xmlPK = xmlDoc.SelectSingleNode("root/pk");

                System.Type t = typeof(SANpcArgDataPK);

                LoadFieldInfo(t, xmlPK, this);

                // Read without a presence check, so a pk element lacking map, x or y throws, while
                // the fields loaded just before stay set.
                GameDefine.ParseInt(xmlPK.Attributes["map"].Value, out warp.mapID);
                GameDefine.ParseShort(xmlPK.Attributes["x"].Value, out warp.x);
                GameDefine.ParseShort(xmlPK.Attributes["y"].Value, out warp.y);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// The smallest case: a single message ID under a man element, handled only by the reflected
    /// helpers.
    /// </summary>
    public class SANpcArgDataMan : SANpcArgData
    {
        public short normalMainMsg = -1; //对话文本

        [DisplayName("内容文本")]
        public short NormalMainMsg
        {
            get { return normalMainMsg; }
            set { normalMainMsg = value; }
        }

        public override void Save(string path)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement elem = xmlDoc.CreateElement("root");
            xmlDoc.AppendChild(elem);

            XmlElement xmlMan = xmlDoc.CreateElement("man");
            elem.AppendChild(xmlMan);
            // With one field, the man element holds only what SaveFieldInfo writes for
            // normalMainMsg.
            SaveFieldInfo(typeof(SANpcArgDataMan), xmlMan, this, new SANpcArgDataMan());

            xmlDoc.Save(path);
        }

        public override void Load(string path)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                XmlNode xmlMan = xmlDoc.SelectSingleNode("root/man");

                System.Type t = typeof(SANpcArgDataMan);

                LoadFieldInfo(t, xmlMan, this);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Two message IDs under newNpcMan, following the same reflected save and load as Man.
    /// </summary>
    public class SANpcArgDataNewNpcMan : SANpcArgData
    {
        public short startMsg = -1; //内容文本
        public short checkMsg = -1; //查看文本

        [DisplayName("开始文本")]
        public short StartMsg
        {
            get { return startMsg; }
            set { startMsg = value; }
        }

        [DisplayName("检测文本")]
        public short CheckMsg
        {
            get { return checkMsg; }
            set { checkMsg = value; }
        }

        public override void Save(string path)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement elem = xmlDoc.CreateElement("root");
            xmlDoc.AppendChild(elem);

            XmlElement xmlNewNpc = xmlDoc.CreateElement("newNpcMan");
            elem.AppendChild(xmlNewNpc);

            SaveFieldInfo(typeof(SANpcArgDataNewNpcMan), xmlNewNpc, this, new SANpcArgDataNewNpcMan());

            xmlDoc.Save(path);
        }

        public override void Load(string path)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                // The path must match the newNpcMan element created in Save, including its case,
                // because XPath names are case-sensitive.
                XmlNode xmlNewNpc = xmlDoc.SelectSingleNode("root/newNpcMan");

                System.Type t = typeof(SANpcArgDataNewNpcMan);

                LoadFieldInfo(t, xmlNewNpc, this);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Three short values under petFusion, all starting at -1 and all handled by the reflected
    /// helpers.
    /// </summary>
    public class SANpcArgDataPetFusion : SANpcArgData
    {
        public short startMsg = -1; //开始文本
        public short selectMsg = -1; //选择文本
        public short addEggID = -1; //宠物蛋ID

        [DisplayName("开始文本")]
        public short StartMsg
        {
            get { return startMsg; }
            set { startMsg = value; }
        }

        [DisplayName("选择文本")]
        public short SelectMsg
        {
            get { return selectMsg; }
            set { selectMsg = value; }
        }

        [DisplayName("宠物蛋ID")]
        public short AddEggID
        {
            get { return addEggID; }
            set { addEggID = value; }
        }

        public override void Save(string path)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement elem = xmlDoc.CreateElement("root");
            xmlDoc.AppendChild(elem);

            XmlElement xmlPetFusion = xmlDoc.CreateElement("petFusion");
            elem.AppendChild(xmlPetFusion);
            // The element name petFusion here pairs with root/petFusion in Load.
            SaveFieldInfo(typeof(SANpcArgDataPetFusion), xmlPetFusion, this, new SANpcArgDataPetFusion());

            xmlDoc.Save(path);
        }

        public override void Load(string path)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                XmlNode xmlPetFusion = xmlDoc.SelectSingleNode("root/petFusion");

                System.Type t = typeof(SANpcArgDataPetFusion);

                // Any failure, such as a missing file, bad XML or an error inside the helper,
                // passes through the catch below unchanged.
                LoadFieldInfo(t, xmlPetFusion, this);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
