/*
 * Holds the battle settings for an enemy NPC and writes them to, or reads them from, an XML file.
 * Save builds root/enemy and lets the base SaveFieldInfo write the plain fields. It then adds the
 * warp target and the askBattleMsg entries as attributes, stores the enemy, enemyPet and replace
 * lists as numbered attributes on child elements, and writes one event child per entry of event1.
 * Load walks the same layout in the same order, uses LoadFieldInfo for the plain fields, and
 * appends list entries to whatever the lists already hold. The public properties expose only some
 * of the fields to an editor grid.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel;

namespace SAModEditor
{
    /// <summary>
    /// Every scalar field starts at -1 and every list starts empty, and Save hands SaveFieldInfo a
    /// freshly built instance that carries exactly these defaults.
    /// </summary>
    public class SANpcArgDataEnemy : SANpcArgData
    {
        /// <summary>
        /// 0x178：必须是宠物召唤
        /// 0x158：大梦主专用，手里拿有道具才可进入战斗，与道具ID有关②(可能是不输入密码)
        /// 0x100：大梦主专用，手里拿有道具才可进入战斗，与道具ID有关①(可能是提示修习道具)
        /// 0x88：瑞氏梦眼关卡专用，吃掉了梦果后，被该键值设定的人物必须先赢，在此之前不能进入战斗
        /// 0x80：瑞氏梦眼关卡专用，吃掉了梦果前，被该键值设定的人物必须先赢，在此之前不能进入战斗
        /// 0xF8：特殊用途，必须任务完成10才能触发。。。只知道这个是魔法使贝拉的NPCID
        /// </summary>
        public short heroBattleField = -1;

        /// <summary>
        /// NPC属性
        /// 0x40：开放的宠物房间专用，ANP_BATTLE_WIN有效、ANP_BATTLE_LOSE无效
        /// 0x38：开放的宠物房间专用，宠物联合战斗，战斗结束自动隐藏
        /// 0x30：开放的宠物房间专用，只允许宠揩瑙鞯，战斗结束自动隐藏
        /// 0x2：开放的宠物房间专用，可战斗无数次
        /// 0x1：开放的宠物房间专用，只允许进入战斗一次，如果用BattleMode设为战斗才可进入
        /// 0x0：开放的宠物房间专用，只允许宠揩瑙鞯
        /// </summary>
        public short type = -1;

        /// <summary>
        /// 敌方死亡之后的动作
        /// 0x0：敌方死亡之后会隐藏掉
        /// 0x1：敌方死亡之后会留一个尸骨
        /// 0x2：敌方死亡之后会保持死亡之前的动作，冰冻住
        /// </summary>
        public short dieAction = -1;

        /// <summary>
        /// 实际不能复用
        /// 接对话就开战，战斗之后NPC会立即隐藏
        /// </summary>
        public short oneBattle = -1;

        public short steal = -1;

        /// <summary>
        /// 坐骑战
        /// </summary>
        public short skType = -1;

        /// <summary>
        /// 对战道馆的 NPCID 必须填这里
        /// </summary>
        public short gym = -1;

        /// <summary>
        /// 可在FamilyPK、FamilyWarpMan文件设定敌方不使用文本
        /// </summary>
        public short startMsg = -1;

        public short endMsg = -1;

        public short deniedMsg = -1;

        /// <summary>
        /// 正在与别人战斗时的文本
        /// </summary>
        public short alreadyMsg = -1;

        /// <summary>
        /// Each entry is saved as a numbered attribute, askBattleMsg0, askBattleMsg1 and so on.
        /// Load reads them all back.
        /// </summary>
        public List<short> askBattleMsg = new List<short>();

        /// <summary>
        /// 参照 战斗结束的触发剧情动作
        /// </summary>
        public int eventEnd = -1;

        /// <summary>
        /// 第一次触发剧情的动作 ID
        /// 以下是为 ANP_TYPE_ETC_ENEMY 使用
        /// </summary>
        public int eventNow = -1;

        public int item = -1;

        /// <summary>
        /// 挑战的次数会记录在宠物身上，但这个记录会在重启之后清空
        /// 但重启地图不会。地图重新进入的时候会缓存。
        /// -2：可无限战斗
        /// -1：战斗一次之后隐藏
        /// 其他：战斗次数 -1
        /// </summary>
        public int time = -1;

        /// <summary>
        /// The warp target is not left to SaveFieldInfo alone. Save writes it as the three
        /// attributes warpMap, warpX and warpY on the enemy element, and Load reads each one only
        /// when it is present.
        /// </summary>
        public MapPos warp = new MapPos();

        /// <summary>
        /// 战斗用的敌人队伍
        /// </summary>
        public List<int> enemies = new List<int>();

        /// <summary>
        /// 战斗用的敌方宠物队伍
        /// </summary>
        public List<int> enemiesPet = new List<int>();

        /// <summary>
        /// 战斗了之后再来的时候消失的 NPC
        /// 有 SetBattleNpcHide, MAP_ENEMY_ANP
        /// MAP_ENEMY_ANP是瞬间消失并且不重置的。
        /// SetBattleNpcHide 玩家在此地图待够10秒、下线或死亡之后会重置
        /// </summary>
        public List<MapPos> replace = new List<MapPos>();

        /// <summary>
        /// Each entry is saved as its own event child element. On load, each is rebuilt as a fresh
        /// SANpcArgDataEnemyEvent in document order.
        /// </summary>
        public List<SANpcArgDataEnemyEvent> event1 = new List<SANpcArgDataEnemyEvent>();

        /// <summary>
        /// These properties read and write the backing fields directly, with no checks. Fields
        /// without a property, such as heroBattleField, type, eventEnd, time or replace, are set
        /// only from code or from the XML.
        /// </summary>
        [DisplayName("开始文本")]
        public short StartMsg
        {
            get { return startMsg; }
            set { startMsg = value; }
        }

        [DisplayName("结束文本")]
        public short EndMsg
        {
            get { return endMsg; }
            set { endMsg = value; }
        }

        [DisplayName("拒绝文本")]
        public short EeniedMsg
        {
            get { return deniedMsg; }
            set { deniedMsg = value; }
        }

        [DisplayName("繁忙文本")]
        public short AlreadyMsg
        {
            get { return alreadyMsg; }
            set { alreadyMsg = value; }
        }

        [DisplayName("战斗文本")]
        public List<short> AskBattleMsg
        {
            get { return askBattleMsg; }
            set { askBattleMsg = value; }
        }

        [DisplayName("道具ID")]
        public int Item
        {
            get { return item; }
            set { item = value; }
        }

        [DisplayName("传送坐标")]
        public MapPos Warp
        {
            get { return warp; }
            set { warp = value; }
        }

        [DisplayName("怪物列表")]
        public List<int> Enemies
        {
            get { return enemies; }
            set { enemies = value; }
        }

        [DisplayName("怪物宠物列表")]
        public List<int> EnemiesPet
        {
            get { return enemiesPet; }
            set { enemiesPet = value; }
        }

        [DisplayName("任务")]
        public List<SANpcArgDataEnemyEvent> Event1
        {
            get { return event1; }
            set { event1 = value; }
        }

        /// <summary>
        /// Builds the whole document in memory and then writes it with XmlDocument.Save, which
        /// replaces any file already at path. The layout is root, then enemy, which holds the plain
        /// fields plus the warp and askBattleMsg attributes, then the enemy, enemyPet and replace
        /// children, then the event children.
        /// </summary>
        public override void Save(string path)
        {
            XmlDocument xml = new XmlDocument();
            XmlElement r = xml.CreateElement("root");
            xml.AppendChild(r);
            XmlElement e = xml.CreateElement("enemy");
            r.AppendChild(e);
            // The fourth argument is a new SANpcArgDataEnemy, so SaveFieldInfo sees the default
            // values alongside this object's values.
            SaveFieldInfo(typeof(SANpcArgDataEnemy), e, this, new SANpcArgDataEnemy());
            e.SetAttribute("warpMap", warp.mapID.ToString());
            e.SetAttribute("warpX", warp.x.ToString());
            e.SetAttribute("warpY", warp.y.ToString());
            // Indices start at 0 and run without gaps, so Load's probe loop finds every entry.
            // Example: a list holding 5 and 7 gives askBattleMsg0="5" and askBattleMsg1="7".
            for(int i = 0; i < askBattleMsg.Count; i++)
            {
                e.SetAttribute("askBattleMsg" + i.ToString(), askBattleMsg[i].ToString());
            }
            // This child is also named enemy. Load finds it with a path relative to root/enemy, so
            // it is looked up under the parent and not mistaken for it.
            XmlElement e2 = xml.CreateElement("enemy");
            e.AppendChild(e2);
            // The child elements are created even when their list is empty. Load then finds no e
            // attributes on them and adds nothing.
            for (int i = 0; i < enemies.Count; i++)
            {
                e2.SetAttribute("e" + i.ToString(), enemies[i].ToString());
            }
            XmlElement e3 = xml.CreateElement("enemyPet");
            e.AppendChild(e3);
            for (int i = 0; i < enemiesPet.Count; i++)
            {
                e3.SetAttribute("e" + i.ToString(), enemiesPet[i].ToString());
            }
            XmlElement e4 = xml.CreateElement("replace");
            e.AppendChild(e4);
            // Each position becomes three attributes that share one index, so entry 0 is written
            // as map0, x0 and y0.
            for (int i = 0; i < replace.Count; i++)
            {
                e4.SetAttribute("map" + i.ToString(), replace[i].mapID.ToString());
                e4.SetAttribute("x" + i.ToString(), replace[i].x.ToString());
                e4.SetAttribute("y" + i.ToString(), replace[i].y.ToString());
            }
            for (int i = 0; i < event1.Count; i++)
            {
                // The entry's own Save fills the event element before it is attached. The order of
                // event1 becomes the document order that Load reads back.
                XmlElement ei = xml.CreateElement("event");
                event1[i].Save(xml, ei);
                e.AppendChild(ei);
            }
            xml.Save(path);
        }
        /// <summary>
        /// Any exception, such as a missing file, bad XML or a missing root/enemy node, is thrown
        /// on to the caller.
        /// </summary>
        public override void Load(string path)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(path);
                XmlNode node = xml.SelectSingleNode("root/enemy");
                Type t = typeof(SANpcArgDataEnemy);
                // LoadFieldInfo runs first, so wherever the warp attributes exist, the reads below
                // overwrite any warp value it may have set.
                LoadFieldInfo(t, node, this);
                // Each warp component is read on its own. A file with only warpX changes x and
                // leaves mapID and y as they were.
                if (node.Attributes["warpMap"] != null)
                {
                    GameDefine.ParseInt(node.Attributes["warpMap"].Value, out warp.mapID);
                }
                if (node.Attributes["warpX"] != null)
                {
                    GameDefine.ParseShort(node.Attributes["warpX"].Value, out warp.x);
                }
                if (node.Attributes["warpY"] != null)
                {
                    GameDefine.ParseShort(node.Attributes["warpY"].Value, out warp.y);
                }
                // Indices are probed one by one from 0 to 31, and past them up to the attribute
                // count, and gaps are skipped, not stopped at. Because entries are added to the
                // existing list, loading twice into the same object duplicates them.
                for (int i = 0; i < Math.Max(32, node.Attributes.Count); i++)
                {
                    if (node.Attributes["askBattleMsg" + i.ToString()] != null)
                    {
                        short num = 0;
                        GameDefine.ParseShort(node.Attributes["askBattleMsg" + i.ToString()].Value, out num);
                        askBattleMsg.Add(num);
                    }
                }
                // A missing enemy child is accepted and leaves the enemies list unchanged.
                XmlNode e = node.SelectSingleNode("enemy");
                if (e != null)
                {
                    // The same bound applies here, so every e that was saved is read back.
                    for (int i = 0; i < Math.Max(32, e.Attributes.Count); i++)
                    {
                        if (e.Attributes["e" + i.ToString()] != null)
                        {
                            int ei = 0;
                            GameDefine.ParseInt(e.Attributes["e" + i.ToString()].Value, out ei);
                            enemies.Add(ei);
                        }
                    }
                }
                // Example: a saved enemyPet element with e0 and e1 has two attributes, so the
                // bound is Math.Max(32, 2) = 32 and both are found among the probes e0 to e31.
                XmlNode e2 = node.SelectSingleNode("enemyPet");
                if (e2 != null)
                {
                    for (int i = 0; i < Math.Max(32, e2.Attributes.Count); i++)
                    {
                        if (e2.Attributes["e" + i.ToString()] != null)
                        {
                            int ei = 0;
                            GameDefine.ParseInt(e2.Attributes["e" + i.ToString()].Value, out ei);
                            enemiesPet.Add(ei);
                        }
                    }
                }
                // A missing replace child is accepted and leaves the replace list unchanged.
                XmlNode e3 = node.SelectSingleNode("replace");
                if (e3 != null)
                {
                    for (int i = 0; i < Math.Max(32, e3.Attributes.Count); i++)
                    {
                        // Only the map{i} attribute is checked. If x{i} or y{i} is missing, the
                        // Value access throws and the load fails.
                        if (e3.Attributes["map" + i.ToString()] != null)
                        {
                            // A new MapPos is built for each index, so list entries never share
                            // one position object.
                            MapPos mp = new MapPos();
                            GameDefine.ParseInt(e3.Attributes["map" + i.ToString()].Value, out mp.mapID);
                            GameDefine.ParseShort(e3.Attributes["x" + i.ToString()].Value, out mp.x);
                            GameDefine.ParseShort(e3.Attributes["y" + i.ToString()].Value, out mp.y);
                            replace.Add(mp);
                        }
                    }
                }
                // Every direct event child of root/enemy becomes one entry, in document order.
                // Each entry loads from its own element through Load(XmlNode).
                foreach (XmlNode mi in node.SelectNodes("event"))
                {
                    SANpcArgDataEnemyEvent ei = new SANpcArgDataEnemyEvent();
                    ei.Load(mi);
                    event1.Add(ei);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
