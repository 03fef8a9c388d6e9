/*
 * Holds a manor ID, three message IDs and a warp target, and saves or loads them as XML under
 * root/fmPKMan. The base SaveFieldInfo and LoadFieldInfo handle the plain fields. The warp target
 * is written as a separate warp child element with map, x and y attributes.
 */
using System;
using System.Xml;
using System.ComponentModel;

namespace SAModEditor
{
    public class SANpcArgFamilyPKMan : SANpcArgData
    {
        /// <summary>
        /// Stored as a plain int and shown through ID1 as a manor enum value.
        /// </summary>
        public int ID = -1;

        /// <summary>
        /// Casting the int to SAFamilyManorType does no range check, so an ID with no matching
        /// member shows as its raw number.
        /// </summary>
        [DisplayName("庄园")]
        public SAFamilyManorType ID1
        {
            get { return (SAFamilyManorType)ID; }
            set { ID = (short)value; }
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

        public short mainMsg = -1;
        public short viewMsg = -1;
        public short leavePKMsg = -1;
        public MapPos warp = new MapPos();

        public override void Save(string path)
        {
            XmlDocument xml = new XmlDocument();
            XmlElement r = xml.CreateElement("root");
            xml.AppendChild(r);
            XmlElement e = xml.CreateElement("fmPKMan");
            r.AppendChild(e);
            // SaveFieldInfo gets a fresh instance as its fourth argument, so ID and the message
            // IDs are next to their -1 defaults.
            SaveFieldInfo(typeof(SANpcArgFamilyPKMan), e, this, new SANpcArgFamilyPKMan());
            XmlElement e2 = xml.CreateElement("warp");
            e.AppendChild(e2);
            e2.SetAttribute("map", warp.mapID.ToString());
            e2.SetAttribute("x", warp.x.ToString());
            e2.SetAttribute("y", warp.y.ToString());
            xml.Save(path);
        }
        /// <summary>
        /// Exceptions are thrown on to the caller, so a file without root/fmPKMan fails to load.
        /// </summary>
        public override void Load(string path)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(path);
                XmlNode node = xml.SelectSingleNode("root/fmPKMan");
                Type t = typeof(SANpcArgFamilyPKMan);
                LoadFieldInfo(t, node, this);
                // A missing warp element leaves warp unchanged. If the element exists, all of map,
                // x and y must be present, or the Value access throws and the load fails.
                XmlNode e = node.SelectSingleNode("warp");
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
