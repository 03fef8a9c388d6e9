/*
 * Holds one record that ties a map id, two x/y pairs and min, max and num values to ten group ids,
 * each paired by index with a groupPro value. All fields except unkown are exposed as properties
 * for a Windows Forms property grid. Like the other SAData records, it reads and sets id through
 * GetID and SetID and finds the next free id for a list with NewID. GetIDName labels it from the
 * id, the map and both x/y pairs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SAModEditor
{
    public class SAEnemyCount : SAData
    {
        public int id;
        public int mapID;
        public int x1;
        public int y1;
        public int x2;
        public int y2;
        public int min;
        public int max;
        public int num;
        /// <summary>
        /// unkown is the only field without a property, so it is kept in the record but is not
        /// shown or edited through the grid.
        /// </summary>
        public int unkown;
        /// <summary>
        /// group0 to group9 line up by index with groupPro0 to groupPro9; the class does not check
        /// that a group id exists or that the groupPro values reach any particular total.
        /// </summary>
        public int group0;
        public int group1;
        public int group2;
        public int group3;
        public int group4;
        public int group5;
        public int group6;
        public int group7;
        public int group8;
        public int group9;
        public int groupPro0;
        public int groupPro1;
        public int groupPro2;
        public int groupPro3;
        public int groupPro4;
        public int groupPro5;
        public int groupPro6;
        public int groupPro7;
        public int groupPro8;
        public int groupPro9;

        /// <summary>
        /// Every property here shares one category string, so the grid lists them all under a
        /// single heading, and the leading tabs have no other category in this class to sort
        /// against.
        /// </summary>
        [DisplayName("ID"), Category("					基础")]
        public int ID { get { return id; } set { id = value; } }
        [DisplayName("地图"), Category("					基础")]
        public int MapID { get { return mapID; } set { mapID = value; } }
        [DisplayName("X1"), Category("					基础")]
        public int X1 { get { return x1; } set { x1 = value; } }
        [DisplayName("Y1"), Category("					基础")]
        public int Y1 { get { return y1; } set { y1 = value; } }
        [DisplayName("X2"), Category("					基础")]
        public int X2 { get { return x2; } set { x2 = value; } }
        [DisplayName("Y2"), Category("					基础")]
        public int Y2 { get { return y2; } set { y2 = value; } }
        [DisplayName("Min"), Category("					基础")]
        public int Min { get { return min; } set { min = value; } }
        [DisplayName("Max"), Category("					基础")]
        public int Max { get { return max; } set { max = value; } }
        [DisplayName("数量"), Category("					基础")]
        public int Num { get { return num; } set { num = value; } }
        [DisplayName("怪物组1"), Category("					基础")]
        public int Group0 { get { return group0; } set { group0 = value; } }
        [DisplayName("怪物组2"), Category("					基础")]
        public int Group1 { get { return group1; } set { group1 = value; } }
        [DisplayName("怪物组3"), Category("					基础")]
        public int Group2 { get { return group2; } set { group2 = value; } }
        [DisplayName("怪物组4"), Category("					基础")]
        public int Group3 { get { return group3; } set { group3 = value; } }
        [DisplayName("怪物组5"), Category("					基础")]
        public int Group4 { get { return group4; } set { group4 = value; } }
        [DisplayName("怪物组6"), Category("					基础")]
        public int Group5 { get { return group5; } set { group5 = value; } }
        [DisplayName("怪物组7"), Category("					基础")]
        public int Group6 { get { return group6; } set { group6 = value; } }
        [DisplayName("怪物组8"), Category("					基础")]
        public int Group7 { get { return group7; } set { group7 = value; } }
        [DisplayName("怪物组9"), Category("					基础")]
        public int Group8 { get { return group8; } set { group8 = value; } }
        [DisplayName("怪物组10"), Category("					基础")]
        public int Group9 { get { return group9; } set { group9 = value; } }
        [DisplayName("怪物组几率1"), Category("					基础")]
        public int GroupPro0 { get { return groupPro0; } set { groupPro0 = value; } }
        [DisplayName("怪物组几率2"), Category("					基础")]
        public int GroupPro1 { get { return groupPro1; } set { groupPro1 = value; } }
        [DisplayName("怪物组几率3"), Category("					基础")]
        public int GroupPro2 { get { return groupPro2; } set { groupPro2 = value; } }
        [DisplayName("怪物组几率4"), Category("					基础")]
        public int GroupPro3 { get { return groupPro3; } set { groupPro3 = value; } }
        [DisplayName("怪物组几率5"), Category("					基础")]
        public int GroupPro4 { get { return groupPro4; } set { groupPro4 = value; } }
        [DisplayName("怪物组几率6"), Category("					基础")]
        public int GroupPro5 { get { return groupPro5; } set { groupPro5 = value; } }
        [DisplayName("怪物组几率7"), Category("					基础")]
        public int GroupPro6 { get { return groupPro6; } set { groupPro6 = value; } }
        [DisplayName("怪物组几率8"), Category("					基础")]
        public int GroupPro7 { get { return groupPro7; } set { groupPro7 = value; } }
        [DisplayName("怪物组几率9"), Category("					基础")]
        public int GroupPro8 { get { return groupPro8; } set { groupPro8 = value; } }
        [DisplayName("怪物组几率10"), Category("					基础")]
        public int GroupPro9 { get { return groupPro9; } set { groupPro9 = value; } }

        public override int GetID() { return id; }
        public override void SetID(int i) { id = i; }

        /// <summary>
        /// Uses the same search as the other records: the smallest id not below list.Count that no
        /// element holds, restarting from index 0 after each clash. Every element must be an
        /// SAEnemyCount, since the as cast gives null otherwise and reading id then throws.
        /// </summary>
        public override int NewID<T>(List<T> list)
        {
            int num = list.Count;
            for (int i = 0; i < list.Count; i++)
                if ((list[i] as SAEnemyCount).id == num)
                {
                    num++;
                    // Setting i to -1 makes the loop resume at index 0 after i++. Example: ids {2,
                    // 0} with Count 2 clash at index 0, the candidate becomes 3, the rescan finds
                    // no match, and 3 is returned.
                    i = -1;
                }
            return num;
        }

        /// <summary>
        /// The label is id, " map:", mapID, then x1.y1,x2.y2; id 5 on map 100 with pairs (10,20)
        /// and (30,40) gives "5 map:100 10.20,30.40".
        /// </summary>
        public override string GetIDName()
        {
            return id.ToString() +" map:"+mapID.ToString()+ " " + x1.ToString() + "." + y1.ToString() + "," + x2.ToString() + "." + y2.ToString();
        }
    }
}
