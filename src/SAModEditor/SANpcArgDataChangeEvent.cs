/*
 * Persists the change-event NPC settings as an XML file whose root element holds one changeEvent
 * element. Save passes the scalar fields to the base class's SaveFieldInfo. It then appends one
 * event child per entry of event1, and each entry fills that child through its own Save. Load runs
 * the same steps in reverse: LoadFieldInfo reads the scalar fields, and each event child becomes
 * one SANpcArgDataChangeEventEvent.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace SAModEditor
{
    public class SANpcArgDataChangeEvent : SANpcArgData
    {
        public short normalMainMsg = -1;
        public List<SANpcArgDataChangeEventEvent> event1 = new List<SANpcArgDataChangeEventEvent>();

        [DisplayName("内容文本")]
        public short NormalMainMsg
        {
            get => normalMainMsg;

            set => normalMainMsg = value;
        }

        [DisplayName("任务")]
        public List<SANpcArgDataChangeEventEvent> Event1
        {
            get => event1;

            set => event1 = value;
        }

        public override void Save(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);
            XmlElement elem = doc.CreateElement("changeEvent");
            root.AppendChild(elem);
            // A freshly constructed instance is passed in beside this one, still holding the field
            // initializers such as -1 for normalMainMsg.
            SaveFieldInfo(typeof(SANpcArgDataChangeEvent), elem, this, new SANpcArgDataChangeEvent());
            for (int i = 0; i < event1.Count; i++)
            {
                // Events are written as sibling event elements in list order, and Load rebuilds
                // them in that same order.
                XmlElement e = doc.CreateElement("event");
                event1[i].Save(doc, e);
                elem.AppendChild(e);
            }

            doc.Save(path);
        }

        /// <summary>
        /// Any failure, such as a missing file, bad XML or a missing changeEvent node, is thrown on
        /// to the caller.
        /// </summary>
        public override void Load(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode n = doc.SelectSingleNode("root/changeEvent");
                System.Type type = typeof(SANpcArgDataChangeEvent);
                LoadFieldInfo(type, n, this);
                XmlNodeList xmlNodeList = n.SelectNodes("event");
                if (xmlNodeList != null)
                    foreach (XmlNode node in xmlNodeList)
                    {
                        SANpcArgDataChangeEventEvent e = new SANpcArgDataChangeEventEvent();
                        e.Load(node);
                        // Entries are appended without clearing event1 first, so loading into an
                        // object that already holds events keeps the old ones ahead of the new.
                        event1.Add(e);
                    }
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
