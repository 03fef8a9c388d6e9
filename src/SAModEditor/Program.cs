using System;
using System.Windows.Forms;

namespace SAModEditor
{
    static class Program
    {
        /// <summary>
        /// Loads ./Localization.txt, into which SAModData.LoadLocalization later merges the mod's
        /// dictionaries, then runs the main window. A file that fails to load or save shows its
        /// error, and the window stays open.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Localization.Language = "Chinese";
            Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message);
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
