/*
 * Holds five message IDs and a warp target, and saves or loads them as XML under root/fmPKCallMan.
 * The base SaveFieldInfo and LoadFieldInfo handle the plain fields. The warp target is stored
 * separately as a warp child element with map, x and y attributes. Load finds the elements by
 * path, so Save and Load must keep the same element names.
 */
using System;
using System.Xml;
using System.ComponentModel;

namespace SAModEditor
{
    public class SANpcArgFamilyPKCallMan : SANpcArgData
    {
        /// <summary>
        /// Each property reads and writes the matching field declared below, with no range checks.
        /// </summary>
        [DisplayName("内容文本")]
        public short MainMsg
        {
            get { return mainMsg; }
            set { mainMsg = value; }
        }

        [DisplayName("未设置文本")]
        public short NoSetupMsg
        {
            get { return noSetupMsg; }
            set { noSetupMsg = value; }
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
        public short LeavePKMsg
        {
            get { return leavePKMsg; }
            set { leavePKMsg = value; }
        }

        [DisplayName("传送坐标")]
        public MapPos Warp
        {
            get { return warp; }
            set { warp = value; }
        }

        /// <summary>
        /// Every message ID starts at -1, and Save gives SaveFieldInfo a fresh instance that
        /// carries these defaults.
        /// </summary>
        public short mainMsg = -1;
        public short noSetupMsg = -1;
        public short callMsg = -1;
        public short noLeaderMsg = -1;
        public short leavePKMsg = -1;
        public MapPos warp = new MapPos();

        /// <summary>
        /// Replaces any file at path. The warp child is written every time with all three
        /// attributes, so a file saved here always meets Load's requirement for map, x and y.
        /// </summary>
        public override void Save(string path)
        {
            XmlDocument xml = new XmlDocument();
            XmlElement r = xml.CreateElement("root");
            xml.AppendChild(r);
            XmlElement e = xml.CreateElement("fmPKCallMan");
            r.AppendChild(e);
            SaveFieldInfo(typeof(SANpcArgFamilyPKCallMan), e, this, new SANpcArgFamilyPKCallMan());
            XmlElement e2 = xml.CreateElement("warp");
            e.AppendChild(e2);
            e2.SetAttribute("map", warp.mapID.ToString());
            e2.SetAttribute("x", warp.x.ToString());
            e2.SetAttribute("y", warp.y.ToString());
            xml.Save(path);
        }
        /// <summary>
        /// Every failure is thrown on to the caller. A missing warp element leaves warp unchanged.
        /// </summary>
        public override void Load(string path)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(path);
                // If root/fmPKCallMan is absent, node is null and the LoadFieldInfo call that uses
                // it fails, which sends the error to the caller.
                XmlNode node = xml.SelectSingleNode("root/fmPKCallMan");
                Type t = typeof(SANpcArgFamilyPKCallMan);
                LoadFieldInfo(t, node, this);
                XmlNode e = node.SelectSingleNode("warp");
                // Once the warp element exists, all three of map, x and y must be present.
                // Otherwise the Value access throws and the load fails.
                if (e != null)
                {
                    GameDefine.ParseInt(e.Attributes["map"].Value, out warp.mapID);
                    GameDefine.ParseShort(e.Attributes["x"].Value, out warp.x);
                    GameDefine.ParseShort(e.Attributes["y"].Value, out warp.y);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
