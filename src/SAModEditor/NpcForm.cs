using System.Windows.Forms;

namespace SAModEditor
{
    /// <summary>
    /// Edits one NPC: its create record on the left and the settings of its type on the right.
    /// </summary>
    public class NpcForm : Form
    {
        public NpcForm(SANpc npc, string path)
        {
            Text = path;
            Width = 900;
            Height = 650;

            PropertyGrid argGrid = new PropertyGrid();
            argGrid.Dock = DockStyle.Fill;
            argGrid.SelectedObject = npc.arg;

            PropertyGrid createGrid = new PropertyGrid();
            createGrid.Dock = DockStyle.Left;
            createGrid.Width = 400;
            createGrid.SelectedObject = npc.create;
            // A new type needs a new settings class, so the settings start again from defaults.
            createGrid.PropertyValueChanged += (s, e) =>
            {
                if (e.ChangedItem.PropertyDescriptor.Name == "Type")
                {
                    npc.Update();
                    argGrid.SelectedObject = npc.arg;
                }
            };

            Button saveButton = new Button();
            saveButton.Text = "保存";
            saveButton.Dock = DockStyle.Bottom;
            saveButton.Click += (s, e) => npc.Save(path);

            Controls.AddRange(new Control[] { argGrid, createGrid, saveButton });
        }
    }
}
