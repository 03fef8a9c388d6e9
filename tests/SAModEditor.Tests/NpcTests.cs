/*
 * Each test works in a fresh temp folder and keeps NPC files at Npc/town/a.xml. A settings file is
 * named after the create record's arg with an .arg extension and lives directly under Npc, two
 * levels above the NPC file. The tests check several things: a lucky-man NPC round-trips, broken
 * settings files fail Load, race cells round-trip, and SaveArg creates no missing file. They also
 * check that each settings class saves and reloads one number.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace SAModEditor.Tests
{
    public class NpcTests
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        private string NpcFile()
        {
            // A forward slash is appended to the folder path; Windows file APIs accept it as a
            // separator.
            return Directory.CreateDirectory(Path.Combine(dir, "Npc", "town")).FullName + "/a.xml";
        }

        [Fact]
        public void AnNpcAndItsSettingsLoadEditSaveAndLoadBack()
        {
            string path = NpcFile();
            // The type attribute holds the enum's number, not its name.
            File.WriteAllText(path, "<root><create arg=\"lucky1\" type=\"" + (int)SANpcType.SANT_LUCKYMAN + "\" name=\"5\" map=\"100\" /></root>");
            // luckyMsg0 and luckyMsg1 load as the items of the luckyMsg array.
            File.WriteAllText(Path.Combine(dir, "Npc", "lucky1.arg"), "<root><luckyMan mainMsg=\"7\" luckyMsg0=\"1\" luckyMsg1=\"2\" /></root>");
            SANpc npc = new SANpc();
            npc.Load(path);

            SANpcArgDataLuckyMan lucky = Assert.IsType<SANpcArgDataLuckyMan>(npc.arg);
            Assert.Equal(new short[] { 7, 1, 2 }, new[] { lucky.mainMsg }.Concat(lucky.luckyMsg));
            Assert.Equal(100, npc.create.map);

            npc.create.map = 200;
            lucky.noMoneyMsg = 9;
            npc.Save(path);
            SANpc loaded = new SANpc();
            loaded.Load(path);

            // bornCenterW is absent from the file and loads as 1.
            Assert.Equal(new[] { 200, 5, 1 }, new[] { loaded.create.map, loaded.create.name, loaded.create.bornCenterW });
            // Save leaves bornCenterW out of the file.
            Assert.DoesNotContain("bornCenterW", File.ReadAllText(path));
            SANpcArgDataLuckyMan back = (SANpcArgDataLuckyMan)loaded.arg;
            // noMoneyMsg was saved and reads back, while the other values keep their order.
            Assert.Equal(new short[] { 7, 9, 1, 2 }, new[] { back.mainMsg, back.noMoneyMsg }.Concat(back.luckyMsg));
        }

        /// <summary>
        /// A settings file that can't be read whole fails the NPC's load, so its window never
        /// opens to save defaults over it.
        /// </summary>
        [Theory]
        [InlineData(SANpcType.SANT_ITEMSHOP, "<root><itemShop mainMsg=\"3\"><itemList i0=\"1\"")]
        [InlineData(SANpcType.SANT_TRANSERMAN, "<root />")]
        [InlineData(SANpcType.SANT_WINDOWMAN, "<root><windowMan><win><w select=\"1\" /></win></windowMan></root>")]
        public void ASettingsFileThatFailsToLoadFailsTheNpcLoad(SANpcType type, string arg)
        {
            // The three cases are a file cut off mid-element, a root with no settings element, and
            // a window list whose entry holds only select.
            string path = NpcFile();
            File.WriteAllText(path, "<root><create arg=\"a1\" type=\"" + (int)type + "\" /></root>");
            File.WriteAllText(Path.Combine(dir, "Npc", "a1.arg"), arg);

            Assert.ThrowsAny<System.Exception>(() => new SANpc().Load(path));
        }

        [Fact]
        public void ARaceFileLoadsTheCellsItHolds()
        {
            string path = Path.Combine(dir, "race.arg");
            SANpcArgDataPetRace race = new SANpcArgDataPetRace();
            // Two cells are added so the test also checks that their order survives.
            race.grids.Add(new MapGridID { x = 3, y = 4 });
            race.grids.Add(new MapGridID { x = 5, y = 6 });
            race.Save(path);
            SANpcArgDataPetRace loaded = new SANpcArgDataPetRace();
            loaded.Load(path);

            Assert.Equal(new short[] { 3, 4, 5, 6 }, loaded.grids.SelectMany(g => new[] { g.x, g.y }));
        }

        [Fact]
        public void SaveArgWritesNoFileThatDoesNotExist()
        {
            SANpc npc = new SANpc();
            npc.create.arg = "shop1";
            npc.create.Type = SANpcType.SANT_ITEMSHOP;
            npc.Update();
            // Only shop1.arg is checked, and no such file existed before.
            npc.SaveArg(NpcFile());

            Assert.False(File.Exists(Path.Combine(dir, "Npc", "shop1.arg")));
        }

        /// <summary>
        /// Sets the first plain number field of each settings class away from its default, saves
        /// the .arg file and loads it into a fresh object of the class that Update picks.
        /// </summary>
        [Theory]
        [InlineData(SANpcType.SANT_ENEMY)]
        [InlineData(SANpcType.SANT_ITEMSHOP)]
        [InlineData(SANpcType.SANT_SIGNBOARD)]
        [InlineData(SANpcType.SANT_SAVEPOINT)]
        [InlineData(SANpcType.SANT_PETSHOP)]
        [InlineData(SANpcType.SANT_PETFUSION)]
        [InlineData(SANpcType.SANT_TOWNPEOPLE)]
        [InlineData(SANpcType.SANT_QUIZ)]
        [InlineData(SANpcType.SANT_MANORSMAN)]
        [InlineData(SANpcType.SANT_TRANSERMAN)]
        [InlineData(SANpcType.SANT_FMPKCALLMAN)]
        [InlineData(SANpcType.SANT_FMWARPMAN)]
        [InlineData(SANpcType.SANT_LUCKYMAN)]
        [InlineData(SANpcType.SANT_FMPKMAN)]
        public void SettingsSaveAndLoadBack(SANpcType type)
        {
            string path = NpcFile();
            // An empty a1.arg already exists, so SaveArg has a file to write, unlike the test
            // above.
            File.WriteAllText(Path.Combine(dir, "Npc", "a1.arg"), "");
            SANpc npc = new SANpc();
            npc.create.arg = "a1";
            npc.create.Type = type;
            npc.Update();
            // Takes the first public int or short field of the class that Update picked.
            FieldInfo field = npc.argType.GetFields().First(f => f.FieldType == typeof(int) || f.FieldType == typeof(short));
            // ChangeType gives 42 the field's own type, since SetValue does not widen or narrow
            // numbers.
            field.SetValue(npc.arg, System.Convert.ChangeType(42, field.FieldType));
            npc.SaveArg(path);

            SANpc loaded = new SANpc();
            // The shared create record makes LoadArg pick the same type and file name.
            loaded.create = npc.create;
            loaded.LoadArg(path);

            Assert.Equal(npc.argType, loaded.arg.GetType());
            Assert.Equal(42, System.Convert.ToInt32(field.GetValue(loaded.arg)));
        }
    }
}
