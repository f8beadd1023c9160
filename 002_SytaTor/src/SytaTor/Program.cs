/*
 * Starts one of several windows, chosen by the first command-line argument, and uses
 * PadManager.ItemManage when no argument is given. "sync" runs DbHelper.Synchronise without a
 * message loop, and an unknown name exits without showing anything.
 */
using System;
using System.Windows.Forms;

namespace SytaTor
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：打开类名为第一个参数的窗体。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Form form;
            // Names are matched exactly, case included, so "itemManage" and "ItemManage" open
            // different forms.
            switch (args.Length > 0 ? args[0] : "PadManager.ItemManage")
            {
                case "PadManager.ItemManage": case "ItemManage": form = new PadManager.ItemManage(); break;
                case "itemManage": form = new itemManage(); break;
                case "itemCondiment": form = new itemCondiment(); break;
                case "ingredients": form = new ingredients(); break;
                case "NewItemManage": form = new NewItemManage(); break;
                case "PadManager.PadSetting": case "PadSetting": form = new PadManager.PadSetting(); break;
                case "sync": DbHelper.Synchronise(); return;
                default: return;
            }
            // Blocks until the chosen form closes.
            Application.Run(form);
        }
    }
}
