/*
 * Holds one group record: a name, two item slots and ten enemy slots, each enemy slot matched by
 * index to an enemyPro value, all exposed as properties for a Windows Forms property grid. As with
 * the other SAData records, GetID and SetID work on id, and NewID chooses the next free id within
 * a list. GetIDName labels the record by id and name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SAModEditor
{
    public class SAGroup : SAData
    {
        public int id;
        public int enemyPro0;
        public int enemyPro1;
        public int enemyPro2;
        public int enemyPro3;
        public int enemyPro4;
        public int enemyPro5;
        public int enemyPro6;
        public int enemyPro7;
        public int enemyPro8;
        public int enemyPro9;
        /// <summary>
        /// name starts as an empty string, so GetIDName gives the id followed by a trailing space
        /// for an unnamed group.
        /// </summary>
        public string name = "";
        /// <summary>
        /// Item and enemy slots start at -1 while the enemyPro fields start at 0, so a new group
        /// holds -1 in all twelve slots and 0 in all ten enemyPro values.
        /// </summary>
        public int item0 = -1;
        public int item1 = -1;
        public int enemy0 = -1;
        public int enemy1 = -1;
        public int enemy2 = -1;
        public int enemy3 = -1;
        public int enemy4 = -1;
        public int enemy5 = -1;
        public int enemy6 = -1;
        public int enemy7 = -1;
        public int enemy8 = -1;
        public int enemy9 = -1;

        [DisplayName("ID"), Category("					基础")]
        public int ID { get { return id; } set { id = value; } }
        [DisplayName("名字"), Category("					基础")]
        public string Name { get { return name; } set {name = value; } }
        [DisplayName("需要道具1"), Category("					基础")]
        public int Item0 { get { return item0; } set { item0 = value; } }
        [DisplayName("需要道具2"), Category("					基础")]
        public int Item1 { get { return item1; } set { item1 = value; } }
        /// <summary>
        /// The properties Group0 to Group9 read and write enemy0 to enemy9, so code using the
        /// properties and code using the fields reach the same values under different names.
        /// </summary>
        [DisplayName("怪物1"), Category("					基础")]
        public int Group0 { get { return enemy0; } set { enemy0 = value; } }
        [DisplayName("怪物2"), Category("					基础")]
        public int Group1 { get { return enemy1; } set { enemy1 = value; } }
        [DisplayName("怪物3"), Category("					基础")]
        public int Group2 { get { return enemy2; } set { enemy2 = value; } }
        [DisplayName("怪物4"), Category("					基础")]
        public int Group3 { get { return enemy3; } set { enemy3 = value; } }
        [DisplayName("怪物5"), Category("					基础")]
        public int Group4 { get { return enemy4; } set { enemy4 = value; } }
        [DisplayName("怪物6"), Category("					基础")]
        public int Group5 { get { return enemy5; } set { enemy5 = value; } }
        [DisplayName("怪物7"), Category("					基础")]
        public int Group6 { get { return enemy6; } set { enemy6 = value; } }
        [DisplayName("怪物8"), Category("					基础")]
        public int Group7 { get { return enemy7; } set { enemy7 = value; } }
        [DisplayName("怪物9"), Category("					基础")]
        public int Group8 { get { return enemy8; } set { enemy8 = value; } }
        [DisplayName("怪物10"), Category("					基础")]
        public int Group9 { get { return enemy9; } set { enemy9 = value; } }
        /// <summary>
        /// Likewise GroupPro0 to GroupPro9 map onto enemyPro0 to enemyPro9, and index n of GroupPro
        /// pairs with index n of Group.
        /// </summary>
        [DisplayName("怪物几率1"), Category("					基础")]
        public int GroupPro0 { get { return enemyPro0; } set { enemyPro0 = value; } }
        [DisplayName("怪物几率2"), Category("					基础")]
        public int GroupPro1 { get { return enemyPro1; } set { enemyPro1 = value; } }
        [DisplayName("怪物几率3"), Category("					基础")]
        public int GroupPro2 { get { return enemyPro2; } set { enemyPro2 = value; } }
        [DisplayName("怪物几率4"), Category("					基础")]
        public int GroupPro3 { get { return enemyPro3; } set { enemyPro3 = value; } }
        [DisplayName("怪物几率5"), Category("					基础")]
        public int GroupPro4 { get { return enemyPro4; } set { enemyPro4 = value; } }
        [DisplayName("怪物几率6"), Category("					基础")]
        public int GroupPro5 { get { return enemyPro5; } set { enemyPro5 = value; } }
        [DisplayName("怪物几率7"), Category("					基础")]
        public int GroupPro6 { get { return enemyPro6; } set { enemyPro6 = value; } }
        [DisplayName("怪物几率8"), Category("					基础")]
        public int GroupPro7 { get { return enemyPro7; } set { enemyPro7 = value; } }
        [DisplayName("怪物几率9"), Category("					基础")]
        public int GroupPro8 { get { return enemyPro8; } set { enemyPro8 = value; } }
        [DisplayName("怪物几率10"), Category("					基础")]
        public int GroupPro9 { get { return enemyPro9; } set { enemyPro9 = value; } }

        public override int GetID() { return id; }
        public override void SetID(int i) { id = i; }

        /// <summary>
        /// Returns the smallest id not below list.Count that no element holds, or 0 for an empty
        /// list. Elements must be SAGroup, since the as cast yields null for anything else and
        /// reading id then throws.
        /// </summary>
        public override int NewID<T>(List<T> list)
        {
            int num = list.Count;
            for(int i =0;i < list.Count;i++)
                if((list[i] as SAGroup).id == num)
                {
                    num++;
                    // Resetting i to -1 restarts the scan from index 0, because an element already
                    // passed might hold the raised candidate. Example: ids {4, 3, 1} with Count 3
                    // clash at index 1, so the candidate becomes 4. The restart finds 4 at index
                    // 0, the candidate becomes 5, and 5 is returned.
                    i = -1;
                }
            return num;
        }

        public override string GetIDName()
        {
            return id.ToString() + " " + name;
        }
    }
}
