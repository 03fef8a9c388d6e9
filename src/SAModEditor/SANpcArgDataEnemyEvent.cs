/*
 * Holds one enemy-event argument block for an NPC and moves it to and from XML. Scalar int and
 * short fields are copied by reflection to attributes with the same names. -1 marks an unset
 * value, which Save omits and Load leaves in place. The lists go to the child elements free, warp,
 * addItem, getRandItem and delItem, as numbered attributes or f children. Save writes every one of
 * those five elements, even when its list is empty. Load adds to whatever lists it finds, so it is
 * meant for a freshly built object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.ComponentModel;

namespace SAModEditor
{
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcArgDataEnemyEvent
    {
        // 英雄战场
        public short heroBattleField = -1;
        /// <summary>
        /// endMsg and heroBattleField are shorts and take the short branch in Load. All five scalar
        /// fields start at -1, the value Save treats as unset.
        /// </summary>
        public short endMsg = -1;
        public int eventNow = -1;
        // 完成任务
        public int eventEnd = -1;
        // 排除
        public int eventClear = -1;

        // 给予物品
        public List<int> addItem = new List<int>();
        // 给予随机物品
        public List<SANpcItem> getRandItem = new List<SANpcItem>();
        // 传送坐标
        public List<MapPos> warp = new List<MapPos>();
        // 判定
        public List<SANpcFree> free = new List<SANpcFree>();
        // 消耗道具整理
        public List<SANpcItem> delItem = new List<SANpcItem>();
        
        /// <summary>
        /// The properties only wrap the fields. Load and Save work on the fields by reflection, so
        /// the XML attribute names follow field names such as endMsg, not property names.
        /// </summary>
        [DisplayName("结束文本"), Category("全部授受完毕时的文本"), Description(""), Browsable(true), ReadOnly(false)]
        public short EndMsg { get { return endMsg; } set { endMsg = value; } }
        [DisplayName("接受任务"), Category("参数"), Description(""), Browsable(true), ReadOnly(false)]
        public int EventNow { get { return eventNow; } set { eventNow = value; } }
        [DisplayName("结束任务"), Category("参数"), Description(""), Browsable(true), ReadOnly(false)]
        public int EventEnd { get { return eventEnd; } set { eventEnd = value; } }
        [DisplayName("清除任务"), Category("参数"), Description(""), Browsable(true), ReadOnly(false)]
        public int EventClear { get { return eventClear; } set { eventClear = value; } }

        [DisplayName("获得道具"), Category("军团章,道具等"), Description(""), Browsable(true), ReadOnly(false)]
        public List<int> AddItem { get { return addItem; } set { addItem = value; } }
        [DisplayName("获得随机道具"), Category("道具"), Description(""), Browsable(true), ReadOnly(false)]
        public List<SANpcItem> GetRandItem { get { return getRandItem; } set { getRandItem = value; } }
        [DisplayName("传送坐标"), Category("传送用途"), Description(""), Browsable(true), ReadOnly(false)]
        public List<MapPos> Warp { get { return warp; } set { warp = value; } }
        [DisplayName("条件"), Category("LIMIT"), Description(""), Browsable(true), ReadOnly(false)]
        public List<SANpcFree> Free { get { return free; } set { free = value; } }
        [DisplayName("删除道具"), Category("道具"), Description(""), Browsable(true), ReadOnly(false)]
        public List<SANpcItem> DelItem { get { return delItem; } set { delItem = value; } }

        /// <summary>
        /// Joins the three event ids with commas and leaves out the lists. For example, eventNow 5,
        /// eventEnd 6 and eventClear -1 give 5,6,-1.
        /// </summary>
        public override string ToString()
        {
            return eventNow.ToString() + "," + eventEnd.ToString() + "," + eventClear.ToString();
        }
        public void Load(XmlNode node)
        {
            // GetFields with no arguments returns the public fields. That means every public
            // scalar field, including heroBattleField, which has no property, is matched to an
            // attribute of the same name.
            FieldInfo[] fields = typeof(SANpcArgDataEnemyEvent).GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                // Only int and short fields are read here. The List fields fall through both
                // branches and are filled from child elements below.
                if (fields[i].FieldType == typeof(int))
                {
                    int v = 0;
                    // A missing attribute leaves the field at its initializer value, so an omitted
                    // eventEnd stays -1.
                    if (node.Attributes[fields[i].Name] != null)
                    {
                        GameDefine.ParseInt(node.Attributes[fields[i].Name].Value, out v);
                        // SetValue gets a boxed int here and a boxed short in the other branch,
                        // matching each field's type. Passing one type to a field of the other
                        // type would throw.
                        fields[i].SetValue(this, v);
                    }
                }
                else if (fields[i].FieldType == typeof(short))
                {
                    short v = 0;
                    if (node.Attributes[fields[i].Name] != null)
                    {
                        GameDefine.ParseShort(node.Attributes[fields[i].Name].Value, out v);
                        fields[i].SetValue(this, v);
                    }
                }
            }
            // Each f child under free becomes one SANpcFree. It is filled by its own Load and
            // appended in document order.
            XmlNode XmlFree = node.SelectSingleNode("free");
            if (XmlFree != null)
            {
                foreach (XmlNode n in XmlFree.SelectNodes("f"))
                {
                    SANpcFree f = new SANpcFree();
                    f.Load(n);
                    free.Add(f);
                }
            }
            XmlNode warp = node.SelectSingleNode("warp");
            if (warp != null)
            {
                // Warp entries mapN, xN and yN for N from 0 to 31 and on up to the attribute
                // count; a mapN without its x or y throws.
                for (int i = 0; i < Math.Max(32, warp.Attributes.Count); i++)
                {
                    // With 20 warp entries there are 60 attributes, so i runs from 0 to 59 and
                    // reaches map19. A gap such as a missing map3 is skipped, not stopped at.
                    if (warp.Attributes["map" + i.ToString()] != null)
                    {
                        MapPos pos = new MapPos();
                        GameDefine.ParseInt(warp.Attributes["map" + i.ToString()].Value, out pos.mapID);
                        GameDefine.ParseShort(warp.Attributes["x" + i.ToString()].Value, out pos.x);
                        GameDefine.ParseShort(warp.Attributes["y" + i.ToString()].Value, out pos.y);
                        this.warp.Add(pos);
                    }
                }
            }

            XmlNode addItem = node.SelectSingleNode("addItem");
            if (addItem != null)
            {
                // addItem holds one bare item id per iN attribute. For example, i0="100" i1="205"
                // loads as [100, 205].
                for (int i = 0; i < Math.Max(32, addItem.Attributes.Count); i++)
                {
                    if (addItem.Attributes["i" + i.ToString()] != null)
                    {
                        int item = 0;
                        GameDefine.ParseInt(addItem.Attributes["i" + i.ToString()].Value, out item);
                        this.addItem.Add(item);
                    }
                }
            }
            XmlNode getRandItem = node.SelectSingleNode("getRandItem");
            if (getRandItem != null)
            {
                // getRandItem and delItem share the iN/nN layout: iN is the item id and nN the
                // count. An iN without its nN throws, because Value is read from a missing
                // attribute.
                for (int i = 0; i < Math.Max(32, getRandItem.Attributes.Count); i++)
                {
                    if (getRandItem.Attributes["i" + i.ToString()] != null)
                    {
                        SANpcItem item = new SANpcItem();
                        GameDefine.ParseInt(getRandItem.Attributes["i" + i.ToString()].Value, out item.itemID);
                        GameDefine.ParseInt(getRandItem.Attributes["n" + i.ToString()].Value, out item.itemNum);
                        this.getRandItem.Add(item);
                    }
                }
            }
            // delItem is read exactly like getRandItem, into its own list.
            XmlNode delItem = node.SelectSingleNode("delItem");
            if (delItem != null)
            {
                for (int i = 0; i < Math.Max(32, delItem.Attributes.Count); i++)
                {
                    if (delItem.Attributes["i" + i.ToString()] != null)
                    {
                        SANpcItem item = new SANpcItem();
                        GameDefine.ParseInt(delItem.Attributes["i" + i.ToString()].Value, out item.itemID);
                        GameDefine.ParseInt(delItem.Attributes["n" + i.ToString()].Value, out item.itemNum);
                        this.delItem.Add(item);
                    }
                }
            }
        }
        /// <summary>
        /// xml must belong to doc, because child elements created by doc are appended to it. An
        /// element from another document makes AppendChild throw.
        /// </summary>
        public void Save(XmlDocument doc, XmlElement xml)
        {
            FieldInfo[] fields = typeof(SANpcArgDataEnemyEvent).GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                if (fields[i].FieldType == typeof(int) || fields[i].FieldType == typeof(short))
                {
                    // Convert.ToInt32 widens both boxed int and boxed short, so one comparison
                    // covers both types. A field at -1 is left out, and Load then reads it back as
                    // -1 because the initializer is kept.
                    if (Convert.ToInt32(fields[i].GetValue(this)) != -1)
                    {
                        xml.SetAttribute(fields[i].Name, fields[i].GetValue(this).ToString());
                    }
                }
            }
            // Each SANpcFree writes itself into its own f element, which matches the f children
            // Load looks for.
            XmlElement XmlFree = doc.CreateElement("free");
            xml.AppendChild(XmlFree);
            for (int i = 0; i < free.Count; i++)
            {
                XmlElement xmlFree = doc.CreateElement("f");
                free[i].Save(doc, xmlFree);
                XmlFree.AppendChild(xmlFree);
            }

            XmlElement warp = doc.CreateElement("warp");
            xml.AppendChild(warp);
            // Index i numbers all three attributes of one entry. For example, the second warp
            // becomes map1, x1 and y1, the names Load looks up.
            for (int i = 0; i < this.warp.Count; i++)
            {
                warp.SetAttribute("map" + i.ToString(), this.warp[i].mapID.ToString());
                warp.SetAttribute("x" + i.ToString(), this.warp[i].x.ToString());
                warp.SetAttribute("y" + i.ToString(), this.warp[i].y.ToString());
            }

            XmlElement addItem = doc.CreateElement("addItem");
            xml.AppendChild(addItem);
            for (int i = 0; i < this.addItem.Count; i++)
            {
                addItem.SetAttribute("i" + i.ToString(), this.addItem[i].ToString());
            }

            XmlElement getRandItem = doc.CreateElement("getRandItem");
            xml.AppendChild(getRandItem);
            // The id and count of entry i go to iN and nN, so a list of two entries gives i0, n0,
            // i1 and n1.
            for (int i = 0; i < this.getRandItem.Count; i++)
            {
                getRandItem.SetAttribute("i" + i.ToString(), this.getRandItem[i].itemID.ToString());
                getRandItem.SetAttribute("n" + i.ToString(), this.getRandItem[i].itemNum.ToString());
            }

            XmlElement delItem = doc.CreateElement("delItem");
            xml.AppendChild(delItem);
            for (int i = 0; i < this.delItem.Count; i++)
            {
                delItem.SetAttribute("i" + i.ToString(), this.delItem[i].itemID.ToString());
                delItem.SetAttribute("n" + i.ToString(), this.delItem[i].itemNum.ToString());
            }
        }
    }
}
