/*
 * Defines an item shop's NPC argument data (text ids, rates, item and limit lists, and cost lists)
 * plus two small range types. Save builds a root/itemShop document, lets the inherited
 * SaveFieldInfo write the scalar fields, then writes each list as numbered attributes on its own
 * child element. Load reads the same layout, first through LoadFieldInfo and then list by list.
 * Plain ids use iN or cN attributes and ranges use iMinN and iMaxN, so itemList and limitNo each
 * carry a plain list and a range list side by side. Load appends to the lists, so it expects a
 * freshly built object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.ComponentModel;

namespace SAModEditor
{
    #region 商品
    /// <summary>
    /// A min/max pair with an extra id list and no properties. Neither Save nor Load in this file
    /// reads or writes it.
    /// </summary>
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcArgDataShopItem
    {
        public int itemMin = -1;
        public int itemMax = -1;
        public List<int> items = new List<int>();

        /// <summary>
        /// Gives min,max, so a new instance shows -1,-1 and a pair of 100 and 120 shows 100,120.
        /// </summary>
        public override string ToString()
        {
            return itemMin.ToString() + "," + itemMax.ToString();
        }
    }
    /// <summary>
    /// One id pair held in itemMin and itemMax. Save writes it as iMinN and iMaxN on the list's
    /// element, and Load rebuilds it from that same pair.
    /// </summary>
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcArgDataShopItemMM
    {
        public int itemMin = -1;
        public int itemMax = -1;
        [DisplayName("最小"), Category("道具"), Description("道具ID区间"), Browsable(true), ReadOnly(false)]
        public int ItemMin { get { return itemMin; } set { itemMin = value; } }
        [DisplayName("最大"), Category("道具"), Description("道具ID区间"), Browsable(true), ReadOnly(false)]
        public int ItemMax { get { return itemMax; } set { itemMax = value; } }

        public override string ToString()
        {
            return itemMin.ToString() + "," + itemMax.ToString();
        }
    }
    #endregion

    /// <summary>
    /// The text ids start at -1, while the three float rates start at 0. hintMsg, exrealyMsg,
    /// limitType and the rates have no wrapping property with display attributes.
    /// </summary>
    public class SANpcArgDataItemShop : SANpcArgData
    {
        // 购买 文本
        public short buyMsg = -1;
        // 贩卖文本 
        public short sellMsg = -1;
        // 文本
        public short mainMsg = -1;
        // 贩卖文本
        public short sellMain = -1;
        // 其他文本
        public short otherMsg = -1;
        // 提示文本
        public short hintMsg = -1;
        // 只贩卖文本
        public short sellOnlyMsg = -1;
        // 内信头文本
        public short stoneMsg = -1;
        // 内信结束文本
        public short realyMsg = -1;
        // 购买时文本
        public short buyMain = -1;
        // 你想？文本
        public short whatMsg = -1;
        // 等级不足
        public short levelMsg = -1;
        // 道具已满
        public short itemFullMsg = -1;
        // 交换
        public short exrealyMsg = -1;

        // 沿用声望类型
        public short limitType = -1;
        // 商品 价格倍率
        public float sellRate;
        // 商品 买入倍率
        public float buyRate;
        // 商品特殊倍率
        public float specialRate;

        // 道具列表
        public List<int> item = new List<int>();
        // 沿用声望
        public List<int> limit = new List<int>();

        // 道具列表
        public List<SANpcArgDataShopItemMM> itemMM = new List<SANpcArgDataShopItemMM>();
        // 沿用声望
        public List<SANpcArgDataShopItemMM> limitMM = new List<SANpcArgDataShopItemMM>();

        // 声望消耗
        public List<int> costFame = new List<int>();
        // 声望消耗
        public List<int> costPoint = new List<int>();

        // 兑换消耗
        public List<int> changeItemCost = new List<int>();

        [DisplayName("购买文本"), Category("文本ID"), Description("内信头第1次的文本"), Browsable(true), ReadOnly(false)]
        public short BuyMsg { get { return buyMsg; } set { buyMsg = value; } }
        [DisplayName("贩卖文本"), Category("文本ID"), Description("内信头第2次的文本"), Browsable(true), ReadOnly(false)]
        public short SellMsg { get { return sellMsg; } set { sellMsg = value; } }
        [DisplayName("内容文本"), Category("文本ID"), Description("内信头文本"), Browsable(true), ReadOnly(false)]
        public short MainMsg { get { return mainMsg; } set { mainMsg = value; } }
        /// <summary>
        /// BuyMainMsg and SellMainMsg wrap the fields buyMain and sellMain, so for these two the
        /// property name and field name differ.
        /// </summary>
        [DisplayName("购买内容文本"), Category("文本ID"), Description("内信头文本"), Browsable(true), ReadOnly(false)]
        public short BuyMainMsg { get { return buyMain; } set { buyMain = value; } }
        [DisplayName("贩卖内容文本"), Category("文本ID"), Description("内信头文本"), Browsable(true), ReadOnly(false)]
        public short SellMainMsg { get { return sellMain; } set { sellMain = value; } }
        [DisplayName("其他文本"), Category("文本ID"), Description("其他处理中"), Browsable(true), ReadOnly(false)]
        public short OtherMsg { get { return otherMsg; } set { otherMsg = value; } }
        [DisplayName("只贩卖文本"), Category("文本ID"), Description("没有可以买的商品时的文本"), Browsable(true), ReadOnly(false)]
        public short SellOnlyMsg { get { return sellOnlyMsg; } set { sellOnlyMsg = value; } }
        [DisplayName("石币文本"), Category("文本ID"), Description("贩卖确认时文本"), Browsable(true), ReadOnly(false)]
        public short StoneMsg { get { return stoneMsg; } set { stoneMsg = value; } }
        [DisplayName("准备文本"), Category("文本ID"), Description(""), Browsable(true), ReadOnly(false)]
        public short RealyMsg { get { return realyMsg; } set { realyMsg = value; } }
        [DisplayName("询问文本"), Category("文本ID"), Description(""), Browsable(true), ReadOnly(false)]
        public short WhatMsg { get { return whatMsg; } set { whatMsg = value; } }
        [DisplayName("等级文本"), Category("文本ID"), Description(""), Browsable(true), ReadOnly(false)]
        public short LevelMsg { get { return levelMsg; } set { levelMsg = value; } }
        [DisplayName("道具已满文本"), Category("文本ID"), Description(""), Browsable(true), ReadOnly(false)]
        public short ItemFullMsg { get { return itemFullMsg; } set { itemFullMsg = value; } }
        /// <summary>
        /// Item and ItemMM share a display name and category, as do Limit and LimitMM. Save stores
        /// each such pair on a single element.
        /// </summary>
        [DisplayName("道具列表"), Category("道具"), Description("道具ID区间"), Browsable(true), ReadOnly(false)]
        public List<int> Item { get { return item; } set { item = value; } }
        [DisplayName("道具列表"), Category("道具"), Description("道具ID区间"), Browsable(true), ReadOnly(false)]
        public List<SANpcArgDataShopItemMM> ItemMM { get { return itemMM; } set { itemMM= value; } }
        [DisplayName("限制列表"), Category("限制"), Description(""), Browsable(true), ReadOnly(false)]
        public List<int> Limit { get { return limit; } set { limit = value; } }
        [DisplayName("限制列表"), Category("限制"), Description(""), Browsable(true), ReadOnly(false)]
        public List<SANpcArgDataShopItemMM> LimitMM { get { return limitMM; } set { limitMM = value; } }
        [DisplayName("声望消耗"), Category("声望"), Description(""), Browsable(true), ReadOnly(false)]
        public List<int> CostFame { get { return costFame; } set { costFame = value; } }
        [DisplayName("声望消耗"), Category("声望"), Description(""), Browsable(true), ReadOnly(false)]
        public List<int> CostPoint { get { return costPoint; } set { costPoint = value; } }
        [DisplayName("兑换消耗"), Category("兑换"), Description(""), Browsable(true), ReadOnly(false)]
        public List<int> ChangeItemCost { get { return changeItemCost; } set { changeItemCost = value; } }

        /// <summary>
        /// Builds a new document on each call and writes it to path, replacing any existing file
        /// there.
        /// </summary>
        public override void Save(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);

            // The element name itemShop is the one Load selects through root/itemShop.
            XmlElement xmlEventLast = doc.CreateElement("itemShop");
            root.AppendChild(xmlEventLast);
            // SaveFieldInfo is given the type, the target element, this object and a new default
            // SANpcArgDataItemShop. The lists are not left to it; they are written below.
            SaveFieldInfo(typeof(SANpcArgDataItemShop), xmlEventLast, this, new SANpcArgDataItemShop());
            {
                // itemList carries both item and itemMM. Items [10, 11] plus one pair 100 and 120
                // give i0=10 i1=11 iMin0=100 iMax0=120. The different prefixes keep the two lists
                // from colliding at the same index.
                XmlElement item = doc.CreateElement("itemList");
                xmlEventLast.AppendChild(item);
                for (int i = 0; i < this.item.Count; i++)
                {
                    item.SetAttribute("i" + i.ToString(), this.item[i].ToString());
                }
                for (int i = 0; i < itemMM.Count; i++)
                {
                    item.SetAttribute("iMin" + i.ToString(), itemMM[i].itemMin.ToString());
                    item.SetAttribute("iMax" + i.ToString(), itemMM[i].itemMax.ToString());
                }
                // limitNo mirrors itemList for limit and limitMM, using the same iN and
                // iMinN/iMaxN names.
                XmlElement limitNo = doc.CreateElement("limitNo");
                xmlEventLast.AppendChild(limitNo);
                for (int i = 0; i < this.limit.Count; i++)
                {
                    limitNo.SetAttribute("i" + i.ToString(), this.limit[i].ToString());
                }
                for (int i = 0; i < limitMM.Count; i++)
                {
                    limitNo.SetAttribute("iMin" + i.ToString(), limitMM[i].itemMin.ToString());
                    limitNo.SetAttribute("iMax" + i.ToString(), limitMM[i].itemMax.ToString());
                }
                // The three cost lists use cN names, each list on its own element. For example,
                // costFame [5, 8] gives c0=5 c1=8.
                XmlElement costFame = doc.CreateElement("costFame");
                xmlEventLast.AppendChild(costFame);
                for (int i = 0; i < this.costFame.Count; i++)
                {
                    costFame.SetAttribute("c" + i.ToString(), this.costFame[i].ToString());
                }
                XmlElement costPoint = doc.CreateElement("costPoint");
                xmlEventLast.AppendChild(costPoint);
                for (int i = 0; i < this.costPoint.Count; i++)
                {
                    costPoint.SetAttribute("c" + i.ToString(), this.costPoint[i].ToString());
                }
                XmlElement changeItemCost = doc.CreateElement("changeItemCost");
                xmlEventLast.AppendChild(changeItemCost);
                for (int i = 0; i < this.changeItemCost.Count; i++)
                {
                    changeItemCost.SetAttribute("c" + i.ToString(), this.changeItemCost[i].ToString());
                }
            }

            doc.Save(path);
        }
        /// <summary>
        /// Fills this object from path. Any exception, from a missing file to malformed XML,
        /// reaches the caller through the bare rethrow with its original stack trace.
        /// </summary>
        public override void Load(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);

                // If the file lacks root/itemShop, root is null and the root.SelectSingleNode call
                // below throws, which ends the load.
                XmlNode root = doc.SelectSingleNode("root/itemShop");
                Type type = typeof(SANpcArgDataItemShop);
                LoadFieldInfo(type, root, this);
                {
                    // Each list element is optional; when it is absent, its list is left as it
                    // was.
                    XmlNode item = root.SelectSingleNode("itemList");
                    if (item != null)
                    {
                        // Indexes 0 to 31, and past them up to the attribute count, are scanned for
                        // both plain items and ranges, so nothing that Save writes is lost.
                        for (int i = 0; i < Math.Max(32, item.Attributes.Count); i++)
                        {
                            if (item.Attributes["i" + i.ToString()] != null)
                            {
                                int _item = 0;
                                GameDefine.ParseInt(item.Attributes["i" + i.ToString()].Value, out _item);
                                this.item.Add(_item);
                            }
                            // The pair check runs in the same iteration as the plain check, so one
                            // index can yield both an item and a pair. An iMinN without its iMaxN
                            // throws when Value is read.
                            if (item.Attributes["iMin" + i.ToString()] != null)
                            {
                                SANpcArgDataShopItemMM _items = new SANpcArgDataShopItemMM();
                                GameDefine.ParseInt(item.Attributes["iMin" + i.ToString()].Value, out _items.itemMin);
                                GameDefine.ParseInt(item.Attributes["iMax" + i.ToString()].Value, out _items.itemMax);
                                this.itemMM.Add(_items);
                            }
                        }
                    }
                    XmlNode limitNo = root.SelectSingleNode("limitNo");
                    if (limitNo != null)
                    {
                        // With 10 limits and 30 pairs the element has 70 attributes, so i runs to
                        // 69 and reaches iMin29.
                        for (int i = 0; i < Math.Max(32, limitNo.Attributes.Count); i++)
                        {
                            if (limitNo.Attributes["i" + i.ToString()] != null)
                            {
                                int _item = 0;
                                GameDefine.ParseInt(limitNo.Attributes["i" + i.ToString()].Value, out _item);
                                this.limit.Add(_item);
                            }
                            if (limitNo.Attributes["iMin" + i.ToString()] != null)
                            {
                                SANpcArgDataShopItemMM _items = new SANpcArgDataShopItemMM();
                                GameDefine.ParseInt(limitNo.Attributes["iMin" + i.ToString()].Value, out _items.itemMin);
                                GameDefine.ParseInt(limitNo.Attributes["iMax" + i.ToString()].Value, out _items.itemMax);
                                this.limitMM.Add(_items);
                            }
                        }
                    }
                    // Cost lists use cN attributes, read with the same bound as the others.
                    XmlNode costFame = root.SelectSingleNode("costFame");
                    if (costFame != null)
                    {
                        for (int i = 0; i < Math.Max(32, costFame.Attributes.Count); i++)
                        {
                            if (costFame.Attributes["c" + i.ToString()] != null)
                            {
                                int costValue = 0;
                                GameDefine.ParseInt(costFame.Attributes["c" + i.ToString()].Value, out costValue);
                                this.costFame.Add(costValue);
                            }
                        }
                    }
                    // costPoint is read the same way as costFame, into its own list.
                    XmlNode costPoint = root.SelectSingleNode("costPoint");
                    if (costPoint != null)
                    {
                        for (int i = 0; i < Math.Max(32, costPoint.Attributes.Count); i++)
                        {
                            if (costPoint.Attributes["c" + i.ToString()] != null)
                            {
                                int costValue = 0;
                                GameDefine.ParseInt(costPoint.Attributes["c" + i.ToString()].Value, out costValue);
                                this.costPoint.Add(costValue);
                            }
                        }
                    }
                    // changeItemCost follows the same cN reading, and it is the last list filled
                    // before the method returns.
                    XmlNode changeItemCost = root.SelectSingleNode("changeItemCost");
                    if (changeItemCost != null)
                    {
                        for (int i = 0; i < Math.Max(32, changeItemCost.Attributes.Count); i++)
                        {
                            if (changeItemCost.Attributes["c" + i.ToString()] != null)
                            {
                                int costValue = 0;
                                GameDefine.ParseInt(changeItemCost.Attributes["c" + i.ToString()].Value, out costValue);
                                this.changeItemCost.Add(costValue);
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
