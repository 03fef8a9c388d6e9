/*
 * Holds a save-point NPC's id, text ids, a map position and an item list, and stores them in a
 * root/savePoint XML file. Save lets the inherited SaveFieldInfo write the scalar fields, then
 * adds a born element with map, x and y and a getItem element with iN attributes. Load reverses
 * this through LoadFieldInfo and then reads born and getItem by hand. It adds to getItem and
 * overwrites born's fields in place, so it expects a fresh object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Reflection;

namespace SAModEditor
{
    public class SANpcArgDataSavePoint : SANpcArgData 
    {
        public int ID = -1;
        public short nomalMsg = -1;
        public short requestMsg = -1;
        public short okMsg = -1;
        public short realyMsg = -1;
        public MapPos born = new MapPos();
        public List<int> getItem = new List<int>();
        /// <summary>
        /// The property ID1 wraps the field ID and shows the label ID.
        /// </summary>
        [DisplayName("ID"), Category("下标(ID)"), Browsable(true), ReadOnly(false)]
        public int ID1 { get { return ID; } set { ID = value; } }
        [DisplayName("内容文本"), Category("文本ID"), Browsable(true), ReadOnly(false)]
        public short NomalMsg { get { return nomalMsg; } set { nomalMsg = value; } }
        [DisplayName("需求文本"), Category("文本ID"), Browsable(true), ReadOnly(false)]
        public short RequestMsg { get { return requestMsg; } set { requestMsg = value; } }
        [DisplayName("允许文本"), Category("文本ID"), Browsable(true), ReadOnly(false)]
        public short OkMsg { get { return okMsg; } set { okMsg = value; } }
        [DisplayName("准备文本"), Category("文本ID"), Browsable(true), ReadOnly(false)]
        public short RealyMsg { get { return realyMsg; } set { realyMsg = value; } }
        [DisplayName("记录点"), Category("参数"), Browsable(true), ReadOnly(false)]
        public MapPos Born { get { return born; } set { born = value; } }
        [DisplayName("道具列表"), Category("道具"), Browsable(true), ReadOnly(false)]
        public List<int> GetItem { get { return getItem; } set { getItem = value; } }

        /// <summary>
        /// Builds a new document on each call and writes it to path, replacing any existing file.
        /// </summary>
        public override void Save(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);

            XmlElement xmlEventLast = doc.CreateElement("savePoint");
            root.AppendChild(xmlEventLast);
            // The scalar fields go through SaveFieldInfo with a new default instance for
            // comparison input. born and getItem are written by hand below.
            SaveFieldInfo(typeof(SANpcArgDataSavePoint), xmlEventLast, this, new SANpcArgDataSavePoint());
            {
                // born is written on every save, even at its defaults, so a file from this Save
                // has the map, x and y that Load requires.
                XmlElement set = doc.CreateElement("born");
                xmlEventLast.AppendChild(set);
                set.SetAttribute("map", born.mapID.ToString());
                set.SetAttribute("x", born.x.ToString());
                set.SetAttribute("y", born.y.ToString());
                XmlElement item = doc.CreateElement("getItem");
                xmlEventLast.AppendChild(item);
                for (int i = 0; i < getItem.Count; i++)
                {
                    // Item i becomes attribute iN. For example, [7, 9] gives i0=7 i1=9.
                    item.SetAttribute("i" + i.ToString(), getItem[i].ToString());
                }
            }

            doc.Save(path);
        }
        public override void Load(string path)
        {
            try
            {
                // Any exception in this block is passed to the caller unchanged by the bare throw.
                XmlDocument doc = new XmlDocument();
                doc.Load(path);

                // If the file lacks root/savePoint, root is null and the next calls throw, which
                // fails the load.
                XmlNode root = doc.SelectSingleNode("root/savePoint");
                Type type = typeof(SANpcArgDataSavePoint);
                LoadFieldInfo(type, root, this);
                {
                    // Without a born element, born keeps whatever MapPos the object already held.
                    XmlNode set = root.SelectSingleNode("born");
                    {
                        if (set != null)
                        {
                            // A born element missing any of map, x or y throws here and fails the
                            // load.
                            GameDefine.ParseInt(set.Attributes["map"].Value, out born.mapID);
                            GameDefine.ParseShort(set.Attributes["x"].Value, out born.x);
                            GameDefine.ParseShort(set.Attributes["y"].Value, out born.y);
                        }
                    }
                    XmlNode item = root.SelectSingleNode("getItem");
                    {
                        if (item != null)
                        {
                            // i0 to i31 are read back, and on up to the attribute count, so items
                            // saved past index 31 load too; a gap in the indexes is skipped, not
                            // stopped at.
                            for (int i = 0; i < Math.Max(32, item.Attributes.Count); i++)
                            {
                                if (item.Attributes["i" + i.ToString()] != null)
                                {
                                    int e = 0;
                                    GameDefine.ParseInt(item.Attributes["i" + i.ToString()].Value, out e);
                                    this.getItem.Add(e);
                                }
                            }
                        }
                    }
                }


            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
