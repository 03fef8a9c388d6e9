/*
 * Describes an NPC's set of dialog windows and saves it to a root/windowMan XML file. The manager
 * holds the list of windows. Each window writes its short fields and msgN text ids as attributes
 * of a win element, and its choices as w children. Each choice carries a select id, a target
 * window and an end value. The manager hands each win element to the window's own Save or Load in
 * document order. Load appends to the lists, so it expects fresh objects.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using System.ComponentModel;

namespace SAModEditor
{
    #region 窗口内的选择项
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcArgDataWindowManSelect
    {
        /// <summary>
        /// All three values start at -1 and are stored in the select, gotoWin and end attributes of
        /// a w element.
        /// </summary>
        public short select = -1;        // 选择ID
        public short gotoWin = -1;       // 跳转窗口ID
        public short end = -1;           // 完成任务
        [DisplayName("选择"), Category("文字"), Description(""), Browsable(true), ReadOnly(false)]
        public short Select { get { return select; } set { select = value; } }
        [DisplayName("跳转"), Category("文字"), Description(""), Browsable(true), ReadOnly(false)]
        public short GotoWin { get { return gotoWin; } set { gotoWin = value; } }
        [DisplayName("结束"), Category("文字"), Description(""), Browsable(true), ReadOnly(false)]
        public short End { get { return end; }set{end = value;} }

        /// <summary>
        /// Shows select,gotoWin,end. For example, select 2 going to window 3 with end unset reads
        /// 2,3,-1.
        /// </summary>
        public override string ToString()
        {
            return select.ToString() + "," + gotoWin.ToString() + "," + end.ToString();
        }
    }
    #endregion

    #region 窗口内容
    /// <summary>
    /// msgNum starts at 1, while the other four shorts start at -1.
    /// </summary>
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcArgDataWindowManWin
    {
        // 窗口ID
        public short winNo = -1;
        // 窗口类型
        public short winType = -1;
        // ButtonList
        public short buttonType = -1;
        // 完成跳转窗口
        public short endWin = -1;
        // 文字数量
        public short msgNum = 1;
        // 文字
        public List<short> msg = new List<short>();
        // 选择ID
        public List<SANpcArgDataWindowManSelect> select = new List<SANpcArgDataWindowManSelect>();
        [DisplayName("窗口"), Category("窗口内容"), Description(""), Browsable(true), ReadOnly(false)]
        public short WinNo { get { return winNo; } set { winNo = value; } }
        [DisplayName("窗口类型"), Category("窗口内容"), Description(""), Browsable(true), ReadOnly(false)]
        public short WinType { get { return winType; } set { winType = value; } }
        /// <summary>
        /// ButtonType casts the stored short to SANpcWindowManButtonType and back. The XML keeps
        /// the plain number under the field name buttonType.
        /// </summary>
        [DisplayName("窗口类型"), Category("窗口内容"), Description(""), Browsable(true), ReadOnly(false)]
        public SANpcWindowManButtonType ButtonType { get { return (SANpcWindowManButtonType)buttonType; } set { buttonType = (short)value; } }
        [DisplayName("结束窗口"), Category("窗口内容"), Description(""), Browsable(true), ReadOnly(false)]
        public short EndWin { get { return endWin; } set { endWin = value; } }
        [DisplayName("文本数量"), Category("文本ID"), Description(""), Browsable(true), ReadOnly(false)]
        public short MsgNum { get { return msgNum; } set { msgNum = value; } }
        [DisplayName("文本数量"), Category("文本ID"), Description(""), Browsable(true), ReadOnly(false)]
        public List<short> Msg { get { return msg; } set { msg = value; } }
        [DisplayName("文本数量"), Category("选择"), Description(""), Browsable(true), ReadOnly(false)]
        public List<SANpcArgDataWindowManSelect> Select { get { return select; } set { select = value; } }      
        public override string ToString()
        {
            return winNo.ToString() + "," + winType.ToString() + "," + buttonType.ToString();
        }
        /// <summary>
        /// Reads the five short fields winNo, winType, buttonType, endWin and msgNum by reflection
        /// from attributes of the same names. A missing attribute keeps the field's initializer.
        /// </summary>
        public void Load(XmlNode node)
        {
            FieldInfo[] fields = typeof(SANpcArgDataWindowManWin).GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                if (fields[i].FieldType == typeof(short))
                {
                    short v = 0;
                    if (node.Attributes[fields[i].Name] != null)
                    {
                        GameDefine.ParseShort(node.Attributes[fields[i].Name].Value, out v);
                        fields[i].SetValue(this, v);
                    }
                }
            }
            // Message attributes msg0 to msg31, and on up to the attribute count; msgNum is read
            // as a plain field and is not checked against this count.
            for (int i = 0; i < Math.Max(32, node.Attributes.Count); i++)
            {
                // A win with five field attributes and 40 messages has 45 attributes, so i runs to
                // 44 and reaches msg39.
                if (node.Attributes["msg" + i.ToString()] != null)
                {
                    short v = 0;
                    GameDefine.ParseShort(node.Attributes["msg" + i.ToString()].Value, out v);
                    msg.Add(v);
                }
            }
            
            // Each w child must carry select, gotoWin and end. A missing one makes the attribute
            // lookup return null, and the Value read then throws.
            foreach (XmlNode n in node.SelectNodes("w"))
            {
                SANpcArgDataWindowManSelect w = new SANpcArgDataWindowManSelect();
                GameDefine.ParseShort(n.Attributes["select"].Value, out w.select);
                GameDefine.ParseShort(n.Attributes["gotoWin"].Value, out w.gotoWin);
                GameDefine.ParseShort(n.Attributes["end"].Value, out w.end);
                select.Add(w);
            }

        }
        /// <summary>
        /// Unlike the enemy-event Save, this writes every short field, -1 included, so for example
        /// winNo="-1" appears in the file.
        /// </summary>
        public void Save(XmlDocument doc, XmlElement xml)
        {
            FieldInfo[] fields = typeof(SANpcArgDataWindowManWin).GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                if (fields[i].FieldType == typeof(short))
                {
                    xml.SetAttribute(fields[i].Name, fields[i].GetValue(this).ToString());
                }
            }
            // Messages go out as msg0, msg1 and so on in list order, the names Load scans for.
            for (int i = 0; i < msg.Count; i++)
            {
                xml.SetAttribute("msg" + i.ToString(), msg[i].ToString());
            }

            // Choices become w children in list order, and Load rebuilds select in that same
            // order.
            for (int i = 0; i < select.Count; i++)
            {
                XmlElement w = doc.CreateElement("w");
                w.SetAttribute("select", select[i].select.ToString());
                w.SetAttribute("gotoWin", select[i].gotoWin.ToString());
                w.SetAttribute("end", select[i].end.ToString());
                xml.AppendChild(w);
            }

        }
    }
    #endregion

    #region 窗口管理
    public class SANpcArgDataWindowMan : SANpcArgData
    {
        public List<SANpcArgDataWindowManWin> win = new List<SANpcArgDataWindowManWin>();

        [DisplayName("窗体"), Category("窗体"), Browsable(true), ReadOnly(false)]
        public List<SANpcArgDataWindowManWin> Win { get { return win; } set { win = value; } }
        /// <summary>
        /// SaveFieldInfo handles the manager's own fields. Each window then writes itself, through
        /// SANpcArgDataWindowManWin.Save, into a new win element under windowMan.
        /// </summary>
        public override void Save(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);

            XmlElement xml = doc.CreateElement("windowMan");
            root.AppendChild(xml);
            SaveFieldInfo(typeof(SANpcArgDataWindowMan), xml, this, new SANpcArgDataWindowMan());
            for (int i = 0; i < win.Count; i++)
            {
                XmlElement xmlWin = doc.CreateElement("win");
                win[i].Save(doc, xmlWin);
                xml.AppendChild(xmlWin);
            }
            doc.Save(path);
        }
        public override void Load(string path)
        {
            try
            { 
                XmlDocument doc = new XmlDocument();
                doc.Load(path);

                // A file without root/windowMan leaves root null, and root.SelectNodes then
                // throws; the catch passes that exception on.
                XmlNode root = doc.SelectSingleNode("root/windowMan");
                Type type = typeof(SANpcArgDataWindowMan);
                LoadFieldInfo(type, root, this);
                // Windows are added in document order, so list index i matches the i-th win
                // element, not its winNo.
                foreach (XmlNode node in root.SelectNodes("win"))
                {
                    SANpcArgDataWindowManWin w = new SANpcArgDataWindowManWin();
                    w.Load(node);
                    win.Add(w);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
    #endregion

}
