/*
 * Builds a mod in a temp folder, with info.xml at the root and one XML file per table under
 * Data/Config, then opens it through SAModData.LoadModInfo. The tests cover the following: each
 * table fills, an info file without version loads nothing, and saving an edited table round-trips
 * while unedited table files keep their exact text. They also check that a failed save throws and
 * keeps the edited flag, and that MainForm's New button appends a record under a free ID.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SAModEditor.Tests
{
    public class ModDataTests
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        private string Config(string file)
        {
            return Path.Combine(dir, "Data", "Config", file);
        }

        /// <summary>
        /// Writes a mod info file and one record in each table file, two in item.xml.
        /// </summary>
        private string MakeMod(string info)
        {
            Directory.CreateDirectory(Path.Combine(dir, "Data", "Config"));
            // Each table file is paired with the element name its records are written under.
            string[,] tables = { { "item.xml", "i" }, { "itemCount.xml", "i" }, { "skill.xml", "s" }, { "skillCode.xml", "s" }, { "magic.xml", "m" },
                { "enemyBase.xml", "e" }, { "enemy.xml", "e" }, { "encount.xml", "e" }, { "group.xml", "g" } };
            for (int i = 0; i < tables.GetLength(0); i++)
                File.WriteAllText(Config(tables[i, 0]), "<root><" + tables[i, 1] + " id=\"0\" name=\"n\" /></root>");
            // item.xml is rewritten with two records, IDs 0 and 2, leaving a gap at 1 for the ID
            // test.
            File.WriteAllText(Config("item.xml"), "<root><i id=\"0\" name=\"Sword\" charm1=\"3\" hit=\"5\" /><i id=\"2\" name=\"Shield\" /></root>");
            // The info attributes come from the caller, so a test can leave one out.
            File.WriteAllText(Path.Combine(dir, "info.xml"), "<root " + info + " />");
            return Path.Combine(dir, "info.xml");
        }

        [Fact]
        public void OpeningAModFillsEveryTable()
        {
            SAModData.LoadModInfo(MakeMod("id=\"m\" name=\"Mod\" des=\"d\" version=\"1\""));

            Assert.Equal("Mod", SAModData.modInfo.name);
            // Counts in the order item, itemCount, skill, skillCode, magic, enemyBase, enemy,
            // enemyCount, group; only the item table has two records.
            Assert.Equal(new[] { 2, 1, 1, 1, 1, 1, 1, 1, 1 }, new[] { SAModData.itemList.Count, SAModData.itemCountList.Count, SAModData.skillList.Count,
                SAModData.skillCodeList.Count, SAModData.magicList.Count, SAModData.enemyBaseList.Count, SAModData.enemyList.Count,
                SAModData.enemyCountList.Count, SAModData.groupList.Count });
            // GetIDName joins the ID and the name with a space.
            Assert.Equal("0 Sword", SAModData.itemList[0].GetIDName());
        }

        [Fact]
        public void AnInfoFileMissingAnAttributeLoadsNothing()
        {
            // Clearing first keeps lists from an earlier test from passing the empty check.
            SAModData.Clear();
            SAModData.LoadModInfo(MakeMod("id=\"m\" name=\"Mod\" des=\"d\""));

            Assert.Empty(SAModData.itemList);
            // The folder is not taken as the mod's path either.
            Assert.NotEqual(dir, SAModData.path);
        }

        [Fact]
        public void AnEditedTableSavesAndLoadsBackAndOthersStayUntouched()
        {
            string info = MakeMod("id=\"m\" name=\"Mod\" des=\"d\" version=\"1\"");
            SAModData.LoadModInfo(info);
            // Read before saving so the file can be compared afterwards.
            string magic = File.ReadAllText(Config("magic.xml"));

            SAModData.itemList[1].Charm2 = 7;
            SAModData.itemList[1].miss = 4;
            // Set by hand, as the grid does through SetEdited.
            SAModData.editedItem = true;
            SAModData.SaveAllData();
            SAModData.LoadModInfo(info);

            // The magic table was not flagged, so its file keeps its exact text.
            Assert.Equal(magic, File.ReadAllText(Config("magic.xml")));
            // charm2 and miss are absent from the first record's XML and load as 0.
            Assert.Equal(new[] { 3, 0, 5, 0 }, new[] { SAModData.itemList[0].charm1, SAModData.itemList[0].charm2, SAModData.itemList[0].hit, SAModData.itemList[0].miss });
            Assert.Equal(new[] { 7, 4 }, new[] { SAModData.itemList[1].charm2, SAModData.itemList[1].miss });
        }

        [Fact]
        public void ASaveThatFailsThrowsAndKeepsTheTableEdited()
        {
            SAModData.LoadModInfo(MakeMod("id=\"m\" name=\"Mod\" des=\"d\" version=\"1\""));
            SAModData.itemList[1].miss = 4;
            SAModData.editedItem = true;
            // With the Data folder moved away, writing item.xml fails.
            Directory.Move(Path.Combine(dir, "Data"), Path.Combine(dir, "Away"));

            Assert.ThrowsAny<System.Exception>(() => SAModData.SaveAllData());
            // The flag stays set, so the next save tries the table again.
            Assert.True(SAModData.editedItem);

            Directory.Move(Path.Combine(dir, "Away"), Path.Combine(dir, "Data"));
            // With the folder back, the same save succeeds and writes the pending edit.
            SAModData.SaveAllData();
            Assert.Contains("miss=\"4\"", File.ReadAllText(Config("item.xml")));
        }

        [Fact]
        public void TheNewButtonAddsARecordUnderAFreeID()
        {
            SAModData.LoadModInfo(MakeMod("id=\"m\" name=\"Mod\" des=\"d\" version=\"1\""));
            using (MainForm form = new MainForm())
            {
                // Show creates the window, whose constructor has already selected the Item table.
                form.Show();
                // The left panel is the only Panel among the window's controls.
                Control left = form.Controls.OfType<Panel>().Single();
                left.Controls.OfType<Button>().Single(b => b.Text == "新建").PerformClick();

                Assert.Equal(3, SAModData.itemList.Count);
                // With IDs 0 and 2 taken, the new record gets 3 rather than the gap at 1.
                Assert.Equal(3, SAModData.itemList[2].id);
                Assert.True(SAModData.editedItem);
                ListBox records = left.Controls.OfType<ListBox>().Single();
                // A fresh record has an empty name, so its entry is the ID and a trailing space.
                Assert.Equal("3 ", records.Items[2]);
                Assert.Equal(2, records.SelectedIndex);
            }
        }
    }
}
