/*
 * Persists the lucky-man NPC settings as an XML file whose root holds one luckyMan element. Scalar
 * fields go through the base class's SaveFieldInfo and LoadFieldInfo. The luckyMsg list has no
 * child element and is written straight onto luckyMan as luckyMsg0, luckyMsg1 and so on.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace SAModEditor
{
    public class SANpcArgDataLuckyMan : SANpcArgData
    {
        public short mainMsg = -1;
        public short noMoneyMsg = -1;
        /// <summary>
        /// stoneLV has no wrapping property, unlike mainMsg and noMoneyMsg.
        /// </summary>
        public short stoneLV = -1;
        public List<short> luckyMsg = new List<short>();

        [DisplayName("内容文本")]
        public short MainMsg
        {
            get => mainMsg;

            set => mainMsg = value;
        }

        [DisplayName("石币文本")]
        public short NoMoneyMsg
        {
            get => noMoneyMsg;

            set => noMoneyMsg = value;
        }

        [DisplayName("运气文本")]
        public List<short> LuckyMsg
        {
            get => luckyMsg;

            set => luckyMsg = value;
        }

        public override void Save(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);
            XmlElement elem = doc.CreateElement("luckyMan");
            root.AppendChild(elem);
            SaveFieldInfo(typeof(SANpcArgDataLuckyMan), elem, this, new SANpcArgDataLuckyMan());
            for (int i = 0; i < luckyMsg.Count; i++)
                elem.SetAttribute("luckyMsg" + i, luckyMsg[i].ToString());
            doc.Save(path);
        }

        public override void Load(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode n = doc.SelectSingleNode("root/luckyMan");
                System.Type type = typeof(SANpcArgDataLuckyMan);
                LoadFieldInfo(type, n, this);
                // luckyMsg0 to luckyMsg31 are read, and on up to the attribute count; gaps close
                // up on load.
                for (int i = 0; i < System.Math.Max(32, n.Attributes.Count); i++)
                    if (n.Attributes["luckyMsg" + i] != null)
                    {
                        short v = 0;
                        GameDefine.ParseShort(n.Attributes["luckyMsg" + i].Value, out v);
                        // Values are appended to luckyMsg without clearing it, so a second Load on
                        // the same object adds the entries again after the first ones.
                        luckyMsg.Add(v);
                    }
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
