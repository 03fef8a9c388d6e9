/*
 * Lets one NPC be edited and stored. SANpc reads a create record from an NPC XML file, then uses
 * the NPC type in that record to pick an argument-data class, and reads that type's settings from
 * a .arg file in the Npc folder, named by the record's arg value. Saving writes the record back,
 * then writes the .arg file only if one already exists. The argument classes share reflection
 * helpers in SANpcArgData that map public int, short, float and string fields to attributes of the
 * same name, writing only values that differ from a fresh object. The condition classes store
 * their lists as numbered attributes and child elements, with -1 marking an unset pet field.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel;

namespace SAModEditor
{
    /// <summary>
    /// Holds one NPC's create record and the argument object chosen for its type. Update must run
    /// before an .arg load so that arg has the class that matches the type.
    /// </summary>
    public class SANpc
    {
        /// <summary>
        /// Stays null until Update meets a type it handles. For the many types that map to the base
        /// class, Save and Load do nothing.
        /// </summary>
        public SANpcArgData arg;
        /// <summary>
        /// Always set together with arg to the same class, so it can stand for arg.GetType() when
        /// building an editor for the arguments.
        /// </summary>
        public Type argType;

        /// <summary>
        /// Reads the create record from root/create of the NPC file at path, whose attributes are
        /// SANpcCreate's field names, then the .arg settings beside it.
        /// </summary>
        public void Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            SAModData.LoadFieldInfo(typeof(SANpcCreate), doc.SelectSingleNode("root/create"), create);
            // The record must be read first, because LoadArg builds the .arg path from create.arg
            // and picks the argument class from create's type.
            LoadArg(path);
        }

        /// <summary>
        /// Writes the create record to root/create, leaving out the fields that hold their
        /// default, as the .arg files do, then saves the .arg settings.
        /// </summary>
        public void Save(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);
            XmlElement node = doc.CreateElement("create");
            root.AppendChild(node);
            // A throwaway SANpcArgData only hosts the instance method SaveFieldInfo. The fresh
            // SANpcCreate supplies the default values to compare against.
            new SANpcArgData().SaveFieldInfo(typeof(SANpcCreate), node, create, new SANpcCreate());
            doc.Save(path);
            // Runs after the record is written, and uses create.arg as it stands now, so a renamed
            // arg points at a different .arg file.
            SaveArg(path);
        }

        /// <summary>
        /// Uses the same path rule as LoadArg. It does not call Update, so it writes whatever
        /// object arg holds from the last LoadArg or Update.
        /// </summary>
        public void SaveArg(string path)
        {
            // Backslashes become slashes, then the text before the first "Npc/" is kept. For
            // example, "D:\data\Npc\town\a.xml" with arg "b" gives "D:/data/Npc/b.arg". A path
            // with no "Npc/" keeps the whole path, giving "<path>Npc/b.arg".
            string p = System.Text.RegularExpressions.Regex.Split(path.Replace("\\", "/"), "Npc/")[0] + "Npc/" + this.create.arg + ".arg";
            // Only an existing .arg file is overwritten. An arg name with no file behind it saves
            // nothing.
            if (!System.IO.File.Exists(p))
            {
                return;
            }
            // Null when no Update has picked a class yet, in which case nothing is written.
            if(arg!=null)
                arg.Save(p);
        }
        /// <summary>
        /// Reads the type's settings from the .arg file found by the same path rule as SaveArg,
        /// replacing arg first.
        /// </summary>
        public void LoadArg(string path)
        {
            string p = System.Text.RegularExpressions.Regex.Split(path.Replace("\\", "/"), "Npc/")[0] + "Npc/" + this.create.arg + ".arg";
            if (!System.IO.File.Exists(p))
            {
                // Returning before Update leaves arg and argType as they were when the file is
                // missing.
                return;
            }
            // Replaces arg with a fresh empty object. The list-based Load methods append, so
            // loading into the old object would add its skills a second time.
            Update();
            // Still null only when the type has no case in Update and no earlier call set arg.
            if (arg != null)
                arg.Load(p);
        }

        /// <summary>
        /// Builds a new, empty argument object for the type in create, dropping any edits held in
        /// the previous arg. Callers should run it when the type changes, before editing or saving
        /// the arguments.
        /// </summary>
        public void Update()
        {
            // In each case arg and argType get the same class. Some types share a class: FAMILYMAN
            // uses the WindowMan data, GAMBLEROULETTE the GambleMaster data, and BUS the Airplane
            // data.
            switch (this.create.Type)
            {
                case SANpcType.SANT_NEWWARPMAN:
                    arg = new SANpcArgDataNewWarpMan();
                    argType = typeof(SANpcArgDataNewWarpMan);
                    break;
                case SANpcType.SANT_WARP:
                    arg = new SANpcArgDataWarpMan();
                    argType = typeof(SANpcArgDataWarpMan);
                    break;
                case SANpcType.SANT_SAVEPOINT:
                    arg = new SANpcArgDataSavePoint();
                    argType = typeof(SANpcArgDataSavePoint);
                    break;
                case SANpcType.SANT_ENEMY:
                    arg = new SANpcArgDataEnemy();
                    argType = typeof(SANpcArgDataEnemy);
                    break;
                case SANpcType.SANT_QUEST:
                    // Types given the base SANpcArgData have no .arg settings of their own, since
                    // its Save and Load are empty.
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_SHOP:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_MAN:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_HEALER:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_CHARM:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_PETSHOP:
                    arg = new SANpcArgDataPetShop();
                    argType = typeof(SANpcArgDataPetShop);
                    break;
                case SANpcType.SANT_SIGNBOARD:
                    arg = new SANpcArgDataSignboard();
                    argType = typeof(SANpcArgDataSignboard);
                    break;
                case SANpcType.SANT_DENGON:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_POOLITEMSHOP:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_TRANSMAN:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_ITEMCHANGEMAN:
                    arg = new SANpcArgDataItemChange();
                    argType = typeof(SANpcArgDataItemChange);
                    break;
                case SANpcType.SANT_PROFESSIONSHOP:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_FREEPETSKILL:
                    arg = new SANpcArgDataFreePetSkill();
                    argType = typeof(SANpcArgDataFreePetSkill);
                    break;
                case SANpcType.SANT_PETSKILLSHOP:
                    arg = new SANpcArgDataPetSkill();
                    argType = typeof(SANpcArgDataPetSkill);
                    break;
                case SANpcType.SANT_PETFUSION:
                    arg = new SANpcArgDataPetFusion();
                    argType = typeof(SANpcArgDataPetFusion);
                    break;
                case SANpcType.SANT_WINDOWMAN:
                    arg = new SANpcArgDataWindowMan();
                    argType = typeof(SANpcArgDataWindowMan);
                    break;
                case SANpcType.SANT_LIMITSHOP:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_TIMEMAN:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_LUCKYMAN:
                    arg = new SANpcArgDataLuckyMan();
                    argType = typeof(SANpcArgDataLuckyMan);
                    break;
                case SANpcType.SANT_FAMILYMAN:
                    arg = new SANpcArgDataWindowMan();
                    argType = typeof(SANpcArgDataWindowMan);
                    break;
                case SANpcType.SANT_BANKMAN:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_GAMBLEBANK:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_GAMBLEMASTER:
                    arg = new SANpcArgDataGambleMaster();
                    argType = typeof(SANpcArgDataGambleMaster);
                    break;
                case SANpcType.SANT_GAMBLEROULETTE:
                    arg = new SANpcArgDataGambleMaster();
                    argType = typeof(SANpcArgDataGambleMaster);
                    break;
                case SANpcType.SANT_ACTION:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_WELFARE:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_AIRPLANE:
                    arg = new SANpcArgDataAirplane();
                    argType = typeof(SANpcArgDataAirplane);
                    break;
                case SANpcType.SANT_AUCTIONEER:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_BIGSMALLMASTER:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_BIGSMALLPET:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_BUS:
                    arg = new SANpcArgDataAirplane();
                    argType = typeof(SANpcArgDataAirplane);
                    break;
                case SANpcType.SANT_EXCHANGEMAN:
                    arg = new SANpcArgDataChangeEvent();
                    argType = typeof(SANpcArgDataChangeEvent);
                    break;
                case SANpcType.SANT_DUELRANKING:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_FMLETTER:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_MANORSMAN:
                    arg = new SANpcArgDataManorsMan();
                    argType = typeof(SANpcArgDataManorsMan);
                    break;
                case SANpcType.SANT_ALLDOMAN:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_CHECKMAN:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_TRANSMIGRATION:
                    arg = new SANpcArgDataTransmigration();
                    argType = typeof(SANpcArgDataTransmigration);
                    break;
                case SANpcType.SANT_BLACKSMITH:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_BOX:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_CLASS:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_DOOR:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_DOORMAN:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_FMDENGON:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_FMHEALER:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_FMPKCALLMAN:
                    arg = new SANpcArgFamilyPKCallMan();
                    argType = typeof(SANpcArgFamilyPKCallMan);
                    break;
                case SANpcType.SANT_FMPKMAN:
                    arg = new SANpcArgFamilyPKMan();
                    argType = typeof(SANpcArgFamilyPKMan);
                    break;
                case SANpcType.SANT_FMWARPMAN:
                    arg = new SANpcArgFamilyWarpMan();
                    argType = typeof(SANpcArgFamilyWarpMan);
                    break;
                case SANpcType.SANT_GUN:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_IDENTIFIER:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_JANKEN:
                    arg = new SANpcArgDataJanKen();
                    argType = typeof(SANpcArgDataJanKen);
                    break;
                case SANpcType.SANT_KEYMAN:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_ITEMSHOP:
                    arg = new SANpcArgDataItemShop();
                    argType = typeof(SANpcArgDataItemShop);
                    break;
                case SANpcType.SANT_TOWNPEOPLE:
                    arg = new SANpcArgDataMan();
                    argType = typeof(SANpcArgDataMan);
                    break;
                case SANpcType.SANT_MIC:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_MOVEWALL:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_MSG:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_MSG1:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_OLDMAN:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_QUIZ:
                    arg = new SANpcArgDataQuz();
                    argType = typeof(SANpcArgDataQuz);
                    break;
                case SANpcType.SANT_ROOMADMIN:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_SHIP:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_STEPSWITCH:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_TEMPLE:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_WINDOWHEALER:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_PETRACEMASTER:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_PETRACEPET:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_RIDERMAN:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_SCHEDULEMAN:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_NEWNPCMAN:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                case SANpcType.SANT_VIPSHOP:
                    arg = new SAVIPArgData();
                    argType = typeof(SAVIPArgData);
                    break;
                case SANpcType.SANT_TRANSERMAN:
                    arg = new SANpcArgDataTransMan();
                    argType = typeof(SANpcArgDataTransMan);
                    break;
                case SANpcType.SANT_BodyLan:
                    arg = new SANpcArgData();
                    argType = typeof(SANpcArgData);
                    break;
                // A type with no case leaves both arg and argType unchanged.
                default:
                    break;
            }
        }
        

        /// <summary>
        /// Built together with the object, so Load, Save and Update can read it before any file is
        /// loaded.
        /// </summary>
        public SANpcCreate create = new SANpcCreate();
    }

    /// <summary>
    /// An int pair used in SANpcFree both for value conditions (type, value) and for item
    /// conditions (item id, count). DisplayName gives the label a property grid shows.
    /// </summary>
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcFreeValue
    {
        /// <summary>
        /// The cast has no range check, so any stored int passes through, including one with no
        /// named enum member.
        /// </summary>
        [DisplayName("类型")]
        public SANpcFreeType Type
        {
            get
            {
                return (SANpcFreeType)type;
            }
            set
            {
                type = (int)value;
            }
        }
        [DisplayName("数值")]
        public int Value
        {
            get
            {
                return value1;
            }
            set
            {
                value1 = value;
            }
        }

        /// <summary>
        /// The raw fields that SANpcFree and SANpcFree1 read and write directly; the properties
        /// only wrap them.
        /// </summary>
        public int type;
        public int value1;

        public override string ToString()
        {
            // For example, type 3 and value1 10 give "3,10".
            return type.ToString() + "," + value1.ToString();
        }
    }

    /// <summary>
    /// A pet condition whose six fields each start at -1.
    /// </summary>
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcFreePet
    {
        [DisplayName("宠物基础ID")]
        public int PetBaseID
        {
            get
            {
                return petBaseID;
            }
            set
            {
                petBaseID = value;
            }
        }
        [DisplayName("等级等于")]
        public short PetLV
        {
            get
            {
                return petLV;
            }
            set
            {
                petLV = value;
            }
        }
        [DisplayName("等级不等于")]
        public short PetLVNot
        {
            get
            {
                return petLVNot;
            }
            set
            {
                petLVNot = value;
            }
        }
        [DisplayName("最小等级")]
        public short PetLVMin
        {
            get
            {
                return petLVMin;
            }
            set
            {
                petLVMin = value;
            }
        }
        [DisplayName("最大等级")]
        public short PetLVMax
        {
            get
            {
                return petLVMax;
            }
            set
            {
                petLVMax = value;
            }
        }
        [DisplayName("数量")]
        public short PetNum
        {
            get
            {
                return petNum;
            }
            set
            {
                petNum = value;
            }
        }

        /// <summary>
        /// -1 marks a field as unset. Save leaves such a field out, and Load leaves it at -1 when
        /// its attribute is absent.
        /// </summary>
        public int petBaseID = -1;
        public short petLV = -1;
        public short petLVNot = -1;
        public short petLVMin = -1;
        public short petLVMax = -1;
        public short petNum = -1;

        public override string ToString()
        {
            // For example, a base id of 100 with all else unset gives "100,-1,-1,-1,-1,-1".
            return petBaseID.ToString() + "," + petLV.ToString() + "," + petLVNot.ToString() + "," + petLVMin.ToString() + "," + petLVMax.ToString() + "," + petNum.ToString();
        }
        public virtual void Save(XmlElement node)
        {
            // Fields come from SANpcFreePet itself, not the runtime type, so a subclass's own
            // fields are not written. Attribute names are the field names, such as petLV.
            System.Reflection.FieldInfo[] fields = typeof(SANpcFreePet).GetFields();
            for (int n = 0; n < fields.Length; n++)
            {
                // All six fields are int or short, so each one is checked.
                if(fields[n].FieldType== typeof(int) || fields[n].FieldType == typeof(short))
                {
                    // Convert.ToInt32 handles both a boxed int and a boxed short, so one
                    // comparison covers both types. For example, petLV 5 writes petLV="5", while
                    // petNum -1 writes nothing.
                    if (Convert.ToInt32(fields[n].GetValue(this)) != -1)
                        node.SetAttribute(fields[n].Name, fields[n].GetValue(this).ToString());
                }
            }
        }
        /// <summary>
        /// Sets only the fields whose attribute is present. The others keep their current values,
        /// which are -1 on a new object.
        /// </summary>
        public virtual void Load(XmlNode node)
        {
            System.Reflection.FieldInfo[] fields = typeof(SANpcFreePet).GetFields();
            for (int n = 0; n < fields.Length; n++)
            {
                if (fields[n].FieldType == typeof(int))
                {
                    int temp = 0;
                    if (node.Attributes[fields[n].Name] != null)
                    {
                        GameDefine.ParseInt(node.Attributes[fields[n].Name].Value, out temp);
                        fields[n].SetValue(this, temp);
                    }
                }
                else if (fields[n].FieldType == typeof(short))
                {
                    short temp = 0;
                    if (node.Attributes[fields[n].Name] != null)
                    {
                        GameDefine.ParseShort(node.Attributes[fields[n].Name].Value, out temp);
                        fields[n].SetValue(this, temp);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Conditions made of numbered value pairs, numbered item pairs and pet child elements.
    /// </summary>
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcFree
    {
        [DisplayName("数值条件")]
        public List<SANpcFreeValue> Values
        {
            get
            {
                return values;
            }
            set
            {
                values = value;
            }
        }
        [DisplayName("道具条件")]
        public List<SANpcFreeValue> Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }
        [DisplayName("宠物条件")]
        public List<SANpcFreePet> Pet
        {
            get
            {
                return pet;
            }
            set
            {
                pet = value;
            }
        }

        /// <summary>
        /// All three lists start empty. Load appends to them, so it should run on a fresh object.
        /// </summary>
        public List<SANpcFreeValue> values = new List<SANpcFreeValue>();
        public List<SANpcFreeValue> items = new List<SANpcFreeValue>();
        public List<SANpcFreePet> pet = new List<SANpcFreePet>();

        public override string ToString()
        {
            // A fixed label, so every condition shows the same text in a collapsed property grid
            // row.
            return "条件";
        }

        /// <summary>
        /// Writes t0/tv0, t1/tv1 and so on, and item0/itemNum0 and so on, in list order. Load reads
        /// them all back.
        /// </summary>
        public void Save(XmlDocument doc,XmlElement xml)
        {
            // The index n is the list position, so pair n goes to tN/tvN. SetAttribute replaces
            // attributes of the same name but leaves others, so save into a new element.
            for (int n = 0; n < values.Count; n++)
            {
                xml.SetAttribute("t" + n, values[n].type.ToString());
                xml.SetAttribute("tv" + n, values[n].value1.ToString());
            }
            for (int n = 0; n < items.Count; n++)
            {
                xml.SetAttribute("item" + n, items[n].type.ToString());
                xml.SetAttribute("itemNum" + n, items[n].value1.ToString());
            }
            // Each pet becomes its own <pet> child, holding only its fields that are not -1.
            for (int n = 0; n < pet.Count; n++)
            {
                XmlElement e= doc.CreateElement("pet");
                pet[n].Save(e);
                xml.AppendChild(e);
            }
        }

        public void Load(XmlNode node)
        {
            // Indexes from 0 to at least 31, or up to the attribute count if that is larger. For
            // example, 3 values and 2 items make 10 attributes, so indexes 0 to 31 are tried. A
            // gap, such as t0 and t2 with no t1, yields two entries that the next save numbers 0
            // and 1.
            for (int n = 0; n < Math.Max(32, node.Attributes.Count); n++)
            {
                if (node.Attributes["t" + n] != null)
                {
                    SANpcFreeValue value = new SANpcFreeValue();
                    GameDefine.ParseInt(node.Attributes["t" + n].Value, out value.type);
                    // tvN is read whenever tN exists. A tN without its tvN makes the .Value access
                    // throw a NullReferenceException, and itemN without itemNumN does the same.
                    GameDefine.ParseInt(node.Attributes["tv" + n].Value, out value.value1);
                    values.Add(value);
                }
                if (node.Attributes["item" + n] != null)
                {
                    SANpcFreeValue value = new SANpcFreeValue();
                    GameDefine.ParseInt(node.Attributes["item" + n].Value, out value.type);
                    GameDefine.ParseInt(node.Attributes["itemNum" + n].Value, out value.value1);
                    items.Add(value);
                }
            }
            XmlNodeList nodeList;
            // Selects only direct <pet> children, in document order, each loaded into a new
            // SANpcFreePet.
            nodeList = node.SelectNodes("pet");
            if (nodeList != null)
            {
                foreach (XmlNode xn in nodeList)
                {
                    SANpcFreePet p = new SANpcFreePet();
                    p.Load(xn);
                    pet.Add(p);
                }
            }
        }
    }

    /// <summary>
    /// Holds the same conditions as SANpcFree, plus a jump target stored as a &lt;to&gt; child with
    /// map, x and y attributes.
    /// </summary>
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcFree1
    {
        [DisplayName("数值条件")]
        public List<SANpcFreeValue> Values
        {
            get
            {
                return values;
            }
            set
            {
                values = value;
            }
        }
        [DisplayName("道具条件")]
        public List<SANpcFreeValue> Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }
        [DisplayName("宠物条件")]
        public List<SANpcFreePet> Pet
        {
            get
            {
                return pet;
            }
            set
            {
                pet = value;
            }
        }
        [DisplayName("跳转坐标")]
        public MapPos To
        {
            get
            {
                return to;
            }
            set
            {
                to = value;
            }
        }

        public List<SANpcFreeValue> values = new List<SANpcFreeValue>();
        public List<SANpcFreeValue> items = new List<SANpcFreeValue>();
        public List<SANpcFreePet> pet = new List<SANpcFreePet>();
        /// <summary>
        /// Starts as a new MapPos, so Save can always write it.
        /// </summary>
        public MapPos to = new MapPos();

        public override string ToString()
        {
            return "条件";
        }

        public void Save(XmlDocument doc, XmlElement xml)
        {
            for (int n = 0; n < values.Count; n++)
            {
                xml.SetAttribute("t" + n, values[n].type.ToString());
                xml.SetAttribute("tv" + n, values[n].value1.ToString());
            }
            for (int n = 0; n < items.Count; n++)
            {
                xml.SetAttribute("item" + n, items[n].type.ToString());
                xml.SetAttribute("itemNum" + n, items[n].value1.ToString());
            }
            for (int n = 0; n < pet.Count; n++)
            {
                XmlElement e = doc.CreateElement("pet");
                pet[n].Save(e);
                xml.AppendChild(e);
            }
            // The target is always written, even when it was never set, so every saved condition
            // has a <to> child.
            XmlElement e1 = doc.CreateElement("to");
            e1.SetAttribute("map", to.mapID.ToString());
            e1.SetAttribute("x", to.x.ToString());
            e1.SetAttribute("y", to.y.ToString());
            xml.AppendChild(e1);
        }

        public void Load(XmlNode node)
        {
            // The same numbered pairs and the same 32-or-more index bound as SANpcFree.Load. Lists
            // are appended to, so load into a fresh object.
            for (int n = 0; n < Math.Max(32, node.Attributes.Count); n++)
            {
                if (node.Attributes["t" + n] != null)
                {
                    SANpcFreeValue value = new SANpcFreeValue();
                    GameDefine.ParseInt(node.Attributes["t" + n].Value, out value.type);
                    GameDefine.ParseInt(node.Attributes["tv" + n].Value, out value.value1);
                    values.Add(value);
                }
                if (node.Attributes["item" + n] != null)
                {
                    SANpcFreeValue value = new SANpcFreeValue();
                    GameDefine.ParseInt(node.Attributes["item" + n].Value, out value.type);
                    GameDefine.ParseInt(node.Attributes["itemNum" + n].Value, out value.value1);
                    items.Add(value);
                }
                // The lookup sits inside the loop, so it runs on every pass and sets the same
                // target from the first <to> child each time.
                XmlNode sto = node.SelectSingleNode("to");
                if (sto != null)
                {
                    // Once a <to> child exists, it must carry map, x and y. A missing one makes
                    // the .Value access throw.
                    GameDefine.ParseInt(sto.Attributes["map"].Value, out to.mapID);
                    GameDefine.ParseShort(sto.Attributes["x"].Value, out to.x);
                    GameDefine.ParseShort(sto.Attributes["y"].Value, out to.y);
                }
            }
            XmlNodeList nodeList;
            nodeList = node.SelectNodes("pet");
            if (nodeList != null)
            {
                foreach (XmlNode xn in nodeList)
                {
                    SANpcFreePet p = new SANpcFreePet();
                    p.Load(xn);
                    pet.Add(p);
                }
            }
        }
    }

    /// <summary>
    /// An item id with a count. itemID starts at -1, and itemNum starts at 0.
    /// </summary>
    [TypeConverter(typeof(EditorExpandableObjectConverter))]
    public class SANpcItem
    {
        [DisplayName("道具ID")]
        public int ItemID
        {
            get
            {
                return itemID;
            }
            set
            {
                itemID = value;
            }
        }
        [DisplayName("道具数量")]
        public int ItemNum
        {
            get
            {
                return itemNum;
            }
            set
            {
                itemNum = value;
            }
        }

        public int itemID=-1;
        public int itemNum;

        public override string ToString()
        {
            // For example, item 7 with count 2 gives "7,2".
            return itemID.ToString()+","+itemNum.ToString();
        }
    }

    /// <summary>
    /// The base of every argument class. Its Save and Load do nothing, and it carries the
    /// reflection helpers that subclasses and SANpc.Save use.
    /// </summary>
    public class SANpcArgData
    {
        public virtual void Save(string path)
        { }
        public virtual void Load(string path)
        { }

        /// <summary>
        /// Writes the obj fields of type whose text differs from the same field in newObj, a
        /// freshly built object that stands for the defaults.
        /// </summary>
        public virtual void SaveFieldInfo(Type type, XmlElement node, Object obj, Object newObj)
        {
            // GetFields returns public fields only, not properties, so the attribute names are the
            // field names, such as startMsg rather than StartMsg.
            System.Reflection.FieldInfo[] fields = type.GetFields();
            for (int n = 0; n < fields.Length; n++)
            {
                // Only int, short, float and string fields are written. List fields such as skills
                // are skipped, so each subclass writes them itself.
                if (fields[n].FieldType == typeof(int) || fields[n].FieldType == typeof(short) || fields[n].FieldType == typeof(float) || fields[n].FieldType == typeof(string))
                {
                    // The comparison is on ToString text. For example, startMsg 5 against the
                    // default -1 writes startMsg="5", while -1 writes nothing.
                    if (fields[n].GetValue(newObj).ToString() != fields[n].GetValue(obj).ToString())
                        node.SetAttribute(fields[n].Name, fields[n].GetValue(obj).ToString());
                }
            }
        }
        /// <summary>
        /// Reads each public int, short, float or string field of type from the attribute of the
        /// same name on node, through the matching GameDefine parser.
        /// </summary>
        public virtual void LoadFieldInfo(Type type, XmlNode node, Object obj)
        {
            System.Reflection.FieldInfo[] fields = type.GetFields();
            for (int n = 0; n < fields.Length; n++)
            {
                if (fields[n].FieldType == typeof(int))
                {
                    int temp = 0;
                    // A missing attribute leaves the field as it was. A null node makes
                    // node.Attributes throw a NullReferenceException.
                    if (node.Attributes[fields[n].Name] != null)
                    {
                        GameDefine.ParseInt(node.Attributes[fields[n].Name].Value, out temp);
                        fields[n].SetValue(obj, temp);
                    }
                }
                else if (fields[n].FieldType == typeof(short))
                {
                    short temp = 0;
                    if (node.Attributes[fields[n].Name] != null)
                    {
                        GameDefine.ParseShort(node.Attributes[fields[n].Name].Value, out temp);
                        fields[n].SetValue(obj, temp);
                    }
                }
                else if (fields[n].FieldType == typeof(float))
                {
                    float temp = 0;
                    if (node.Attributes[fields[n].Name] != null)
                    {
                        GameDefine.ParseFloat(node.Attributes[fields[n].Name].Value, out temp);
                        fields[n].SetValue(obj, temp);
                    }
                }
                else if (fields[n].FieldType == typeof(string))
                {
                    string temp = "";
                    if (node.Attributes[fields[n].Name] != null)
                    {
                        GameDefine.ParseString(node.Attributes[fields[n].Name].Value, out temp);
                        fields[n].SetValue(obj, temp);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Settings for the free pet skill NPC: four message ids, two extra numbers and a skill list.
    /// The file layout is root/petSkill, with the skill list on a skill child.
    /// </summary>
    public class SANpcArgDataFreePetSkill : SANpcArgData
    {
        [DisplayName("开始文本")]
        public short StartMsg
        {
            get
            {
                return startMsg;
            }
            set
            {
                startMsg = value;
            }
        }
        [DisplayName("内容文本")]
        public short MainMsg
        {
            get
            {
                return mainMsg;
            }
            set
            {
                mainMsg = value;
            }
        }
        [DisplayName("取消文本")]
        public short NothingMsg
        {
            get
            {
                return nothingMsg;
            }
            set
            {
                nothingMsg = value;
            }
        }
        [DisplayName("错误文本")]
        public short ErrorMsg
        {
            get
            {
                return errorMsg;
            }
            set
            {
                errorMsg = value;
            }
        }
        [DisplayName("技能")]
        public List<short> Skills
        {
            get
            {
                return skills;
            }
            set
            {
                skills = value;
            }
        }

        /// <summary>
        /// A default of -1 means an unchanged message id is left out of the file.
        /// </summary>
        public short startMsg = -1;
        public short mainMsg = -1;
        public short nothingMsg = -1;
        public short errorMsg = -1;

        /// <summary>
        /// It has no property, so it is reached only through the field. It is written only when it
        /// is not 0.
        /// </summary>
        public float skillRate;

        /// <summary>
        /// It has no property either. It is written only when it is not -1.
        /// </summary>
        public short proClass = -1;
        /// <summary>
        /// Not handled by the reflection helpers, so Save and Load treat it separately as s0, s1
        /// and so on.
        /// </summary>
        public List<short> skills = new List<short>();

        public override void Save(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement xml = doc.CreateElement("root");
            doc.AppendChild(xml);
            
            // The scalar fields go on this element as attributes, and the skill list goes on its
            // skill child.
            XmlElement e = doc.CreateElement("petSkill");
            xml.AppendChild(e);
            XmlElement e1 = doc.CreateElement("skill");
            e.AppendChild(e1);
            // The attributes go on e, the petSkill element, not on the skill child.
            SaveFieldInfo(typeof(SANpcArgDataFreePetSkill), e, this, new SANpcArgDataFreePetSkill());
            // For example, skills [12, 40] give s0="12" s1="40" on the skill element. An empty
            // list leaves it with no attributes.
            for (int n = 0; n < skills.Count; n++)
                e1.SetAttribute("s" + n, skills[n].ToString());
            
            // Replaces any file at path with this new document.
            doc.Save(path);
        }
        /// <summary>
        /// Skills are appended, so load into a fresh object. Any exception, such as a missing file,
        /// bad XML or a missing root/petSkill node, is thrown on to the caller.
        /// </summary>
        public override void Load(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);

                XmlNode node = doc.SelectSingleNode("root/petSkill");
                Type type = typeof(SANpcArgDataFreePetSkill);

                // The scalar fields are read from root/petSkill, the same element that Save wrote
                // them to.
                LoadFieldInfo(type, node, this);

                // When the skill child is absent, the list is left unchanged.
                XmlNode skillNode = doc.SelectSingleNode("root/petSkill/skill");
                if (skillNode != null)
                {
                    // s0 to s31 are read, and on up to the attribute count, so every skill is read
                    // back.
                    for (int n = 0; n < Math.Max(32, skillNode.Attributes.Count); n++)
                    {
                        if (skillNode.Attributes["s" + n] != null)
                        {
                            short temp = 0;
                            GameDefine.ParseShort(skillNode.Attributes["s" + n].Value, out temp);
                            skills.Add(temp);
                        }
                    }
                }
            }
            catch (Exception)
            { throw; }
        }
    }

    /// <summary>
    /// Settings for the pet skill shop NPC: one message id, one number and a skill list. The file
    /// layout is root/petSkillShop, with the skill list on a petSkill child.
    /// </summary>
    public class SANpcArgDataPetSkill : SANpcArgData
    {
        [DisplayName("内容文本")]
        public short MainMsg
        {
            get
            {
                return mainMsg;
            }
            set
            {
                mainMsg = value;
            }
        }
        [DisplayName("技能")]
        public List<short> Skills
        {
            get
            {
                return skills;
            }
            set
            {
                skills = value;
            }
        }

        /// <summary>
        /// Left out of the file while it holds its default of -1.
        /// </summary>
        public short mainMsg = -1;

        /// <summary>
        /// It has no property and is written only when it is not 0.
        /// </summary>
        public float skillRate;

        public List<short> skills = new List<short>();

        public override void Save(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement xml = doc.CreateElement("root");
            doc.AppendChild(xml);

            // Holds the scalar attributes, while its petSkill child holds s0, s1 and so on.
            XmlElement e = doc.CreateElement("petSkillShop");
            xml.AppendChild(e);
            XmlElement e1 = doc.CreateElement("petSkill");
            e.AppendChild(e1);
            // The scalar fields are written to petSkillShop, and the list is written to the child
            // on the next line.
            SaveFieldInfo(typeof(SANpcArgDataPetSkill), e, this, new SANpcArgDataPetSkill());
            for (int n = 0; n < skills.Count; n++)
                e1.SetAttribute("s" + n, skills[n].ToString());

            // Overwrites any file at path with this new document.
            doc.Save(path);
        }
        /// <summary>
        /// Like the free pet skill load, this appends skills and throws every exception on to the
        /// caller, a missing root/petSkillShop node among them.
        /// </summary>
        public override void Load(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);

                XmlNode node = doc.SelectSingleNode("root/petSkillShop");
                Type type = typeof(SANpcArgDataPetSkill);

                // The scalar fields are read from the petSkillShop element that Save wrote them
                // to.
                LoadFieldInfo(type, node, this);

                // When the petSkill child is absent, skills keeps whatever it held.
                XmlNode skillNode = doc.SelectSingleNode("root/petSkillShop/petSkill");
                if (skillNode != null)
                {
                    // s0 to s31 are read, and on up to the attribute count.
                    for (int n = 0; n < Math.Max(32, skillNode.Attributes.Count); n++)
                    {
                        if (skillNode.Attributes["s" + n] != null)
                        {
                            short temp = 0;
                            GameDefine.ParseShort(skillNode.Attributes["s" + n].Value, out temp);
                            skills.Add(temp);
                        }
                    }
                }
            }
            catch (Exception)
            { throw; }
        }
    }
}
