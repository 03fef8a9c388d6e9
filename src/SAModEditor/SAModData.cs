/*
 * Keeps the data tables of one game mod in static lists and moves them between those lists and XML
 * files in the mod's Data\Config folder. LoadModInfo reads the mod's id, name, des and version
 * from the root of an info file, takes that file's folder as the mod path, and then loads the
 * localization dictionaries and nine tables. Each table load fills its list through LoadFieldInfo,
 * which copies XML attributes onto public fields of the same name by reflection; items also read a
 * numbered series of rec attributes by hand. Each table save rebuilds its whole file from the list
 * with a fixed attribute list, often leaving out attributes whose value equals a chosen default,
 * and runs only when that table's edited flag is set. Loads swallow their errors and leave a short
 * or empty list, while saves let errors reach the caller.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;

namespace SAModEditor
{
    public class SAModData
    {
        /// <summary>
        /// One flag per table, each gating the Save method of the same name: the table's Load and a
        /// successful Save set it to false, and Save returns at once while it is false. Nothing in
        /// this class sets a flag to true, so code that changes a list has to set the matching flag
        /// itself or the change never reaches disk.
        /// </summary>
        public static bool editedItem = false;
        public static bool editedItemCount = false;
        public static bool editedSkill = false;
        public static bool editedSkillCode = false;
        public static bool editedMagic = false;
        public static bool editedEnemyBase = false;
        public static bool editedEnemy = false;
        public static bool editedEnemyCount = false;
        public static bool editedGroup = false;

        /// <summary>
        /// Filled only by LoadModInfo from the info file's root attributes. Clear swaps in a fresh
        /// object rather than resetting this one, so a reference to the old object held elsewhere
        /// keeps the old values.
        /// </summary>
        public static SAModInfo modInfo = new SAModInfo();
        /// <summary>
        /// Folder of the mod, taken from the info file's location by LoadModInfo. Every table file
        /// path is this string plus a fixed "\Data\Config\..." tail joined by plain string
        /// concatenation; while it is still empty, the built path starts with a backslash and so
        /// resolves against the root of the current drive.
        /// </summary>
        public static string path = "";
        /// <summary>
        /// Each list holds one object per matching XML element, in document order, and the save
        /// methods write rows back in list order, so reordering a list reorders the file. This
        /// class clears and refills the lists in place, so a reference to one taken before a load
        /// still sees the new rows afterward.
        /// </summary>
        public static List<SAItem> itemList = new List<SAItem>();
        public static List<SAItemCount> itemCountList = new List<SAItemCount>();
        public static List<SASkill> skillList = new List<SASkill>();
        public static List<SASkillCode> skillCodeList = new List<SASkillCode>();
        public static List<SAMagic> magicList = new List<SAMagic>();
        public static List<SAEnemyBase> enemyBaseList = new List<SAEnemyBase>();
        public static List<SAEnemy> enemyList = new List<SAEnemy>();
        public static List<SAEnemyCount> enemyCountList = new List<SAEnemyCount>();
        public static List<SAGroup> groupList = new List<SAGroup>();

        /// <summary>
        /// Empties every table and resets modInfo, but leaves path and the nine edited flags as
        /// they are. A SaveAllData after Clear therefore still writes each table whose flag is set,
        /// and that file then gets a root element with no rows.
        /// </summary>
        public static void Clear()
        {
            modInfo = new SAModInfo();
            itemList.Clear();
            itemCountList.Clear();
            skillList.Clear();
            skillCodeList.Clear();
            magicList.Clear();
            enemyBaseList.Clear();
            enemyList.Clear();
            enemyCountList.Clear();
            groupList.Clear();
        }

        /// <summary>
        /// Reloads localization and then each table from the folder in path, discarding unsaved
        /// edits, since each load clears its list and its edited flag. LoadLocalization runs
        /// outside any try, so if it throws none of the table loads run; a table load that fails
        /// only leaves its own list short or empty, and the next load still runs.
        /// </summary>
        public static void LoadAllData()
        {
            LoadLocalization();
            LoadItemData();
            LoadItemCountData();
            LoadSkillData();
            LoadSkillCodeData();
            LoadMagicData();
            LoadEnemyBaseData();
            LoadEnemyData();
            LoadEnemyCountData();
            LoadGroupData();
        }

        /// <summary>
        /// Each save method returns at once unless its table was edited, so this call rewrites only
        /// the changed files. A write that fails throws, and its table stays marked as edited.
        /// </summary>
        public static void SaveAllData()
        {
            // Saves run in this fixed order; once one throws, the later ones are not attempted,
            // while files already written by the earlier ones stay written.
            SaveItemData();
            SaveItemCountData();
            SaveSkillData();
            SaveSkillCodeData();
            SaveMagicData();
            SaveEnemyBaseData();
            SaveEnemyData();
            SaveEnemyCountData();
            SaveGroupData();
        }

        /// <summary>
        /// Copies attributes of node onto the public fields of obj whose names match exactly, using
        /// the field list of type. Only int, short, float and string fields are handled; fields of
        /// any other type, such as lists, are passed over and must be filled by the caller. A field
        /// with no matching attribute keeps the value obj already holds, which is how defaults left
        /// out by the save methods come back. For example, an s element carrying only id and name
        /// sets just those two fields on a new SASkill, and every other field stays as the
        /// constructor left it.
        /// </summary>
        public static void LoadFieldInfo(Type type, XmlNode node, object obj)
        {
            // Type.GetFields with no arguments returns only public fields, so private fields and
            // properties are never filled from the XML.
            FieldInfo[] fields = type.GetFields();
            for (int i = 0; i < fields.Length; i++ )
            {
                // Matching is on the exact field type; nullable, enum, long or double fields fall
                // through every branch and are left untouched.
                if (fields[i].FieldType == typeof(int))
                {
                    int num1 = 0;
                    // Attribute lookup by name is case-sensitive, so an attribute whose spelling
                    // differs in case from its field is not read.
                    if (node.Attributes[fields[i].Name] != null)
                    {
                        // The field is set to whatever value ParseInt leaves in num1. If ParseInt
                        // throws, SetValue is skipped and the exception ends the whole table load
                        // in the caller's catch.
                        GameDefine.ParseInt(node.Attributes[fields[i].Name].Value, out num1);
                        fields[i].SetValue(obj, num1);
                    }
                }
                else if (fields[i].FieldType == typeof(short))
                {
                    short num1 = 0;
                    if (node.Attributes[fields[i].Name] != null)
                    {
                        GameDefine.ParseShort(node.Attributes[fields[i].Name].Value, out num1);
                        fields[i].SetValue(obj, num1);
                    }
                }
                else if (fields[i].FieldType == typeof(float))
                {
                    float num1 = 0;
                    if (node.Attributes[fields[i].Name] != null)
                    {
                        GameDefine.ParseFloat(node.Attributes[fields[i].Name].Value, out num1);
                        fields[i].SetValue(obj, num1);
                    }
                }
                else if (fields[i].FieldType == typeof(string))
                {
                    // A present attribute sets the field even when its text is empty; when the
                    // attribute is absent the field keeps its current value, which is null for a
                    // string field the type does not initialize.
                    string num1 = "";
                    if (node.Attributes[fields[i].Name] != null)
                    {
                        GameDefine.ParseString(node.Attributes[fields[i].Name].Value, out num1);
                        fields[i].SetValue(obj, num1);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds skillList from skill.xml in the mod's Data\Config folder, one SASkill per s
        /// element under root, with fields filled by attribute name. The other table loads follow
        /// the same order of steps: clear the flag, clear the list, then read inside a try whose
        /// catch discards the error.
        /// </summary>
        public static void LoadSkillData()
        {
            // The flag is cleared before anything is read, so even a load that fails leaves the
            // table marked unedited, and a following SaveSkillData writes nothing.
            editedSkill = false;
            string filepath = path + "\\Data\\Config\\skill.xml";
            // Clearing happens outside the try, so after a missing file or bad XML the list is
            // empty, and after a failure midway it holds only the rows read before it.
            skillList.Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                // XmlDocument.Load throws for a missing or unreadable file or malformed XML; the
                // empty catch below turns any of these into a short or empty list with no message
                // from this method.
                doc.Load(filepath);

                // The XPath root/s picks only s elements that are direct children of a document
                // element named root; elements with other names, or nested deeper, are skipped.
                foreach (XmlNode node1 in doc.SelectNodes("root/s"))
                {
                    SASkill data = new SASkill();
                    LoadFieldInfo(typeof(SASkill), node1, data);

                    skillList.Add(data);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes skillList to skill.xml, replacing the file, only when editedSkill is set. id,
        /// name, des, type, code, field, target, useType and stone are always written; the other
        /// numeric attributes are left out when they hold their default (0, or -1 for magic and
        /// item). The other table saves share this shape.
        /// </summary>
        public static void SaveSkillData()
        {
            if (!editedSkill)
                return;
            string filepath = path + "\\Data\\Config\\skill.xml";
            try
            {
                // The document is built fresh rather than edited from the loaded file, so the
                // output holds only what this method writes.
                XmlDocument doc = new XmlDocument();
                XmlDeclaration d;
                // XmlDocument.Save takes the output encoding from this declaration, so the file is
                // written as UTF-8.
                d = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement root;
                root = doc.CreateElement("root");
                doc.AppendChild(root);
                // The declaration is inserted in front of root after root is appended, so it ends
                // up as the document's first node, where an XML declaration has to be.
                doc.InsertBefore(d, root);

                for (int i = 0; i < skillList.Count; i++)
                {
                    SASkill data = skillList[i];

                    XmlElement node1;
                    node1 = doc.CreateElement("s");

                    node1.SetAttribute("id", data.id.ToString());
                    node1.SetAttribute("name", data.name);
                    node1.SetAttribute("des", data.des);
                    node1.SetAttribute("type", data.type.ToString());
                    node1.SetAttribute("code", data.code);
                    node1.SetAttribute("field", data.field.ToString());
                    node1.SetAttribute("target", data.target.ToString());

                    // Zero values are dropped from the output. On reload an absent hp leaves the
                    // field at whatever SASkill starts with, so a 0 survives a save and reload
                    // only if that starting value is also 0.
                    if (data.hp != 0)
                        node1.SetAttribute("hp", data.hp.ToString());

                    if (data.mp != 0)
                        node1.SetAttribute("mp", data.mp.ToString());

                    if (data.turn != 0)
                        node1.SetAttribute("turn", data.turn.ToString());

                    if (data.status != 0)
                        node1.SetAttribute("status", data.status.ToString());

                    if (data.atk != 0)
                        node1.SetAttribute("atk", data.atk.ToString());

                    if (data.def != 0)
                        node1.SetAttribute("def", data.def.ToString());

                    if (data.crt != 0)
                        node1.SetAttribute("crt", data.crt.ToString());

                    if (data.miss != 0)
                        node1.SetAttribute("miss", data.miss.ToString());

                    if (data.back != 0)
                        node1.SetAttribute("back", data.back.ToString());

                    // For magic and item the dropped value is -1 rather than 0, so a 0 here is
                    // written out and kept.
                    if (data.magic != -1)
                        node1.SetAttribute("magic", data.magic.ToString());

                    if (data.item != -1)
                        node1.SetAttribute("item", data.item.ToString());

                    if (data.earth != 0)
                        node1.SetAttribute("earth", data.earth.ToString());

                    if (data.water != 0)
                        node1.SetAttribute("water", data.water.ToString());

                    if (data.wind != 0)
                        node1.SetAttribute("wind", data.wind.ToString());

                    if (data.fire != 0)
                        node1.SetAttribute("fire", data.fire.ToString());

                    node1.SetAttribute("useType", data.useType.ToString());
                    node1.SetAttribute("stone", data.stone.ToString());

                    root.AppendChild(node1);
                }

                // XmlDocument.Save overwrites the whole file; any attribute or element the old
                // file had that this method does not write is gone after the save.
                doc.Save(filepath);
                // Reached only when Save returned normally, so a failed write leaves the flag set
                // and a later SaveAllData tries this table again.
                editedSkill = false;
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so the exception reaches
                // the caller of SaveAllData unchanged.
                throw;
            }
        }

        /// <summary>
        /// Same steps as LoadSkillData for skillCode.xml; its rows are also named s, each becoming
        /// one SASkillCode.
        /// </summary>
        public static void LoadSkillCodeData()
        {
            editedSkillCode = false;
            string filepath = path + "\\Data\\Config\\skillCode.xml";
            skillCodeList.Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filepath);

                foreach (XmlNode node1 in doc.SelectNodes("root/s"))
                {
                    SASkillCode data = new SASkillCode();
                    Type type = typeof(SASkillCode);
                    LoadFieldInfo(type, node1, data);

                    skillCodeList.Add(data);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes name, petID, baseID and code for every entry with nothing left out, so each of
        /// these four appears on every row whatever its value.
        /// </summary>
        public static void SaveSkillCodeData()
        {
            if (!editedSkillCode)
                return;
            string filepath = path + "\\Data\\Config\\skillCode.xml";
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlDeclaration d;
                d = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement root;
                root = doc.CreateElement("root");
                doc.AppendChild(root);
                doc.InsertBefore(d, root);

                for (int i = 0; i < skillCodeList.Count; i++)
                {
                    SASkillCode data = skillCodeList[i];

                    XmlElement node1;
                    node1 = doc.CreateElement("s");

                    node1.SetAttribute("name", data.name);
                    node1.SetAttribute("petID", data.petID.ToString());
                    node1.SetAttribute("baseID", data.baseID.ToString());
                    node1.SetAttribute("code", data.code);

                    root.AppendChild(node1);
                }

                doc.Save(filepath);
                editedSkillCode = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads magic.xml, whose rows are m elements under root, into magicList through the same
        /// reflective field copy; s or e elements in that file are ignored.
        /// </summary>
        public static void LoadMagicData()
        {
            editedMagic = false;
            string filepath = path + "\\Data\\Config\\magic.xml";
            magicList.Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filepath);

                foreach (XmlNode node1 in doc.SelectNodes("root/m"))
                {
                    SAMagic data = new SAMagic();
                    Type type = typeof(SAMagic);
                    LoadFieldInfo(type, node1, data);
                    magicList.Add(data);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves magicList to magic.xml when editedMagic is set; id, name, des and type are always
        /// written and the attributes after them only when nonzero.
        /// </summary>
        public static void SaveMagicData()
        {
            if (!editedMagic)
                return;
            string filepath = path + "\\Data\\Config\\magic.xml";
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlDeclaration d;
                d = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement root;
                root = doc.CreateElement("root");
                doc.AppendChild(root);
                doc.InsertBefore(d, root);

                for (int i = 0; i < magicList.Count; i++)
                {
                    SAMagic data = magicList[i];

                    XmlElement node1;
                    node1 = doc.CreateElement("m");

                    node1.SetAttribute("id", data.id.ToString());
                    node1.SetAttribute("name", data.name);
                    node1.SetAttribute("des", data.des);
                    node1.SetAttribute("type", data.type.ToString());

                    // From here each attribute is dropped when zero, so on reload those fields
                    // fall back to SAMagic's own initial values.
                    if (data.field != 0)
                        node1.SetAttribute("field", data.field.ToString());
                    if (data.target != 0)
                        node1.SetAttribute("target", data.target.ToString());
                    if (data.targetDead != 0)
                        node1.SetAttribute("targetDead", data.targetDead.ToString());
                    if (data.magicFlag != 0)
                        node1.SetAttribute("magicFlag", data.magicFlag.ToString());
                    if (data.status != 0)
                        node1.SetAttribute("type", data.type.ToString());
                    if (data.status != 0)
                        node1.SetAttribute("status", data.status.ToString());
                    if (data.statusRec != 0)
                        node1.SetAttribute("statusRec", data.statusRec.ToString());
                    if (data.action0 != 0)
                        node1.SetAttribute("action0", data.action0.ToString());
                    if (data.action1 != 0)
                        node1.SetAttribute("action1", data.action1.ToString());
                    if (data.turn != 0)
                        node1.SetAttribute("turn", data.turn.ToString());
                    if (data.per != 0)
                        node1.SetAttribute("per", data.per.ToString());
                    if (data.attr != 0)
                        node1.SetAttribute("attr", data.attr.ToString());
                    if (data.attrPer != 0)
                        node1.SetAttribute("attrPer", data.attrPer.ToString());
                    if (data.magicStatus != 0)
                        node1.SetAttribute("magicStatus", data.magicStatus.ToString());
                    if (data.power != 0)
                        node1.SetAttribute("power", data.power.ToString());
                    if (data.level != 0)
                        node1.SetAttribute("level", data.level.ToString());
                    if (data.dragon != 0)
                        node1.SetAttribute("dragon", data.dragon.ToString());
                    if (data.second != 0)
                        node1.SetAttribute("second", data.second.ToString());

                    root.AppendChild(node1);
                }

                doc.Save(filepath);
                editedMagic = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Rebuilds enemyBaseList from enemyBase.xml, one SAEnemyBase per e element under root.
        /// </summary>
        public static void LoadEnemyBaseData()
        {
            editedEnemyBase = false;
            string filepath = path + "\\Data\\Config\\enemyBase.xml";
            enemyBaseList.Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filepath);

                foreach (XmlNode node1 in doc.SelectNodes("root/e"))
                {
                    SAEnemyBase data = new SAEnemyBase();
                    Type type = typeof(SAEnemyBase);
                    LoadFieldInfo(type, node1, data);

                    enemyBaseList.Add(data);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves enemyBaseList to enemyBase.xml when editedEnemyBase is set. Only the five material
        /// slots may be left out; every other attribute is written on each row, zero or not.
        /// </summary>
        public static void SaveEnemyBaseData()
        {
            if (!editedEnemyBase)
                return;
            string filepath = path + "\\Data\\Config\\enemyBase.xml";
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlDeclaration d;
                d = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement root;
                root = doc.CreateElement("root");
                doc.AppendChild(root);
                doc.InsertBefore(d, root);

                for (int i = 0; i < enemyBaseList.Count; i++)
                {
                    SAEnemyBase data = enemyBaseList[i];

                    XmlElement node1;
                    node1 = doc.CreateElement("e");

                    node1.SetAttribute("id", data.id.ToString());
                    node1.SetAttribute("name", data.name);

                    // A material slot holding -1 is omitted; on reload the slot gets SAEnemyBase's
                    // initial value, so -1 survives a round trip only if that is what the type
                    // starts with.
                    if (data.material0 != -1)
                        node1.SetAttribute("material0", data.material0.ToString());

                    if (data.material1 != -1)
                        node1.SetAttribute("material1", data.material1.ToString());

                    if (data.material2 != -1)
                        node1.SetAttribute("material2", data.material2.ToString());

                    if (data.material3 != -1)
                        node1.SetAttribute("material3", data.material3.ToString());

                    if (data.material4 != -1)
                        node1.SetAttribute("material4", data.material4.ToString());

                    // Everything from here to the end of the row is written unconditionally, so
                    // these fields always round-trip exactly as long as their attribute names
                    // match the field names.
                    node1.SetAttribute("initNum", data.initNum.ToString());
                    node1.SetAttribute("levelUpPoint", data.levelUpPoint.ToString());
                    node1.SetAttribute("baseVitality", data.baseVitality.ToString());
                    node1.SetAttribute("baseStrength", data.baseStrength.ToString());
                    node1.SetAttribute("baseToughness", data.baseToughness.ToString());
                    node1.SetAttribute("baseDexterity", data.baseDexterity.ToString());
                    node1.SetAttribute("ai", data.ai.ToString());
                    node1.SetAttribute("get", data.get.ToString());

                    node1.SetAttribute("earth", data.earth.ToString());
                    node1.SetAttribute("water", data.water.ToString());
                    node1.SetAttribute("fire", data.fire.ToString());
                    node1.SetAttribute("wind", data.wind.ToString());
                    node1.SetAttribute("poison", data.poison.ToString());
                    node1.SetAttribute("paralysis", data.paralysis.ToString());
                    node1.SetAttribute("sleep", data.sleep.ToString());
                    node1.SetAttribute("stone", data.stone.ToString());
                    node1.SetAttribute("drunk", data.drunk.ToString());
                    node1.SetAttribute("confusion", data.confusion.ToString());
                    node1.SetAttribute("petSkill0", data.petSkill0.ToString());
                    node1.SetAttribute("petSkill1", data.petSkill1.ToString());
                    node1.SetAttribute("petSkill2", data.petSkill2.ToString());
                    node1.SetAttribute("petSkill3", data.petSkill3.ToString());
                    node1.SetAttribute("petSkill4", data.petSkill4.ToString());
                    node1.SetAttribute("petSkill5", data.petSkill5.ToString());
                    node1.SetAttribute("petSkill6", data.petSkill6.ToString());
                    node1.SetAttribute("rare", data.rare.ToString());
                    node1.SetAttribute("critical", data.critical.ToString());
                    node1.SetAttribute("counter", data.counter.ToString());
                    node1.SetAttribute("slot", data.slot.ToString());
                    node1.SetAttribute("action", data.action.ToString());
                    node1.SetAttribute("petFlag", data.petFlag.ToString());
                    node1.SetAttribute("size", data.size.ToString());

                    // Five numbered triples, indices 0 to 4, each of an atomBaseAdd, an atomFixMin
                    // and an atomFixMax value, all written on every row.
                    node1.SetAttribute("atomBaseAdd0", data.atomBaseAdd0.ToString()); 
                    node1.SetAttribute("atomFixMin0", data.atomFixMin0.ToString()); 
                    node1.SetAttribute("atomFixMax0", data.atomFixMax0.ToString()); 
                    node1.SetAttribute("atomBaseAdd1", data.atomBaseAdd1.ToString()); 
                    node1.SetAttribute("atomFixMin1", data.atomFixMin1.ToString()); 
                    node1.SetAttribute("atomFixMax1", data.atomFixMax1.ToString()); 
                    node1.SetAttribute("atomBaseAdd2", data.atomBaseAdd2.ToString()); 
                    node1.SetAttribute("atomFixMin2", data.atomFixMin2.ToString()); 
                    node1.SetAttribute("atomFixMax2", data.atomFixMax2.ToString()); 
                    node1.SetAttribute("atomBaseAdd3", data.atomBaseAdd3.ToString()); 
                    node1.SetAttribute("atomFixMin3", data.atomFixMin3.ToString()); 
                    node1.SetAttribute("atomFixMax3", data.atomFixMax3.ToString()); 
                    node1.SetAttribute("atomBaseAdd4", data.atomBaseAdd4.ToString()); 
                    node1.SetAttribute("atomFixMin4", data.atomFixMin4.ToString()); 
                    node1.SetAttribute("atomFixMax4", data.atomFixMax4.ToString());

                    node1.SetAttribute("limitLevel", data.limitLevel.ToString());
                    node1.SetAttribute("amalgamation", data.amalgamation.ToString());

                    root.AppendChild(node1);
                }

                doc.Save(filepath);
                editedEnemyBase = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Rebuilds enemyList from enemy.xml; its rows are e elements, the same element name
        /// enemyBase.xml uses, and the two tables are told apart only by the file they come from.
        /// </summary>
        public static void LoadEnemyData()
        {
            editedEnemy = false;
            string filepath = path + "\\Data\\Config\\enemy.xml";
            enemyList.Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filepath);

                foreach (XmlNode node1 in doc.SelectNodes("root/e"))
                {
                    SAEnemy data = new SAEnemy();
                    Type type = typeof(SAEnemy);
                    LoadFieldInfo(type, node1, data);

                    enemyList.Add(data);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves enemyList to enemy.xml when editedEnemy is set. The attributes from id through pet
        /// are always written; the ten drop slots after them are written in pairs, each only when
        /// its itemPro value is nonzero.
        /// </summary>
        public static void SaveEnemyData()
        {
            if (!editedEnemy)
                return;
            string filepath = path + "\\Data\\Config\\enemy.xml";
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlDeclaration d;
                d = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement root;
                root = doc.CreateElement("root");
                doc.AppendChild(root);
                doc.InsertBefore(d, root);

                for (int i = 0; i < enemyList.Count; i++)
                {
                    SAEnemy data = enemyList[i];

                    XmlElement node1;
                    node1 = doc.CreateElement("e");

                    node1.SetAttribute("id", data.id.ToString());

                    node1.SetAttribute("name", data.name);

                    node1.SetAttribute("baseID", data.baseID.ToString());

                    node1.SetAttribute("attack", data.attack.ToString());

                    node1.SetAttribute("attackTarget", data.attackTarget.ToString());

                    node1.SetAttribute("attackAI", data.attackAI.ToString());

                    node1.SetAttribute("defence", data.defence.ToString());

                    node1.SetAttribute("magic", data.magic.ToString());

                    node1.SetAttribute("escape", data.escape.ToString());

                    node1.SetAttribute("wa0", data.wa0.ToString());
                    node1.SetAttribute("wa1", data.wa1.ToString());
                    node1.SetAttribute("wa2", data.wa2.ToString());
                    node1.SetAttribute("wa3", data.wa3.ToString());
                    node1.SetAttribute("wa4", data.wa4.ToString());
                    node1.SetAttribute("wa5", data.wa5.ToString());
                    node1.SetAttribute("wa6", data.wa6.ToString());
                    node1.SetAttribute("rn", data.rn.ToString());
                    node1.SetAttribute("unknow", data.unknow.ToString());
                    node1.SetAttribute("levelMin", data.levelMin.ToString());
                    node1.SetAttribute("levelMax", data.levelMax.ToString());
                    node1.SetAttribute("numMax", data.numMax.ToString());
                    node1.SetAttribute("numMin", data.numMin.ToString());
                    node1.SetAttribute("fight", data.fight.ToString());
                    node1.SetAttribute("exp", data.exp.ToString());
                    node1.SetAttribute("dp", data.dp.ToString());
                    node1.SetAttribute("type", data.type.ToString());
                    node1.SetAttribute("pet", data.pet.ToString());

                    // An item id and its itemPro are kept or dropped together, keyed on itemPro
                    // alone. For example, item3 = 120 with itemPro3 = 0 writes neither attribute,
                    // so on reload item3 takes SAEnemy's initial value instead of 120. Slots are
                    // not compacted: itemPro2 = 0 with itemPro3 = 5 still writes item3 and
                    // itemPro3 under index 3.
                    if(data.itemPro0 != 0)
                    {
                        node1.SetAttribute("item0", data.item0.ToString());
                        node1.SetAttribute("itemPro0", data.itemPro0.ToString());
                    }

                    if (data.itemPro1 != 0)
                    {
                        node1.SetAttribute("item1", data.item1.ToString());
                        node1.SetAttribute("itemPro1", data.itemPro1.ToString());
                    }

                    if (data.itemPro2 != 0)
                    {
                        node1.SetAttribute("item2", data.item2.ToString());
                        node1.SetAttribute("itemPro2", data.itemPro2.ToString());
                    }

                    if (data.itemPro3 != 0)
                    {
                        node1.SetAttribute("item3", data.item3.ToString());
                        node1.SetAttribute("itemPro3", data.itemPro3.ToString());
                    }

                    if (data.itemPro4 != 0)
                    {
                        node1.SetAttribute("item4", data.item4.ToString());
                        node1.SetAttribute("itemPro4", data.itemPro4.ToString());
                    }

                    if (data.itemPro5 != 0)
                    {
                        node1.SetAttribute("item5", data.item5.ToString());
                        node1.SetAttribute("itemPro5", data.itemPro5.ToString());
                    }

                    if (data.itemPro6 != 0)
                    {
                        node1.SetAttribute("item6", data.item6.ToString());
                        node1.SetAttribute("itemPro6", data.itemPro6.ToString());
                    }

                    if (data.itemPro7 != 0)
                    {
                        node1.SetAttribute("item7", data.item7.ToString());
                        node1.SetAttribute("itemPro7", data.itemPro7.ToString());
                    }

                    if (data.itemPro8 != 0)
                    {
                        node1.SetAttribute("item8", data.item8.ToString());
                        node1.SetAttribute("itemPro8", data.itemPro8.ToString());
                    }

                    if (data.itemPro9 != 0)
                    {
                        node1.SetAttribute("item9", data.item9.ToString());
                        node1.SetAttribute("itemPro9", data.itemPro9.ToString());
                    }

                    root.AppendChild(node1);
                }

                doc.Save(filepath);
                editedEnemy = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The file for enemyCountList is encount.xml, with e elements under root as rows, each
        /// read into one SAEnemyCount.
        /// </summary>
        public static void LoadEnemyCountData()
        {
            editedEnemyCount = false;
            string filepath = path + "\\Data\\Config\\encount.xml";
            enemyCountList.Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filepath);

                foreach (XmlNode node1 in doc.SelectNodes("root/e"))
                {
                    SAEnemyCount data = new SAEnemyCount();
                    Type type = typeof(SAEnemyCount);
                    LoadFieldInfo(type, node1, data);

                    enemyCountList.Add(data);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves enemyCountList to encount.xml when editedEnemyCount is set; the fixed attributes
        /// come first, then up to ten group slots.
        /// </summary>
        public static void SaveEnemyCountData()
        {
            if (!editedEnemyCount)
                return;
            string filepath = path + "\\Data\\Config\\encount.xml";
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlDeclaration d;
                d = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement root;
                root = doc.CreateElement("root");
                doc.AppendChild(root);
                doc.InsertBefore(d, root);

                for (int i = 0; i < enemyCountList.Count; i++)
                {
                    SAEnemyCount data = enemyCountList[i];

                    XmlElement node1;
                    node1 = doc.CreateElement("e");

                    // Every row gets id, mapID, x1, y1, x2, y2, min, max, num and unkown, whatever
                    // their values.
                    node1.SetAttribute("id", data.id.ToString());

                    node1.SetAttribute("mapID", data.mapID.ToString());

                    node1.SetAttribute("x1", data.x1.ToString());

                    node1.SetAttribute("y1", data.y1.ToString());

                    node1.SetAttribute("x2", data.x2.ToString());

                    node1.SetAttribute("y2", data.y2.ToString());

                    node1.SetAttribute("min", data.min.ToString());

                    node1.SetAttribute("max", data.max.ToString());

                    node1.SetAttribute("num", data.num.ToString());

                    node1.SetAttribute("unkown", data.unkown.ToString());

                    // group and groupPro are written together only when groupPro is nonzero, so a
                    // slot with groupPro 0 loses its group id across a save and reload, and later
                    // slots keep their own indices.
                    if (data.groupPro0 != 0)
                    {
                        node1.SetAttribute("group0", data.group0.ToString());
                        node1.SetAttribute("groupPro0", data.groupPro0.ToString());
                    }

                    if (data.groupPro1 != 0)
                    {
                        node1.SetAttribute("group1", data.group1.ToString());
                        node1.SetAttribute("groupPro1", data.groupPro1.ToString());
                    }

                    if (data.groupPro2 != 0)
                    {
                        node1.SetAttribute("group2", data.group2.ToString());
                        node1.SetAttribute("groupPro2", data.groupPro2.ToString());
                    }

                    if (data.groupPro3 != 0)
                    {
                        node1.SetAttribute("group3", data.group3.ToString());
                        node1.SetAttribute("groupPro3", data.groupPro3.ToString());
                    }

                    if (data.groupPro4 != 0)
                    {
                        node1.SetAttribute("group4", data.group4.ToString());
                        node1.SetAttribute("groupPro4", data.groupPro4.ToString());
                    }

                    if (data.groupPro5 != 0)
                    {
                        node1.SetAttribute("group5", data.group5.ToString());
                        node1.SetAttribute("groupPro5", data.groupPro5.ToString());
                    }

                    if (data.groupPro6 != 0)
                    {
                        node1.SetAttribute("group6", data.group6.ToString());
                        node1.SetAttribute("groupPro6", data.groupPro6.ToString());
                    }

                    if (data.groupPro7 != 0)
                    {
                        node1.SetAttribute("group7", data.group7.ToString());
                        node1.SetAttribute("groupPro7", data.groupPro7.ToString());
                    }

                    if (data.groupPro8 != 0)
                    {
                        node1.SetAttribute("group8", data.group8.ToString());
                        node1.SetAttribute("groupPro8", data.groupPro8.ToString());
                    }

                    if (data.groupPro9 != 0)
                    {
                        node1.SetAttribute("group9", data.group9.ToString());
                        node1.SetAttribute("groupPro9", data.groupPro9.ToString());
                    }

                    root.AppendChild(node1);
                }

                doc.Save(filepath);
                editedEnemyCount = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Rebuilds groupList from group.xml, one SAGroup per g element under root.
        /// </summary>
        public static void LoadGroupData()
        {
            editedGroup = false;
            string filepath = path + "\\Data\\Config\\group.xml";
            groupList.Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filepath);

                foreach (XmlNode node1 in doc.SelectNodes("root/g"))
                {
                    SAGroup data = new SAGroup();
                    Type type = typeof(SAGroup);
                    LoadFieldInfo(type, node1, data);

                    groupList.Add(data);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves groupList to group.xml when editedGroup is set; id, name, item0 and item1 are
        /// written on every row, then up to ten enemy slots.
        /// </summary>
        public static void SaveGroupData()
        {
            if (!editedGroup)
                return;
            string filepath = path + "\\Data\\Config\\group.xml";
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlDeclaration d;
                d = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement root;
                root = doc.CreateElement("root");
                doc.AppendChild(root);
                doc.InsertBefore(d, root);

                for (int i = 0; i < groupList.Count; i++)
                {
                    SAGroup data = groupList[i];

                    XmlElement node1;
                    node1 = doc.CreateElement("g");

                    node1.SetAttribute("id", data.id.ToString());

                    node1.SetAttribute("name", data.name.ToString());

                    node1.SetAttribute("item0", data.item0.ToString());

                    node1.SetAttribute("item1", data.item1.ToString());

                    // Each enemy id is written only together with a nonzero enemyPro. With
                    // enemyPro0 = 0 and enemyPro1 = 40, the row carries enemy1 and enemyPro1 but
                    // no index-0 pair; indices keep their positions rather than shifting down.
                    if (data.enemyPro0 != 0)
                    {
                        node1.SetAttribute("enemy0", data.enemy0.ToString());
                        node1.SetAttribute("enemyPro0", data.enemyPro0.ToString());
                    }
                    if (data.enemyPro1 != 0)
                    {
                        node1.SetAttribute("enemy1", data.enemy1.ToString());
                        node1.SetAttribute("enemyPro1", data.enemyPro1.ToString());
                    }
                    if (data.enemyPro2 != 0)
                    {
                        node1.SetAttribute("enemy2", data.enemy2.ToString());
                        node1.SetAttribute("enemyPro2", data.enemyPro2.ToString());
                    }
                    if (data.enemyPro3 != 0)
                    {
                        node1.SetAttribute("enemy3", data.enemy3.ToString());
                        node1.SetAttribute("enemyPro3", data.enemyPro3.ToString());
                    }
                    if (data.enemyPro4 != 0)
                    {
                        node1.SetAttribute("enemy4", data.enemy4.ToString());
                        node1.SetAttribute("enemyPro4", data.enemyPro4.ToString());
                    }
                    if (data.enemyPro5 != 0)
                    {
                        node1.SetAttribute("enemy5", data.enemy5.ToString());
                        node1.SetAttribute("enemyPro5", data.enemyPro5.ToString());
                    }
                    if (data.enemyPro6 != 0)
                    {
                        node1.SetAttribute("enemy6", data.enemy6.ToString());
                        node1.SetAttribute("enemyPro6", data.enemyPro6.ToString());
                    }
                    if (data.enemyPro7 != 0)
                    {
                        node1.SetAttribute("enemy7", data.enemy7.ToString());
                        node1.SetAttribute("enemyPro7", data.enemyPro7.ToString());
                    }
                    if (data.enemyPro8 != 0)
                    {
                        node1.SetAttribute("enemy8", data.enemy8.ToString());
                        node1.SetAttribute("enemyPro8", data.enemyPro8.ToString());
                    }
                    if (data.enemyPro9 != 0)
                    {
                        node1.SetAttribute("enemy9", data.enemy9.ToString());
                        node1.SetAttribute("enemyPro9", data.enemyPro9.ToString());
                    }
                    root.AppendChild(node1);
                }

                doc.Save(filepath);
                editedGroup = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Hands localizationMap.txt and then localizationNpc.txt from the mod's Data\Config folder
        /// to Localization.LoadDictionary. There is no try here, so an exception from
        /// LoadDictionary propagates into LoadAllData and stops it before any table loads.
        /// </summary>
        public static void LoadLocalization()
        {
            Localization.LoadDictionary(path + "\\Data\\Config\\localizationMap.txt");
            Localization.LoadDictionary(path + "\\Data\\Config\\localizationNpc.txt");
        }

        /// <summary>
        /// Rebuilds itemList from item.xml, one SAItem per i element under root. Plain fields come
        /// through LoadFieldInfo; the rec list, which LoadFieldInfo passes over because it is not
        /// an int, short, float or string field, is filled afterward from numbered recType and
        /// recValue attributes.
        /// </summary>
        public static void LoadItemData()
        {
            editedItem = false;
            string filepath = path + "\\Data\\Config\\item.xml";
            itemList.Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filepath);

                foreach (XmlNode node1 in doc.SelectNodes("root/i"))
                {
                    SAItem data = new SAItem();
                    Type type = typeof(SAItem);
                    // The field list is fetched here only to find the List<SAItemRec> field, since
                    // LoadFieldInfo does not hand back the list it walked.
                    FieldInfo[] fields = type.GetFields();
                    LoadFieldInfo(type, node1, data);

                    // The rec attributes cannot be mapped by name the way plain fields are, so any
                    // List<SAItemRec> field is filled here by hand from indices 0 on.
                    for (int j = 0; j < fields.Length; j++)
                    {
                        if (fields[j].FieldType == typeof(List<SAItemRec>))
                        {
                            // Indices 0 to 31 are probed, and past them as many as the element has
                            // attributes, so every rec that a save writes is read back.
                            for (int i = 0; i < Math.Max(32, node1.Attributes.Count); i++)
                            {
                                // A new SAItemRec is made for every probed index, but it is kept
                                // only if a recValue exists for that index.
                                SAItemRec rec = new SAItemRec();

                                // recType is optional: without it, rec.type keeps SAItemRec's
                                // initial value. ParseInt writes straight into the rec's field
                                // through its out parameter.
                                if (node1.Attributes["recType" + i.ToString()] != null)
                                    GameDefine.ParseInt(node1.Attributes["recType" + i.ToString()].Value, out rec.type);

                                // Indices need not be contiguous. For example, attributes
                                // recType0, recValue0 and recValue4 give two recs, the second with
                                // a default type; SaveItemData then writes them back as indices 0
                                // and 1.
                                if (node1.Attributes["recValue" + i.ToString()] != null)
                                {
                                    GameDefine.ParseInt(node1.Attributes["recValue" + i.ToString()].Value, out rec.value1);

                                    data.rec.Add(rec);
                                }
                            }
                        }
                    }

                    itemList.Add(data);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves itemList to item.xml when editedItem is set. Most attributes are left out when
        /// they hold a default: 0 for most, -1 for useType, petID, petFollow, magic and trade, and
        /// 1 for drop, logout, save and store. Omitted attributes come back on reload as SAItem's
        /// initial values, so a default only round-trips when it matches what SAItem starts with.
        /// </summary>
        public static void SaveItemData()
        {
            if (!editedItem)
                return;
            string filepath = path + "\\Data\\Config\\item.xml";
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlDeclaration d;
                d = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement root;
                root = doc.CreateElement("root");
                doc.AppendChild(root);
                doc.InsertBefore(d, root);

                // Rows are written in itemList order; nothing here sorts by id or checks for
                // duplicate ids, so two items with the same id are both written.
                for (int i = 0; i < itemList.Count; i++)
                {
                    SAItem data = itemList[i];

                    XmlElement node1;
                    node1 = doc.CreateElement("i");

                    // name, explain1 and explain2 are written on every row, as empty attributes
                    // when the strings are empty.
                    node1.SetAttribute("name", data.name);
                    node1.SetAttribute("explain1", data.explain1);
                    node1.SetAttribute("explain2", data.explain2);

                    if(data.useType != -1)
                        node1.SetAttribute("useType", data.useType.ToString());

                    // map, x and y are written as a group whenever any one of them is nonzero. For
                    // example, map 0, x 12, y 0 writes all three, while 0, 0, 0 writes none and
                    // the fields fall back to SAItem's initial values on reload.
                    if(data.map != 0 || data.x != 0 || data.y != 0)
                    {
                        node1.SetAttribute("map", data.map.ToString());
                        node1.SetAttribute("x", data.x.ToString());
                        node1.SetAttribute("y", data.y.ToString());
                    }

                    // The rec entries are renumbered from 0 on save.
                    if (data.rec.Count != 0)
                    {
                        // Both attributes are written for every rec, so a rec whose type was
                        // missing from the file gains an explicit recTypeN, holding its default
                        // type, after one save.
                        for(int j=0; j<data.rec.Count; j++)
                        {
                            node1.SetAttribute("recType" + j.ToString(), data.rec[j].type.ToString());
                            node1.SetAttribute("recValue" + j.ToString(), data.rec[j].value1.ToString());
                        }
                    }

                    // From here each attribute is skipped when it equals its default, so these
                    // fields reappear on reload only through SAItem's initial values.
                    if (data.redSocks != 0)
                        node1.SetAttribute("redSocks", data.redSocks.ToString());

                    if (data.renameItem != 0)
                        node1.SetAttribute("renameItem", data.renameItem.ToString());

                    if (data.petID != -1)
                        node1.SetAttribute("petID", data.petID.ToString());

                    if (data.skill != 0)
                        node1.SetAttribute("skill", data.skill.ToString());

                    if (data.deathCounter != 0)
                        node1.SetAttribute("deathCounter", data.deathCounter.ToString());

                    if (data.kPet0 != 0)
                        node1.SetAttribute("kPet0", data.kPet0.ToString());

                    if (data.kPet1 != 0)
                        node1.SetAttribute("kPet1", data.kPet1.ToString());

                    if (data.kPet2 != 0)
                        node1.SetAttribute("kPet2", data.kPet2.ToString());

                    if (data.kPet3 != 0)
                        node1.SetAttribute("kPet3", data.kPet3.ToString());

                    if (data.chikulaType != 0)
                        node1.SetAttribute("chikulaType", data.chikulaType.ToString());

                    if (data.constitutionVI != 0)
                        node1.SetAttribute("constitutionVI", data.constitutionVI.ToString());

                    if (data.constitutionST != 0)
                        node1.SetAttribute("constitutionST", data.constitutionST.ToString());

                    if (data.constitutionTG != 0)
                        node1.SetAttribute("constitutionTG", data.constitutionTG.ToString());

                    if (data.constitutionDE != 0)
                        node1.SetAttribute("constitutionDE", data.constitutionDE.ToString());

                    if (data.status != 0)
                        node1.SetAttribute("status", data.status.ToString());

                    if (data.learnRide != 0)
                        node1.SetAttribute("learnRide", data.learnRide.ToString());

                    if (data.imprecateType != 0)
                        node1.SetAttribute("imprecateType", data.imprecateType.ToString());

                    if (data.power != 0)
                        node1.SetAttribute("power", data.power.ToString());

                    if (data.minute != 0)
                        node1.SetAttribute("minute", data.minute.ToString());

                    if (data.magicStatus != 0)
                        node1.SetAttribute("magicStatus", data.magicStatus.ToString());

                    if (data.turn != 0)
                        node1.SetAttribute("turn", data.turn.ToString());

                    if (data.per != 0)
                        node1.SetAttribute("per", data.per.ToString());

                    if (data.petFollow != -1)
                        node1.SetAttribute("petFollow", data.petFollow.ToString());

                    if (data.captureUp != 0)
                        node1.SetAttribute("captureUp", data.captureUp.ToString());

                    if (data.quaint != 0)
                        node1.SetAttribute("quaint", data.quaint.ToString());

                    if (data.suitSTR != 0)
                        node1.SetAttribute("suitSTR", data.suitSTR.ToString());

                    if (data.suitHP != 0)
                        node1.SetAttribute("suitHP", data.suitHP.ToString());

                    if (data.suitMP != 0)
                        node1.SetAttribute("suitMP", data.suitMP.ToString());

                    if (data.suitMSTR != 0)
                        node1.SetAttribute("suitMSTR", data.suitMSTR.ToString());

                    if (data.suitMDEX != 0)
                        node1.SetAttribute("suitMDEX", data.suitMDEX.ToString());

                    if (data.suitWAST != 0)
                        node1.SetAttribute("suitWAST", data.suitWAST.ToString());

                    if (data.suitFTGH != 0)
                        node1.SetAttribute("suitFTGH", data.suitFTGH.ToString());

                    if (data.suitFDEX != 0)
                        node1.SetAttribute("suitFDEX", data.suitFDEX.ToString());

                    if (data.suitMTGH != 0)
                        node1.SetAttribute("suitMTGH", data.suitMTGH.ToString());

                    if (data.suitCOUNTER != 0)
                        node1.SetAttribute("suitCOUNTER", data.suitCOUNTER.ToString());

                    if (data.suitMPOW != 0)
                        node1.SetAttribute("suitMPOW", data.suitMPOW.ToString());

                    if (data.suitRESIST != 0)
                        node1.SetAttribute("suitRESIST", data.suitRESIST.ToString());

                    if (data.suitWearEquip != 0)
                        node1.SetAttribute("suitWearEquip", data.suitWearEquip.ToString());

                    if (data.suitNoenemy != 0)
                        node1.SetAttribute("suitNoenemy", data.suitNoenemy.ToString());

                    if (data.suitRandEnemy != 0)
                        node1.SetAttribute("suitRandEnemy", data.suitRandEnemy.ToString());

                    if (data.suitEA != 0)
                        node1.SetAttribute("suitEA", data.suitEA.ToString());

                    if (data.suitWA != 0)
                        node1.SetAttribute("suitWA", data.suitWA.ToString());

                    if (data.suitFI != 0)
                        node1.SetAttribute("suitFI", data.suitFI.ToString());

                    if (data.suitWI != 0)
                        node1.SetAttribute("suitWI", data.suitWI.ToString());

                    if (data.dropItem != 0)
                        node1.SetAttribute("dropItem", data.dropItem.ToString());

                    if (data.dropDice != 0)
                        node1.SetAttribute("dropDice", data.dropDice.ToString());

                    if (data.dropMic != 0)
                        node1.SetAttribute("dropMic", data.dropMic.ToString());

                    if (data.autoResume != 0)
                        node1.SetAttribute("autoResume", data.autoResume.ToString());

                    // id, img, sell and type are always written, in the middle of the row;
                    // attribute order in the file follows this code, not the field order of
                    // SAItem.
                    node1.SetAttribute("id", data.id.ToString());
                    node1.SetAttribute("img", data.img.ToString());
                    node1.SetAttribute("sell", data.sell.ToString());
                    node1.SetAttribute("type", data.type.ToString());

                    if (data.stage != 0)
                        node1.SetAttribute("stage", data.stage.ToString());

                    if (data.range != 0)
                        node1.SetAttribute("range", data.range.ToString());

                    if (data.level != 0)
                        node1.SetAttribute("level", data.level.ToString());

                    // num is written only when positive, so a negative num is dropped along with 0
                    // and reloads as SAItem's initial value.
                    if (data.num > 0)
                        node1.SetAttribute("num", data.num.ToString());

                    if (data.alchemyAttr != 0)
                        node1.SetAttribute("alchemyAttr", data.alchemyAttr.ToString());

                    if (data.suit != 0)
                        node1.SetAttribute("suit", data.suit.ToString());

                    if (data.perdure1 != 0)
                        node1.SetAttribute("perdure1", data.perdure1.ToString());

                    if (data.perdure2 != 0)
                        node1.SetAttribute("perdure2", data.perdure2.ToString());

                    if (data.increase != 0)
                        node1.SetAttribute("increase", data.increase.ToString());

                    if (data.decrease != 0)
                        node1.SetAttribute("decrease", data.decrease.ToString());

                    if (data.code != 0)
                        node1.SetAttribute("code", data.code.ToString());

                    if (data.attackNum1 != 0)
                        node1.SetAttribute("attackNum1", data.attackNum1.ToString());

                    if (data.attackNum2 != 0)
                        node1.SetAttribute("attackNum2", data.attackNum2.ToString());

                    if (data.str1 != 0)
                        node1.SetAttribute("str1", data.str1.ToString());

                    if (data.str2 != 0)
                        node1.SetAttribute("str2", data.str2.ToString());

                    if (data.tgh1 != 0)
                        node1.SetAttribute("tgh1", data.tgh1.ToString());

                    if (data.tgh2 != 0)
                        node1.SetAttribute("tgh2", data.tgh2.ToString());

                    if (data.dex1 != 0)
                        node1.SetAttribute("dex1", data.dex1.ToString());

                    if (data.dex2 != 0)
                        node1.SetAttribute("dex2", data.dex2.ToString());

                    if (data.hp1 != 0)
                        node1.SetAttribute("hp1", data.hp1.ToString());

                    if (data.hp2 != 0)
                        node1.SetAttribute("hp2", data.hp2.ToString());

                    if (data.mp1 != 0)
                        node1.SetAttribute("mp1", data.mp1.ToString());

                    if (data.mp2 != 0)
                        node1.SetAttribute("mp2", data.mp2.ToString());

                    if (data.luck1 != 0)
                        node1.SetAttribute("luck1", data.luck1.ToString());

                    if (data.luck2 != 0)
                        node1.SetAttribute("luck2", data.luck2.ToString());

                    if (data.Charm1 != 0)
                        node1.SetAttribute("charm1", data.Charm1.ToString());

                    if (data.Charm2 != 0)
                        node1.SetAttribute("charm2", data.Charm2.ToString());

                    if (data.dodge1 != 0)
                        node1.SetAttribute("dodge1", data.dodge1.ToString());

                    if (data.dodge2 != 0)
                        node1.SetAttribute("dodge2", data.dodge2.ToString());

                    if (data.attrType != 0)
                        node1.SetAttribute("attrType", data.attrType.ToString());

                    if (data.attr != 0)
                        node1.SetAttribute("attr", data.attr.ToString());

                    if (data.magic != -1)
                        node1.SetAttribute("magic", data.magic.ToString());

                    if (data.rare != 0)
                        node1.SetAttribute("rare", data.rare.ToString());

                    if (data.mp != 0)
                        node1.SetAttribute("mp", data.mp.ToString());

                    if (data.ward != 0)
                        node1.SetAttribute("ward", data.ward.ToString());

                    if (data.attackRank != 0)
                        node1.SetAttribute("attackRank", data.attackRank.ToString());

                    if (data.weight != 0)
                        node1.SetAttribute("weight", data.weight.ToString());

                    if (data.hit != 0)
                        node1.SetAttribute("hit", data.hit.ToString());

                    if (data.miss != 0)
                        node1.SetAttribute("miss", data.miss.ToString());

                    if (data.poison1 != 0)
                        node1.SetAttribute("poison1", data.poison1.ToString());

                    if (data.poison2 != 0)
                        node1.SetAttribute("poison2", data.poison2.ToString());

                    if (data.paralysis1 != 0)
                        node1.SetAttribute("paralysis1", data.paralysis1.ToString());

                    if (data.paralysis2 != 0)
                        node1.SetAttribute("paralysis2", data.paralysis2.ToString());

                    if (data.sleep1 != 0)
                        node1.SetAttribute("sleep1", data.sleep1.ToString());

                    if (data.sleep2 != 0)
                        node1.SetAttribute("sleep2", data.sleep2.ToString());

                    if (data.stone1 != 0)
                        node1.SetAttribute("stone1", data.stone1.ToString());

                    if (data.stone2 != 0)
                        node1.SetAttribute("stone2", data.stone2.ToString());

                    if (data.drunk1 != 0)
                        node1.SetAttribute("drunk1", data.drunk1.ToString());

                    if (data.drunk2 != 0)
                        node1.SetAttribute("drunk2", data.drunk2.ToString());

                    if (data.confusion1 != 0)
                        node1.SetAttribute("confusion1", data.confusion1.ToString());

                    if (data.confusion2 != 0)
                        node1.SetAttribute("confusion2", data.confusion2.ToString());

                    if (data.critical1 != 0)
                        node1.SetAttribute("critical1", data.critical1.ToString());

                    if (data.critical2 != 0)
                        node1.SetAttribute("critical2", data.critical2.ToString());

                    if (data.trade != -1)
                        node1.SetAttribute("trade", data.trade.ToString());

                    if (data.lose != 0)
                        node1.SetAttribute("lose", data.lose.ToString());

                    // drop, logout, save and store are omitted when 1, so a 0 in any of them is
                    // written out and kept.
                    if (data.drop != 1)
                        node1.SetAttribute("drop", data.drop.ToString());

                    if (data.logout != 1)
                        node1.SetAttribute("logout", data.logout.ToString());
           
                    if (data.save != 1)
                        node1.SetAttribute("save", data.save.ToString());
                    
                    if (data.store != 1)
                        node1.SetAttribute("store", data.store.ToString());

                    if (data.alchemy != 0)
                        node1.SetAttribute("alchemy", data.alchemy.ToString());

                    // A material id is written only when its materialNum is nonzero, pairing each
                    // of the five slots the way the enemy tables pair ids with their Pro values;
                    // material2 = 7 with materialNum2 = 0 writes neither attribute.
                    if (data.materialNum0 != 0)
                        node1.SetAttribute("material0", data.material0.ToString());

                    if (data.materialNum0 != 0)
                        node1.SetAttribute("materialNum0", data.materialNum0.ToString());

                    if (data.materialNum1 != 0)
                        node1.SetAttribute("material1", data.material1.ToString());

                    if (data.materialNum1 != 0)
                        node1.SetAttribute("materialNum1", data.materialNum1.ToString());

                    if (data.materialNum2 != 0)
                        node1.SetAttribute("material2", data.material2.ToString());

                    if (data.materialNum2 != 0)
                        node1.SetAttribute("materialNum2", data.materialNum2.ToString());

                    if (data.materialNum3 != 0)
                        node1.SetAttribute("material3", data.material3.ToString());

                    if (data.materialNum3 != 0)
                        node1.SetAttribute("materialNum3", data.materialNum3.ToString());

                    if (data.materialNum4 != 0)
                        node1.SetAttribute("material4", data.material4.ToString());

                    if (data.materialNum4 != 0)
                        node1.SetAttribute("materialNum4", data.materialNum4.ToString());

                    root.AppendChild(node1);
                }

                doc.Save(filepath);
                editedItem = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads itemCount.xml, whose rows are i elements like those of item.xml, into
        /// itemCountList, one SAItemCount per row.
        /// </summary>
        public static void LoadItemCountData()
        {
            editedItemCount = false;
            string filepath = path + "\\Data\\Config\\itemCount.xml";
            itemCountList.Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filepath);

                foreach (XmlNode node1 in doc.SelectNodes("root/i"))
                {
                    SAItemCount data = new SAItemCount();
                    Type type = typeof(SAItemCount);
                    LoadFieldInfo(type, node1, data);

                    itemCountList.Add(data);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves itemCountList to itemCount.xml when editedItemCount is set, writing t and c on
        /// every row whatever their values.
        /// </summary>
        public static void SaveItemCountData()
        {
            if (!editedItemCount)
                return;
            string filepath = path + "\\Data\\Config\\itemCount.xml";
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlDeclaration d;
                d = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement root;
                root = doc.CreateElement("root");
                doc.AppendChild(root);
                doc.InsertBefore(d, root);

                for (int i = 0; i < itemCountList.Count; i++)
                {
                    SAItemCount data = itemCountList[i];

                    XmlElement node1;
                    node1 = doc.CreateElement("i");

                    node1.SetAttribute("t", data.t.ToString());

                    node1.SetAttribute("c", data.c.ToString());

                    root.AppendChild(node1);
                }

                doc.Save(filepath);
                editedItemCount = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Opens a mod from the info file at p: reads id, name, des and version from its root
        /// element, sets path to p's folder, then reloads everything through LoadAllData. For p =
        /// C:\Mods\A\info.xml, path becomes C:\Mods\A and items are read from
        /// C:\Mods\A\Data\Config\item.xml. Any failure, including a missing file or attribute, is
        /// swallowed, and the caller gets no return value to tell success from failure.
        /// </summary>
        public static void LoadModInfo(string p)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(p);

                // SelectSingleNode returns null when the document element is not named root; the
                // next line then throws on the null node, and the catch swallows it before path
                // changes.
                XmlNode node = doc.SelectSingleNode("root");

                // Each of the four attributes is required: a missing one makes the indexer return
                // null and .Value throw, leaving modInfo with only the values set before it, path
                // unchanged and no data loaded. modInfo is not replaced first, so values from a
                // previously opened mod are overwritten in place.
                modInfo.id = node.Attributes["id"].Value;
                modInfo.name = node.Attributes["name"].Value;
                modInfo.des = node.Attributes["des"].Value;
                modInfo.version = node.Attributes["version"].Value;

                // path is set only after all four attributes were read, so a bad info file never
                // points path at a new folder. Path.GetDirectoryName drops the file name; for a
                // bare file name with no folder it returns an empty string, which leaves path
                // empty.
                path = Path.GetDirectoryName(p);

                // LoadAllData must come after path is set, since every load builds its file path
                // from it.
                LoadAllData();
            }
            catch (Exception)
            {
            }
        }
    }
}
