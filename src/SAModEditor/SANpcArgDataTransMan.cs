/*
 * Persists a trans-man NPC as a transMan element under root that holds two message IDs and a list
 * of options, each saved as a trans child. Each option, SANpcArgDataTransManTrans, handles its own
 * int and short fields by reflection. It writes its conditions as f elements under a free child
 * and its single warp target as map, x and y attributes on a warp child. SANpcArgDataTransMan
 * drives the file: it passes its own scalars to the base helpers and hands every trans element to
 * a fresh option object.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Xml;

namespace SAModEditor
{
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcArgDataTransManTrans
    {
        /// <summary>
        /// menuMsg defaults to -1 and delStone to 0. Save writes each only when it differs from
        /// that default, and Load leaves it there when the attribute is absent.
        /// </summary>
        public short menuMsg = -1;
        public int delStone;
        public List<SANpcFree> free = new List<SANpcFree>();
        /// <summary>
        /// Each option has one fixed MapPos as its warp target rather than a list.
        /// </summary>
        public MapPos warp = new MapPos();

        [DisplayName("内容文本")]
        public short MenuMsg
        {
            get => menuMsg;

            set => menuMsg = value;
        }

        [DisplayName("删除石币")]
        public int DelStone
        {
            get => delStone;

            set => delStone = value;
        }

        [DisplayName("条件")]
        public List<SANpcFree> Free
        {
            get => free;

            set => free = value;
        }

        /// <summary>
        /// Map, MapX and MapY read and write the warp field directly, so editing them changes the
        /// values Save writes to the warp child.
        /// </summary>
        [DisplayName("地图ID")]
        public int Map
        {
            get => warp.mapID;

            set => warp.mapID = value;
        }

        [DisplayName("东")]
        public short MapX
        {
            get => warp.x;

            set => warp.x = value;
        }

        [DisplayName("南")]
        public short MapY
        {
            get => warp.y;

            set => warp.y = value;
        }

        public override string ToString()
        {
            // An option with menuMsg 12 and delStone 300 shows as "12,300", and an unset menuMsg
            // shows as -1.
            return menuMsg + "," + delStone;
        }

        public void Load(XmlNode node)
        {
            // Only the public short menuMsg and int delStone match the two branches. free and warp
            // are handled by hand below.
            FieldInfo[] fs = typeof(SANpcArgDataTransManTrans).GetFields();
            for (int i = 0; i < fs.Length; i++)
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
                    short value = 0;
                    if (node.Attributes[fs[i].Name] != null)
                    {
                        GameDefine.ParseShort(node.Attributes[fs[i].Name].Value, out value);
                        fs[i].SetValue(this, value);
                    }
                }

            XmlNode cNode = node.SelectSingleNode("free");
            if (cNode != null)
                foreach (XmlNode n in cNode.SelectNodes("f"))
                {
                    SANpcFree f = new SANpcFree();
                    f.Load(n);
                    free.Add(f);
                }

            // A missing warp child leaves the target at its default. A warp child lacking map, x
            // or y throws, since their Value is read without a check.
            XmlNode wNode = node.SelectSingleNode("warp");
            if (wNode == null)
                return;
            GameDefine.ParseInt(wNode.Attributes["map"].Value, out warp.mapID);
            GameDefine.ParseShort(wNode.Attributes["x"].Value, out warp.x);
            GameDefine.ParseShort(wNode.Attributes["y"].Value, out warp.y);
        }

        public void Save(XmlDocument doc, XmlElement xml)
        {
            FieldInfo[] fs = typeof(SANpcArgDataTransManTrans).GetFields();
            for (int i = 0; i < fs.Length; i++)
                if (fs[i].FieldType == typeof(short))
                {
                    if ((short) fs[i].GetValue(this) != -1)
                        xml.SetAttribute(fs[i].Name, fs[i].GetValue(this).ToString());
                }
                else if (fs[i].FieldType == typeof(int) && (int) fs[i].GetValue(this) != 0)
                {
                    xml.SetAttribute(fs[i].Name, fs[i].GetValue(this).ToString());
                }

            XmlElement cNode = doc.CreateElement("free");
            xml.AppendChild(cNode);
            for (int i = 0; i < free.Count; i++)
            {
                XmlElement e = doc.CreateElement("f");
                free[i].Save(doc, e);
                cNode.AppendChild(e);
            }

            // The warp child and its three attributes are written even for a default target, so
            // Load's unchecked reads always find them in files saved here.
            XmlElement wNode = doc.CreateElement("warp");
            xml.AppendChild(wNode);
            wNode.SetAttribute("map", warp.mapID.ToString());
            wNode.SetAttribute("x", warp.x.ToString());
            wNode.SetAttribute("y", warp.y.ToString());
        }
    }

    public class SANpcArgDataTransMan : SANpcArgData
    {
        public short startMsg = -1;
        public short menuHeadMsg = -1;

        public List<SANpcArgDataTransManTrans> trans = new List<SANpcArgDataTransManTrans>();

        [DisplayName("开始文本")]
        public short StartMsg
        {
            get => startMsg;

            set => startMsg = value;
        }

        [DisplayName("内容文本")]
        public short MenuHeadMsg
        {
            get => menuHeadMsg;

            set => menuHeadMsg = value;
        }

        [DisplayName("转生")]
        public List<SANpcArgDataTransManTrans> Trans
        {
            get => trans;

            set => trans = value;
        }

        public override void Save(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);
            XmlElement elem = doc.CreateElement("transMan");
            root.AppendChild(elem);
            SaveFieldInfo(typeof(SANpcArgDataTransMan), elem, this, new SANpcArgDataTransMan());
            // Options are written in list order as sibling trans elements, and Load reads them
            // back in that order.
            for (int i = 0; i < trans.Count; i++)
            {
                XmlElement e = doc.CreateElement("trans");
                trans[i].Save(doc, e);
                elem.AppendChild(e);
            }

            doc.Save(path);
        }

        public override void Load(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode n = doc.SelectSingleNode("root/transMan");
                System.Type type = typeof(SANpcArgDataTransMan);
                LoadFieldInfo(type, n, this);
                // There is no null check here, unlike the change-event loader; any failure is
                // thrown on to the caller.
                XmlNodeList xmlNodeList = n.SelectNodes("trans");
                foreach (XmlNode node1 in xmlNodeList)
                {
                    SANpcArgDataTransManTrans t = new SANpcArgDataTransManTrans();
                    t.Load(node1);
                    // Options are appended without clearing trans, so loading into an object that
                    // already holds options keeps the earlier ones ahead of the new.
                    trans.Add(t);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
