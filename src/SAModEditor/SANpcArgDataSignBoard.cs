/*
 * Holds a signboard NPC's single text id and writes it to, or reads it from, a root/signboard XML
 * file. Both directions go entirely through the inherited SaveFieldInfo and LoadFieldInfo, with no
 * list data.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Reflection;

namespace SAModEditor
{
    public class SANpcArgDataSignboard : SANpcArgData
    {
        public short normalMainMsg = -1;
        /// <summary>
        /// The property wraps normalMainMsg, which starts at -1.
        /// </summary>
        [DisplayName("内容文本"), Category("文本ID"), Browsable(true), ReadOnly(false)]
        public short NormalMainMsg { get { return normalMainMsg; } set { normalMainMsg = value; } }

        /// <summary>
        /// Creates a fresh document on each call and writes it to path, replacing any existing
        /// file.
        /// </summary>
        public override void Save(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);

            XmlElement xmlEventLast = doc.CreateElement("signboard");
            root.AppendChild(xmlEventLast);
            SaveFieldInfo(typeof(SANpcArgDataSignboard), xmlEventLast, this, new SANpcArgDataSignboard());

            doc.Save(path);
        }

        public override void Load(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);

                // A missing signboard node makes LoadFieldInfo get null; any exception is thrown
                // on to the caller.
                XmlNode root = doc.SelectSingleNode("root/signboard");
                Type type = typeof(SANpcArgDataSignboard);
                LoadFieldInfo(type, root, this);

            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
