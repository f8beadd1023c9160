/*
 * Runs a Windows Forms app that opens PTMain only after CheckFile finds its required files, which
 * are looked up relative to the current working directory.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace PrintTemplateManager
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // A missing config file or Json library ends startup here, after CheckFile has shown
            // its message.
            if (!CheckFile())
            {
                return;
            }

            Application.Run(new PTMain());
        }
        public static bool CheckFile()
        {
            if (!File.Exists(@"tmpcfg.cfg"))
            {
                MessageBox.Show(Properties.Resources.ptmain_nocfgfile);
                return false;
            }
            if (!File.Exists(@"Newtonsoft.Json.dll"))
            {
                MessageBox.Show(Properties.Resources.ptmain_nojsonfile);
                return false;
            }
            if (!File.Exists(@"mydata.pf"))
            {
                // Only a warning: startup continues without the data file.
                MessageBox.Show(Properties.Resources.ptmain_nodatafile);
            }
            return true;
        }
    }
}
