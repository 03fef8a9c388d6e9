/*
 * Pairs a name and a code string with a pet ID as an SAData record. Name, Code and PetID are shown
 * in a property grid's 基础 category, while baseID has no property and is set only from code.
 */
using System.ComponentModel;

namespace SAModEditor
{
    public class SASkillCode : SAData
    {
        public int petID;
        public int baseID;

        [DisplayName("Name")]
        [Category("\t\t\t\t\t基础")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [DisplayName("Code")]
        [Category("\t\t\t\t\t基础")]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        [DisplayName("宠物ID")]
        [Category("\t\t\t\t\t基础")]
        public int PetID
        {
            get { return petID; }
            set { petID = value; }
        }

        public string name = "";
        public string code = "";

        /// <summary>
        /// The label starts with petID, not an id of its own. Two entries for the same pet, such as
        /// pet 3, both start with "3 ".
        /// </summary>
        public override string GetIDName()
        {
            return petID.ToString() + " " + name;
        }
    }
}
