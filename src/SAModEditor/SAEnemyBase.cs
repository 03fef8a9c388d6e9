/*
 * Holds one enemy record as a flat set of public fields, most of them wrapped in properties tagged
 * with DisplayName and Category, the attributes a Windows Forms PropertyGrid reads to label and
 * group entries. It derives from SAData and overrides four members. GetID and SetID read and write
 * id. NewID picks the next free id for a list of records. GetIDName builds a text label from id
 * and name. The fields rare, size, amalgamation and the atom sets have no property, so a
 * property-based view does not list them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SAModEditor
{
    public class SAEnemyBase : SAData
    {
        public string name;
        public int id;
        public int initNum;
        public float levelUpPoint;
        public int baseVitality;
        public int baseStrength;
        public int baseToughness;
        public int baseDexterity;
        public int ai;
        public int get;
        public int earth;
        public int water;
        public int fire;
        public int wind;
        public int poison;
        public int paralysis;
        public int sleep;
        public int stone;
        public int drunk;
        public int confusion;
        public int petSkill0;
        public int petSkill1;
        public int petSkill2;
        public int petSkill3;
        public int petSkill4;
        public int petSkill5;
        public int petSkill6;
        public int rare;
        public int critical;
        public int counter;
        public int slot;
        public int action;
        public int petFlag;
        /// <summary>
        /// The atom fields come in five sets of three (BaseAdd, FixMin, FixMax, indexed 0 to 4) and
        /// have no property wrapper, so they travel with the record but cannot be edited through
        /// the grid.
        /// </summary>
        public int size;
        public int atomBaseAdd0;
        public int atomFixMin0;
        public int atomFixMax0;
        public int atomBaseAdd1;
        public int atomFixMin1;
        public int atomFixMax1;
        public int atomBaseAdd2;
        public int atomFixMin2;
        public int atomFixMax2;
        public int atomBaseAdd3;
        public int atomFixMin3;
        public int atomFixMax3;
        public int atomBaseAdd4;
        public int atomFixMin4;
        public int atomFixMax4;
        public int limitLevel;
        public int amalgamation;
        /// <summary>
        /// The five material slots start at -1 rather than the 0 every other int field gets, so a
        /// newly created record holds -1 in each until it is set.
        /// </summary>
        public int material0 = -1;
        public int material1 = -1;
        public int material2 = -1;
        public int material3 = -1;
        public int material4 = -1;

        /// <summary>
        /// The category strings begin with different numbers of tab characters, which do not show
        /// in the grid but change how the names compare when sorted; compared character by
        /// character, 基础 with five tabs comes before 属性 with four, which comes before 其他 with none.
        /// </summary>
        [DisplayName("ID"), Category("					基础")]
        public int ID { get { return id; } set { id = value; } }
        [DisplayName("名字"), Category("					基础")]
        public string Name { get { return name; } set { name = value; } }
        [DisplayName("动作"), Category("					基础")]
        public int Action { get { return action; } set { action = value; } }
        [DisplayName("初始属性点"), Category("				属性")]
        public int InitNum { get { return initNum; } set { initNum = value; } }
        [DisplayName("成长"), Category("				属性")]
        public float LevelUpPoint { get { return levelUpPoint; } set { levelUpPoint = value; } }
        [DisplayName("等级限制"), Category("				属性")]
        public int LimitLevel { get { return limitLevel; } set { limitLevel = value; } }
        [DisplayName("基础体力值"), Category("				属性")]
        public int BaseVitality { get { return baseVitality; } set { baseVitality = value; } }
        [DisplayName("基础腕力值"), Category("				属性")]
        public int BaseStrength { get { return baseStrength; } set { baseStrength = value; } }
        [DisplayName("基础耐力值"), Category("				属性")]
        public int BaseToughness { get { return baseToughness; } set { baseToughness = value; } }
        [DisplayName("基础敏捷值"), Category("				属性")]
        public int BaseDexterity { get { return baseDexterity; } set { baseDexterity = value; } }
        [DisplayName("会心率"), Category("				属性")]
        public int Critical { get { return critical; } set { critical = value; } }
        [DisplayName("反击率"), Category("				属性")]
        public int Counter { get { return counter; } set { counter = value; } }
        [DisplayName("地"), Category("				属性")]
        public int Earth { get { return earth; } set { earth = value; } }
        [DisplayName("水"), Category("				属性")]
        public int Water { get { return water; } set { water = value; } }
        [DisplayName("火"), Category("				属性")]
        public int Fire { get { return fire; } set { fire = value; } }
        [DisplayName("风"), Category("				属性")]
        public int Wind { get { return wind; } set { wind = value; } }
        [DisplayName("毒抗性"), Category("				属性")]
        public int Poison { get { return poison; } set { poison = value; } }
        [DisplayName("麻痹抗性"), Category("				属性")]
        public int Paralysis { get { return paralysis; } set { paralysis = value; } }
        [DisplayName("睡眠抗性"), Category("				属性")]
        public int Sleep { get { return sleep; } set { sleep = value; } }
        [DisplayName("石化抗性"), Category("				属性")]
        public int Stone { get { return stone; } set { stone = value; } }
        [DisplayName("酒醉抗性"), Category("				属性")]
        public int Drunk { get { return drunk; } set { drunk = value; } }
        [DisplayName("混乱抗性"), Category("				属性")]
        public int Confusion { get { return confusion; } set { confusion = value; } }
        [DisplayName("技能数"), Category("				属性")]
        public int Slot { get { return slot; } set { slot = value; } }
        [DisplayName("技能1"), Category("				属性")]
        public int PetSkill0 { get { return petSkill0; } set { petSkill0 = value; } }
        [DisplayName("技能2"), Category("				属性")]
        public int PetSkill1 { get { return petSkill1; } set { petSkill1 = value; } }
        [DisplayName("技能3"), Category("				属性")]
        public int PetSkill2 { get { return petSkill2; } set { petSkill2 = value; } }
        [DisplayName("技能4"), Category("				属性")]
        public int PetSkill3 { get { return petSkill3; } set { petSkill3 = value; } }
        [DisplayName("技能5"), Category("				属性")]
        public int PetSkill4 { get { return petSkill4; } set { petSkill4 = value; } }
        [DisplayName("技能6"), Category("				属性")]
        public int PetSkill5 { get { return petSkill5; } set { petSkill5 = value; } }
        [DisplayName("技能7"), Category("				属性")]
        public int PetSkill6 { get { return petSkill6; } set { petSkill6 = value; } }
        /// <summary>
        /// Exposes the int petFlag as a bool: any nonzero value reads as true, so petFlag 2 shows
        /// as true, and writing stores exactly 1 or 0, so editing it through the grid turns a
        /// stored 2 into 1.
        /// </summary>
        [DisplayName("可捕捉"), Category("其他")]
        public bool PetFlag { get { return petFlag != 0; } set { petFlag = (value ? 1 : 0); } }
        [DisplayName("捕捉率"), Category("其他")]
        public int Get { get { return get; } set { get = value; } }
        [DisplayName("AI"), Category("其他")]
        public int AI { get { return ai; } set { ai = value; } }
        [DisplayName("合成材料1"), Category("其他")]
        public int Material0 { get { return material0; } set { material0 = value; } }
        [DisplayName("合成材料2"), Category("其他")]
        public int Material1 { get { return material1; } set { material1 = value; } }
        [DisplayName("合成材料3"), Category("其他")]
        public int Material2 { get { return material2; } set { material2 = value; } }
        [DisplayName("合成材料4"), Category("其他")]
        public int Material3 { get { return material3; } set { material3 = value; } }
        [DisplayName("合成材料5"), Category("其他")]
        public int Material4 { get { return material4; } set { material4 = value; } }

        /// <summary>
        /// GetID and SetID let code that holds only an SAData reach id; SetID and the ID property
        /// write the same field.
        /// </summary>
        public override int GetID() { return id; }
        public override void SetID(int i) { id = i; }

        /// <summary>
        /// Returns the smallest id that is at least list.Count and not held by any element, or 0
        /// for an empty list. Every element must be an SAEnemyBase, since the as cast yields null
        /// for any other type and reading id then throws.
        /// </summary>
        public override int NewID<T>(List<T> list)
        {
            // Starting at Count means a list whose ids are exactly 0 to Count-1 gets Count on the
            // first pass with no retry.
            int num = list.Count;
            for (int i = 0; i < list.Count; i++)
                if ((list[i] as SAEnemyBase).id == num)
                {
                    num++;
                    // Setting i to -1 makes the loop's i++ resume at index 0, because an element
                    // already passed may hold the raised candidate. Example: ids {0, 1, 3} start
                    // the candidate at 3, which clashes at index 2, so 4 is tried, the rescan
                    // finds no match and 4 is returned; ids {5, 9} return 2 at once. Each clash
                    // rescans the whole list, so the worst case grows with the square of its
                    // length.
                    i = -1;
                }
            return num;
        }

        /// <summary>
        /// The label is id, a space, then name; a null name concatenates as empty text, so id 12
        /// with no name yields "12 ".
        /// </summary>
        public override string GetIDName()
        {
            return id.ToString() + " " + name;
        }
    }
}
