/*
 * Persists the manor NPC's int fields on a manorsMan element under root, leaving every field to
 * the base class's SaveFieldInfo and LoadFieldInfo.
 */
using System.ComponentModel;
using System.Xml;

namespace SAModEditor
{
    public class SANpcArgDataManorsMan : SANpcArgData
    {
        /// <summary>
        /// Only manorID has a property. ID, loop, challengeWait and peaceWait are plain public
        /// fields with none.
        /// </summary>
        public int ID = -1;
        public int loop = -1;
        public int manorID = -1;
        public int challengeWait = -1;
        public int peaceWait = -1;

        [DisplayName("庄园")]
        public SAFamilyManorType ManorID
        {
            // The stored int is cast to the enum and back, so the property shows the manor type
            // while the field keeps the number.
            get => (SAFamilyManorType) manorID;

            set => manorID = (short) value;
        }

        public override void Save(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);
            XmlElement elem = doc.CreateElement("manorsMan");
            root.AppendChild(elem);
            SaveFieldInfo(typeof(SANpcArgDataManorsMan), elem, this, new SANpcArgDataManorsMan());
            doc.Save(path);
        }

        public override void Load(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode n = doc.SelectSingleNode("root/manorsMan");
                System.Type type = typeof(SANpcArgDataManorsMan);
                LoadFieldInfo(type, n, this);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
