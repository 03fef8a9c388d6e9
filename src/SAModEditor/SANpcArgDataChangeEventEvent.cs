/*
 * Holds one task of a change-event NPC and converts it to and from the attributes and child
 * elements of a single XML element. Save and Load both walk the public int and short fields by
 * reflection, then handle each list by hand. Short lists become numbered attributes on the element
 * itself, and pets, items and warps become numbered attributes on one child element each.
 * Conditions and pets to remove become nested elements that their own classes fill. The -1 and 0
 * values set by the field initializers also mean "not set": Save omits them, and Load leaves a
 * field at that value when its attribute is absent.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Xml;

namespace SAModEditor
{
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcArgDataChangeEventEvent
    {
        /// <summary>
        /// Short fields start at -1 and int fields at 0, and Save writes a field only when it
        /// differs from that value. So an unset field produces no attribute and loads back
        /// unchanged.
        /// </summary>
        public short No = -1;
        public short cleanFlag = -1;
        /// <summary>
        /// The reflection loops in Load and Save skip every list field. Each list is read and
        /// written by its own block further down.
        /// </summary>
        public List<short> endSetFlag = new List<short>();
        /// <summary>
        /// The fields from type through missionOver have no wrapping property, but they still go
        /// through the reflection loops because they are public short fields.
        /// </summary>
        public short type = -1;
        public short bk = -1;
        public short charm = -1;
        public short pro = -1;
        public short notDel = -1;
        public short missionOver = -1;
        public short normalMsg = -1;
        public short petFullMsg = -1;
        public short stoneFullMsg = -1;
        public short stopMsg = -1;
        public short endStopMsg = -1;
        public short noStopMsg = -1;
        public short stoneLessMsg = -1;
        public short cleanFlagMsg = -1;
        public short cleanMainMsg = -1;
        public short petName = -1;
        public short keyWord = -1;
        public List<short> acceptMsg = new List<short>();
        public List<short> thanksMsg = new List<short>();
        public List<short> normalWinMsg = new List<short>();
        public List<short> requestMsg = new List<short>();
        /// <summary>
        /// delStone, delStoneLV and getStone are saved only when nonzero. For example, getStone 500
        /// is written as getStone="500", while getStone 0 writes nothing and loads back as 0.
        /// </summary>
        public int delStone;
        public int delStoneLV;
        public int getStone;
        public List<int> getPet = new List<int>();
        /// <summary>
        /// Item lists are written as iN/nN attribute pairs on their own child element, and warps as
        /// mapN/xN/yN triples.
        /// </summary>
        public List<SANpcItem> getRandItem = new List<SANpcItem>();
        public List<SANpcItem> getItem = new List<SANpcItem>();
        public List<SANpcItem> delItem = new List<SANpcItem>();
        public List<MapPos> warp = new List<MapPos>();
        public List<SANpcFreePet> delPet = new List<SANpcFreePet>();
        public List<SANpcFree> free = new List<SANpcFree>();

        /// <summary>
        /// Returns a fixed caption, the same for every task, whatever its fields hold.
        /// </summary>
        public override string ToString()
        {
            return "任务";
        }

        /// <summary>
        /// NO wraps the field No, and attribute names come from the field, so the XML attribute is
        /// "No".
        /// </summary>
        [DisplayName("任务ID")] public short NO { get => No; set => No = value; }
        [DisplayName("清除任务")] public short CleanFlag { get => cleanFlag; set => cleanFlag = value; }
        [DisplayName("完成任务")] public List<short> EndSetFlag { get => endSetFlag; set => endSetFlag = value; }
        [DisplayName("内容文本")] public short NormalMsg { get => normalMsg; set => normalMsg = value; }
        [DisplayName("宠物满文本")] public short PetFullMsg { get => petFullMsg; set => petFullMsg = value; }
        [DisplayName("石币满文本")] public short StoneFullMsg { get => stoneFullMsg; set => stoneFullMsg = value; }
        [DisplayName("结束文本")] public short StopMsg { get => stopMsg; set => stopMsg = value; }
        [DisplayName("停止结束文本")] public short EndStopMsg { get => endStopMsg; set => endStopMsg = value; }

        [DisplayName("无结束文本")] public short NoStopMsg { get => noStopMsg; set => noStopMsg = value; }
        [DisplayName("石币不够文本")] public short StoneLessMsg { get => stoneLessMsg; set => stoneLessMsg = value; }
        [DisplayName("清空文本")] public short CleanFlagMsg { get => cleanFlagMsg; set => cleanFlagMsg = value; }
        [DisplayName("清除文本")] public short CleanMainMsg { get => cleanMainMsg; set => cleanMainMsg = value; }
        [DisplayName("宠物文本")] public short PetName { get => petName; set => petName = value; }
        [DisplayName("密语文本")] public short KeyWord { get => keyWord; set => keyWord = value; }
        [DisplayName("接受文本")] public List<short> AcceptMsg { get => acceptMsg; set => acceptMsg = value; }

        [DisplayName("感谢文本")] public List<short> ThanksMsg { get => thanksMsg; set => thanksMsg = value; }
        [DisplayName("普通文本")] public List<short> NormalWinMsg { get => normalWinMsg; set => normalWinMsg = value; }
        [DisplayName("需求文本")] public List<short> RequestMsg { get => requestMsg; set => requestMsg = value; }
        [DisplayName("删除石币")] public int DelStone { get => delStone; set => delStone = value; }
        [DisplayName("获得石币")] public int GetStone { get => getStone; set => getStone = value; }

        [DisplayName("获得宠物")] public List<int> GetPet { get => getPet; set => getPet = value; }
        [DisplayName("获得随机道具")] public List<SANpcItem> GetRandItem { get => getRandItem; set => getRandItem = value; }
        [DisplayName("删除道具")] public List<SANpcItem> DelItem { get => delItem; set => delItem = value; }
        [DisplayName("获得道具")] public List<SANpcItem> GetItem { get => getItem; set => getItem = value; }
        [DisplayName("跳转坐标")] public List<MapPos> Warp { get => warp; set => warp = value; }

        [DisplayName("删除宠物")] public List<SANpcFreePet> DelPet { get => delPet; set => delPet = value; }
        [DisplayName("条件")] public List<SANpcFree> Free { get => free; set => free = value; }

        public void Load(System.Xml.XmlNode node)
        {
            // GetFields returns only public fields, so an int or short field must stay public to
            // be read. Save walks the same list, which keeps attribute names on both sides equal
            // to the field names.
            FieldInfo[] fs = typeof(SANpcArgDataChangeEventEvent).GetFields();
            for (int i = 0; i < fs.Length; i++)
                if (fs[i].FieldType == typeof(int))
                {
                    int value = 0;
                    // A missing attribute leaves the field at its initializer, -1 for shorts and 0
                    // for ints, which is the same value Save omits.
                    if (node.Attributes[fs[i].Name] != null)
                    {
                        GameDefine.ParseInt(node.Attributes[fs[i].Name].Value, out value);
                        fs[i].SetValue(this, value);
                    }
                }
                else if (fs[i].FieldType == typeof(short))
                {
                    short value = 0;
                    if (node.Attributes[fs[i].Name] != null)
                    {
                        GameDefine.ParseShort(node.Attributes[fs[i].Name].Value, out value);
                        fs[i].SetValue(this, value);
                    }
                }


            // Indexed attributes are read for suffixes 0 to 31, and past them up to the element's
            // attribute count, so every entry that Save writes is read back. Gaps are tolerated,
            // so "acceptMsg0" and "acceptMsg2" load as a two-item list and save back as indices 0
            // and 1.
            for (int i = 0; i < System.Math.Max(32, node.Attributes.Count); i++)
            {
                if (node.Attributes["endSetFlag" + i] != null)
                {
                    short v = 0;
                    GameDefine.ParseShort(node.Attributes["endSetFlag" + i].Value, out v);
                    endSetFlag.Add(v);
                }

                if (node.Attributes["acceptMsg" + i] != null)
                {
                    short v = 0;
                    GameDefine.ParseShort(node.Attributes["acceptMsg" + i].Value, out v);
                    acceptMsg.Add(v);
                }

                if (node.Attributes["thanksMsg" + i] != null)
                {
                    short v = 0;
                    GameDefine.ParseShort(node.Attributes["thanksMsg" + i].Value, out v);
                    thanksMsg.Add(v);
                }

                if (node.Attributes["normalWinMsg" + i] != null)
                {
                    short v = 0;
                    GameDefine.ParseShort(node.Attributes["normalWinMsg" + i].Value, out v);
                    normalWinMsg.Add(v);
                }

                if (node.Attributes["requestMsg" + i] != null)
                {
                    short v = 0;
                    GameDefine.ParseShort(node.Attributes["requestMsg" + i].Value, out v);
                    requestMsg.Add(v);
                }
            }

            // Each f child under free becomes one SANpcFree, filled by its own Load, in document
            // order.
            XmlNode cNode = node.SelectSingleNode("free");
            if (cNode != null)
                foreach (XmlNode n in cNode.SelectNodes("f"))
                {
                    SANpcFree f = new SANpcFree();
                    f.Load(n);
                    free.Add(f);
                }

            // Only the presence of mapN decides whether entry N exists. The matching xN and yN
            // must then be present too, since their Value is read without a check and a missing
            // one throws.
            XmlNode wNode = node.SelectSingleNode("warp");
            if (wNode != null)
                for (int i = 0; i < System.Math.Max(32, wNode.Attributes.Count); i++)
                    if (wNode.Attributes["map" + i] != null)
                    {
                        MapPos pos = new MapPos();
                        GameDefine.ParseInt(wNode.Attributes["map" + i].Value, out pos.mapID);
                        GameDefine.ParseShort(wNode.Attributes["x" + i].Value, out pos.x);
                        GameDefine.ParseShort(wNode.Attributes["y" + i].Value, out pos.y);
                        warp.Add(pos);
                    }

            // Pet IDs come from p0, p1 and so on, on the getPet child. A getPet element with p0
            // and p3 loads as a two-item list.
            XmlNode gNode = node.SelectSingleNode("getPet");
            if (gNode != null)
                for (int i = 0; i < System.Math.Max(32, gNode.Attributes.Count); i++)
                    if (gNode.Attributes["p" + i] != null)
                    {
                        int v = 0;
                        GameDefine.ParseInt(gNode.Attributes["p" + i].Value, out v);
                        getPet.Add(v);
                    }

            // delItem and getRandItem read iN as the item ID and nN as the count. An iN without
            // its nN throws, for the same reason as a warp entry without xN.
            XmlNode dNode = node.SelectSingleNode("delItem");
            if (dNode != null)
                for (int i = 0; i < System.Math.Max(32, dNode.Attributes.Count); i++)
                    if (dNode.Attributes["i" + i] != null)
                    {
                        SANpcItem item = new SANpcItem();
                        GameDefine.ParseInt(dNode.Attributes["i" + i].Value, out item.itemID);
                        GameDefine.ParseInt(dNode.Attributes["n" + i].Value, out item.itemNum);
                        delItem.Add(item);
                    }

            XmlNode rNode = node.SelectSingleNode("getRandItem");
            if (rNode != null)
                for (int i = 0; i < System.Math.Max(32, rNode.Attributes.Count); i++)
                    if (rNode.Attributes["i" + i] != null)
                    {
                        SANpcItem item = new SANpcItem();
                        GameDefine.ParseInt(rNode.Attributes["i" + i].Value, out item.itemID);
                        GameDefine.ParseInt(rNode.Attributes["n" + i].Value, out item.itemNum);
                        getRandItem.Add(item);
                    }

            XmlNode gimNode = node.SelectSingleNode("getItem");
            if (gimNode != null)
            {
                for (int i = 0; i < System.Math.Max(32, gimNode.Attributes.Count); i++)
                {
                    // An event attribute on getItem stops the loop before any entry is read, so
                    // such an element loads as an empty list. Save never writes that attribute on
                    // getItem.
                    if (gimNode.Attributes["event"] != null)
                        break;
                    if (gimNode.Attributes["i" + i] != null)
                    {
                        SANpcItem item = new SANpcItem();
                        GameDefine.ParseInt(gimNode.Attributes["i" + i].Value, out item.itemID);
                        GameDefine.ParseInt(gimNode.Attributes["n" + i].Value, out item.itemNum);
                        getItem.Add(item);
                    }
                }
            }

            // Unlike the other lists, pets to remove are sibling delPet elements directly under
            // the task element, one per entry.
            XmlNodeList xmlNodeList = node.SelectNodes("delPet");
            if (xmlNodeList == null)
                return;
            foreach (XmlNode n in xmlNodeList)
            {
                // The first delPet carrying an event attribute ends the loop, so it and every
                // delPet after it are skipped.
                if (n.Attributes["event"] != null)
                    break;
                SANpcFreePet item = new SANpcFreePet();
                item.Load(n);
                delPet.Add(item);
            }
        }

        public void Save(XmlDocument doc, XmlElement xml)
        {
            // Reflection walks the same public fields as Load. Fields of other types, such as the
            // lists, fall through both branches and are written further down.
            FieldInfo[] fs = typeof(SANpcArgDataChangeEventEvent).GetFields();
            for (int i = 0; i < fs.Length; i++)
                if (fs[i].FieldType == typeof(short))
                {
                    // For example, cleanFlag 3 is written as cleanFlag="3", while the default -1
                    // writes nothing.
                    if ((short) fs[i].GetValue(this) != -1)
                        xml.SetAttribute(fs[i].Name, fs[i].GetValue(this).ToString());
                }
                else if (fs[i].FieldType == typeof(int) && (int) fs[i].GetValue(this) != 0)
                {
                    xml.SetAttribute(fs[i].Name, fs[i].GetValue(this).ToString());
                }

            // List indices start at 0 and are contiguous, so Load reads every entry back.
            for (int i = 0; i < endSetFlag.Count; i++) xml.SetAttribute("endSetFlag" + i, endSetFlag[i].ToString());
            for (int i = 0; i < acceptMsg.Count; i++) xml.SetAttribute("acceptMsg" + i, acceptMsg[i].ToString());
            for (int i = 0; i < thanksMsg.Count; i++) xml.SetAttribute("thanksMsg" + i, thanksMsg[i].ToString());
            for (int i = 0; i < normalWinMsg.Count; i++)
                xml.SetAttribute("normalWinMsg" + i, normalWinMsg[i].ToString());
            for (int i = 0; i < requestMsg.Count; i++) xml.SetAttribute("requestMsg" + i, requestMsg[i].ToString());

            // The free, getPet, getRandItem, getItem, delItem and warp children are created even
            // when their list is empty, so every saved task carries these six elements. Load reads
            // an empty one as an empty list.
            XmlElement cNode = doc.CreateElement("free");
            xml.AppendChild(cNode);
            for (int i = 0; i < free.Count; i++)
            {
                XmlElement e = doc.CreateElement("f");
                free[i].Save(doc, e);
                cNode.AppendChild(e);
            }

            XmlElement gNode = doc.CreateElement("getPet");
            xml.AppendChild(gNode);
            // A getPet list of [101, 205] becomes p0="101" p1="205".
            for (int i = 0; i < getPet.Count; i++) gNode.SetAttribute("p" + i, getPet[i].ToString());

            XmlElement rNode = doc.CreateElement("getRandItem");
            xml.AppendChild(rNode);
            for (int i = 0; i < getRandItem.Count; i++)
            {
                // Each item uses the same index for its ID and count attributes, and Load relies
                // on this pairing.
                rNode.SetAttribute("i" + i, getRandItem[i].itemID.ToString());
                rNode.SetAttribute("n" + i, getRandItem[i].itemNum.ToString());
            }

            XmlElement gimNode = doc.CreateElement("getItem");
            xml.AppendChild(gimNode);
            for (int i = 0; i < getItem.Count; i++)
            {
                gimNode.SetAttribute("i" + i, getItem[i].itemID.ToString());
                gimNode.SetAttribute("n" + i, getItem[i].itemNum.ToString());
            }

            XmlElement dNode = doc.CreateElement("delItem");
            xml.AppendChild(dNode);
            for (int i = 0; i < delItem.Count; i++)
            {
                dNode.SetAttribute("i" + i, delItem[i].itemID.ToString());
                dNode.SetAttribute("n" + i, delItem[i].itemNum.ToString());
            }

            XmlElement wNode = doc.CreateElement("warp");
            xml.AppendChild(wNode);
            for (int i = 0; i < warp.Count; i++)
            {
                // Each warp adds three attributes, so the element holds three times Count
                // attributes. Load's loop runs to at least the attribute count, so it always
                // reaches the last mapN; 20 warps give 60 attributes and map19 lies below that.
                wNode.SetAttribute("map" + i, warp[i].mapID.ToString());
                wNode.SetAttribute("x" + i, warp[i].x.ToString());
                wNode.SetAttribute("y" + i, warp[i].y.ToString());
            }

            // No delPet element is written for an empty list. Each entry becomes its own delPet
            // element after the warp child, filled by SANpcFreePet's Save.
            for (int i = 0; i < delPet.Count; i++)
            {
                XmlElement pNode = doc.CreateElement("delPet");
                delPet[i].Save(pNode);
                xml.AppendChild(pNode);
            }
        }
    }
}
