using System;
using System.Windows.Forms;

namespace SAModEditor
{
    static class Program
    {
        /// <summary>
        /// Loads ./Localization.txt, into which SAModData.LoadLocalization later merges the mod's
        /// dictionaries, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Localization.Language = "Chinese";
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
