/*
 * Shows one table of SAModData at a time and edits its records. The combo box picks a name from
 * tables. CurrentList turns that name by reflection into the static list field, the list box shows
 * each record's GetIDName in list order, and the property grid edits the selected record. Grid
 * edits and new records set the table's edited flag through SetEdited, which builds an "edited..."
 * field name the same way. Open loads a mod info file and redraws the table, OpenNpc opens an NPC
 * file in its own window, and the save item hands off to SAModData.SaveAllData.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SAModEditor
{
    /// <summary>
    /// Main window: lists the records of the chosen table of the open mod and edits the selected
    /// record in a property grid.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// The tables under their names in SAModData: "Item" stands for itemList and editedItem.
        /// </summary>
        private static readonly string[] tables = { "Item", "ItemCount", "Skill", "SkillCode", "Magic", "EnemyBase", "Enemy", "EnemyCount", "Group" };

        private ComboBox tableBox = new ComboBox();
        private ListBox recordList = new ListBox();
        private PropertyGrid grid = new PropertyGrid();

        public MainForm()
        {
            Text = "SAModEditor";
            Width = 900;
            Height = 650;

            Panel left = new Panel();
            left.Dock = DockStyle.Left;
            left.Width = 260;
            recordList.Dock = DockStyle.Fill;
            // A list box index equals the index in the current list only because ShowTable and
            // NewRecord add entries in list order, with nothing sorted or skipped.
            recordList.SelectedIndexChanged += (s, e) => grid.SelectedObject = recordList.SelectedIndex < 0 ? null : CurrentList()[recordList.SelectedIndex];
            Button newButton = new Button();
            newButton.Text = "新建";
            newButton.Dock = DockStyle.Top;
            newButton.Click += (s, e) => NewRecord();
            tableBox.Dock = DockStyle.Top;
            tableBox.DropDownStyle = ComboBoxStyle.DropDownList;
            tableBox.Items.AddRange(tables);
            tableBox.SelectedIndexChanged += (s, e) => ShowTable();
            // WinForms docks controls from the end of the collection, so the table box takes the
            // top edge, the button sits under it and the record list fills the rest.
            left.Controls.AddRange(new Control[] { recordList, newButton, tableBox });

            grid.Dock = DockStyle.Fill;
            grid.PropertyValueChanged += (s, e) => RecordEdited();

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("文件");
            file.DropDownItems.Add("打开", null, (s, e) => Open());
            file.DropDownItems.Add("保存", null, (s, e) => SAModData.SaveAllData());
            file.DropDownItems.Add("打开NPC", null, (s, e) => OpenNpc());
            menu.Items.Add(file);
            MainMenuStrip = menu;

            // The menu docks to the top first, then the panel takes the left edge and the grid
            // fills what remains.
            Controls.AddRange(new Control[] { grid, left, menu });
            // Setting the index raises SelectedIndexChanged, which runs ShowTable for the first
            // table, "Item", when the window is built.
            tableBox.SelectedIndex = 0;
        }

        private IList CurrentList()
        {
            string name = tables[tableBox.SelectedIndex];
            // The first letter is lowered and "List" is appended: "EnemyCount" becomes
            // enemyCountList. A name with no such field makes GetField return null and the
            // GetValue call throw.
            return (IList)typeof(SAModData).GetField(char.ToLower(name[0]) + name.Substring(1) + "List").GetValue(null);
        }

        private void SetEdited()
        {
            // Same naming rule as CurrentList: "Item" becomes editedItem, which SaveAllData uses
            // to decide whether to write that table.
            typeof(SAModData).GetField("edited" + tables[tableBox.SelectedIndex]).SetValue(null, true);
        }

        /// <summary>
        /// Asks for an XML file and returns its path, or null when the dialog is cancelled.
        /// </summary>
        private string AskXmlFile()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "XML|*.xml";
            return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
        }

        private void Open()
        {
            string file = AskXmlFile();
            if (file == null)
                return;
            SAModData.LoadModInfo(file);
            Text = "SAModEditor - " + SAModData.modInfo.name;
            ShowTable();
        }

        private void OpenNpc()
        {
            string file = AskXmlFile();
            if (file == null)
                return;
            SANpc npc = new SANpc();
            npc.Load(file);
            // Show(this) makes the NPC window non-modal and owned by the main window, so several
            // NPCs can be open at once.
            new NpcForm(npc, file).Show(this);
        }

        private void ShowTable()
        {
            recordList.Items.Clear();
            foreach (SAData data in CurrentList())
                recordList.Items.Add(data.GetIDName());
            // Clears the grid so it does not keep showing a record from the table that was shown
            // before.
            grid.SelectedObject = null;
        }

        private void RecordEdited()
        {
            SetEdited();
            int i = recordList.SelectedIndex;
            // An edit can change the ID or the name, so the entry's text is rebuilt in place
            // without moving the selection.
            if (i >= 0)
                recordList.Items[i] = ((SAData)CurrentList()[i]).GetIDName();
        }

        /// <summary>
        /// Appends a default record of the table's class under the ID that its NewID picks.
        /// </summary>
        private void NewRecord()
        {
            IList list = CurrentList();
            // The list is a generic list, so its first type argument is the record class the new
            // record must have.
            Type type = list.GetType().GetGenericArguments()[0];
            SAData data = (SAData)Activator.CreateInstance(type);
            // NewID is generic on SAData, so it is closed over the record class and called through
            // reflection with the list. With item IDs 0 and 2, the new record gets 3, not the gap
            // at 1.
            data.SetID((int)typeof(SAData).GetMethod("NewID").MakeGenericMethod(type).Invoke(data, new object[] { list }));
            list.Add(data);
            SetEdited();
            recordList.Items.Add(data.GetIDName());
            // Selecting the new entry raises SelectedIndexChanged, which puts the new record into
            // the grid.
            recordList.SelectedIndex = list.Count - 1;
        }
    }
}
