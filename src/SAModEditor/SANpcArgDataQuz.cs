/*
 * Persists a quiz NPC's settings as a quiz element under root. getItem goes through the base
 * class's field helpers, and the warp list is written as mapN, xN and yN attributes on a warp
 * child. Load rebuilds the warp list from those attributes. When the warp child is absent, Load
 * returns early with only the scalar fields filled.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace SAModEditor
{
    public class SANpcArgDataQuz : SANpcArgData
    {
        public List<MapPos> warp = new List<MapPos>();
        /// <summary>
        /// getItem starts at -1, and the fresh instance handed to SaveFieldInfo carries that same
        /// -1.
        /// </summary>
        public int getItem = -1;

        [DisplayName("传送坐标")]
        public List<MapPos> Warp
        {
            get => warp;

            set => warp = value;
        }

        [DisplayName("获得道具")]
        public int GetItem
        {
            get => getItem;

            set => getItem = value;
        }

        public override void Save(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);
            XmlElement elem = doc.CreateElement("quiz");
            root.AppendChild(elem);
            SaveFieldInfo(typeof(SANpcArgDataQuz), elem, this, new SANpcArgDataQuz());
            // The warp child is written even when the list is empty, so a saved file always has
            // one. A list of two warps gives map0, x0, y0, map1, x1, y1.
            XmlElement w = doc.CreateElement("warp");
            elem.AppendChild(w);
            for (int i = 0; i < warp.Count; i++)
            {
                w.SetAttribute("map" + i, warp[i].mapID.ToString());
                w.SetAttribute("x" + i, warp[i].x.ToString());
                w.SetAttribute("y" + i, warp[i].y.ToString());
            }

            doc.Save(path);
        }

        public override void Load(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode n = doc.SelectSingleNode("root/quiz");
                System.Type type = typeof(SANpcArgDataQuz);
                LoadFieldInfo(type, n, this);
                XmlNode wNode = n.SelectSingleNode("warp");
                if (wNode == null)
                    return;
                // A new MapPos is made for each of the 32 slots, or more when the element has more
                // attributes, but only the slots whose mapN exists are kept.
                for (int i = 0; i < System.Math.Max(32, wNode.Attributes.Count); i++)
                {
                    MapPos pos = new MapPos();
                    if (wNode.Attributes["map" + i] == null)
                        continue;
                    GameDefine.ParseInt(wNode.Attributes["map" + i].Value, out pos.mapID);
                    // An entry with mapN but no xN or yN throws here, since the Value of a missing
                    // attribute is read without a check, and the rethrow passes the error to the
                    // caller.
                    GameDefine.ParseShort(wNode.Attributes["x" + i].Value, out pos.x);
                    GameDefine.ParseShort(wNode.Attributes["y" + i].Value, out pos.y);
                    warp.Add(pos);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
