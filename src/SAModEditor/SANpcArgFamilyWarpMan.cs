/*
 * Holds a manor ID, seven message IDs and two warp targets, and saves or loads them as XML under
 * root/fmWarpMan. The base SaveFieldInfo and LoadFieldInfo handle the plain fields. warp0 and
 * warp1 are written as child elements of the same names, each with map, x and y attributes, and
 * Load reads each one only if its element exists. The editor labels them 传送坐标1 and 传送坐标2, so each
 * display number is one higher than the field's number.
 */
using System;
using System.Xml;
using System.ComponentModel;

namespace SAModEditor
{
    public class SANpcArgFamilyWarpMan : SANpcArgData
    {
        /// <summary>
        /// 57000-57004为里见之人，57005-57009为道之终
        /// </summary>
        public short ID = -1;


        [DisplayName("庄园")]
        public SAFamilyManorType ID1
        {
            // ID is a short, and the enum cast does no range check. A value with no matching
            // SAFamilyManorType member is kept and shown as a number.
            get { return (SAFamilyManorType)ID; }
            set { ID = (short)value; }
        }

        [DisplayName("空闲文本")]
        public short FreeMsg
        {
            get { return freeMsg; }
            set { freeMsg = value; }
        }

        [DisplayName("组队文本")]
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

        [DisplayName("下次文本")]
        public short NextMsg
        {
            get { return nextMsg; }
            set { nextMsg = value; }
        }

        [DisplayName("传送坐标1")]
        public MapPos Warp0
        {
            get { return warp0; }
            set { warp0 = value; }
        }

        [DisplayName("传送坐标2")]
        public MapPos Warp1
        {
            get { return warp1; }
            set { warp1 = value; }
        }

        /// <summary>
        /// All seven message IDs start at -1, the same defaults Save passes to SaveFieldInfo
        /// through a fresh instance.
        /// </summary>
        public short freeMsg = -1;
        public short partyMsg = -1;
        public short talkMsg = -1;
        public short busyMsg = -1;
        public short askMsg = -1;
        public short endMsg = -1;
        public short nextMsg = -1;
        public MapPos warp0 = new MapPos();
        public MapPos warp1 = new MapPos();

        /// <summary>
        /// Replaces any file at path. Both warp children are written every time, even when a warp
        /// was never set, so a saved file always has warp0 and warp1 with all three attributes.
        /// </summary>
        public override void Save(string path)
        {
            XmlDocument xml = new XmlDocument();
            XmlElement r = xml.CreateElement("root");
            xml.AppendChild(r);
            XmlElement e = xml.CreateElement("fmWarpMan");
            r.AppendChild(e);
            SaveFieldInfo(typeof(SANpcArgFamilyWarpMan), e, this, new SANpcArgFamilyWarpMan());
            XmlElement e2 = xml.CreateElement("warp0");
            e.AppendChild(e2);
            e2.SetAttribute("map", warp0.mapID.ToString());
            e2.SetAttribute("x", warp0.x.ToString());
            e2.SetAttribute("y", warp0.y.ToString());
            XmlElement e3 = xml.CreateElement("warp1");
            e.AppendChild(e3);
            e3.SetAttribute("map", warp1.mapID.ToString());
            e3.SetAttribute("x", warp1.x.ToString());
            e3.SetAttribute("y", warp1.y.ToString());
            xml.Save(path);
        }
        /// <summary>
        /// Any failure reaches the caller. If root/fmWarpMan is missing, node is null and loading
        /// throws. If a warp element exists but lacks map, x or y, loading also throws.
        /// </summary>
        public override void Load(string path)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(path);
                XmlNode node = xml.SelectSingleNode("root/fmWarpMan");
                Type t = typeof(SANpcArgFamilyWarpMan);
                LoadFieldInfo(t, node, this);
                XmlNode e = node.SelectSingleNode("warp0");
                if (e != null)
                {
                    GameDefine.ParseInt(e.Attributes["map"].Value, out warp0.mapID);
                    GameDefine.ParseShort(e.Attributes["x"].Value, out warp0.x);
                    GameDefine.ParseShort(e.Attributes["y"].Value, out warp0.y);
                }
                // warp1 is read separately from warp0. A file with only warp0 keeps warp1 as it
                // was before the call.
                XmlNode e2 = node.SelectSingleNode("warp1");
                if (e2 != null)
                {
                    GameDefine.ParseInt(e2.Attributes["map"].Value, out warp1.mapID);
                    GameDefine.ParseShort(e2.Attributes["x"].Value, out warp1.x);
                    GameDefine.ParseShort(e2.Attributes["y"].Value, out warp1.y);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
