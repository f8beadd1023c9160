/*
 * Shared helpers for the WinForms pad manager: restyling and laying out a form, help text, process
 * control, text filtering and a step count for a spring-like move. setFont must run on a form
 * before setHelp, because setHelp only writes into the "wb" browser inside a Panel, which setFont
 * creates. The static fields are process-wide: runMe reads va, vb, vc and dis and writes times and
 * isFirst, so every caller shares one count. The two ShellExecute imports and the process helpers
 * call straight into the OS; errors are caught and logged or shown in a message box, or ignored.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using PadManager.Properties;

namespace PadManager
{
    class common
    {
        /// <summary>
        /// Number of steps counted by runMe; runMe only increments it, so a caller wanting a fresh
        /// count must reset it to 0 first.
        /// </summary>
        public static int times = 0;
        public static float va = 1; //加速度
        public static float vb = 2; //减速度
        public static float vc = 3; //起始速度
        public static float ss = 100; //每次移动距离
        public static float dis = 20; //最小移动距离
        /// <summary>
        /// Cleared by the first runMe call and not set back anywhere here, so only the first call
        /// in the process subtracts the start step.
        /// </summary>
        static bool isFirst = true;

        #region Win32
        [DllImport("shell32.dll")]
        public static extern IntPtr ShellExecute(
            IntPtr hwnd,
            string lpOperation,
            string lpFile,
            string lpParameters,
            string lpDirectory,
            int nShowCmd);
        
        /// <summary>
        /// Reads one key from an INI file into retVal, writing at most size characters and falling
        /// back to def when the key is absent.
        /// </summary>
        [DllImport("kernel32")]//返回0表示失败，非0为成功
        private static extern int GetPrivateProfileString(string section, string key,string def, StringBuilder retVal, int size, string filePath);
        #endregion
        public static void InitShowHelp(Button btn)
        {
            // Hidden first, so a missing file, an absent key or any exception leaves the button
            // hidden.
            btn.Visible=false;
            try
            {
                StringBuilder temp=new StringBuilder(255);
                // The default is "", so only a key whose trimmed value is exactly "1" shows the
                // button.
                GetPrivateProfileString("VERSION", "SHOW_HELP", "",temp, 255,".//version.ini");
                if(temp.ToString().Trim()=="1")
                {
                    btn.Visible = true;
                }
            }
            catch (Exception e) {
                e.GetBaseException();
            }

        }
        public static void setHelp(Form frm,string strHelp)
        {
            
            String strPanelName = "wb";
            // Only Panels directly on the form are searched, one level deep; if no WebBrowser
            // named "wb" is found the text is silently dropped.
            foreach (Control ctrl in frm.Controls)
            {
                if (ctrl is Panel)
                {
                    foreach (Control ct in ctrl.Controls)
                    {
                        if (ct is WebBrowser && ct.Name == strPanelName)
                        {
                            // Decodes five XML entities so escaped markup from the caller renders
                            // as HTML, e.g. "&lt;b&gt;x&lt;/b&gt;" becomes "<b>x</b>".
                            string strTemp = strHelp.Replace("&amp;","&").Replace("&lt;","<").Replace("&gt;",">").Replace("&apos;","'").Replace("&quot;","\"");
                            strTemp = "<font style = \"font-size:12px;\" face=\"微软雅黑\" >"+strTemp+"</font>";
                            (ct as WebBrowser).DocumentText = strTemp;
                            // Stops at the first match, so only one help browser per form is
                            // filled.
                            return;
                        }
                    }
                }

            }
        }
        public static void setFont(Form frm)
        {
            try
            {
                //加载面板(主要用于帮助说明部分)
                Panel panelDemo = new Panel();
                panelDemo.BorderStyle = BorderStyle.FixedSingle;
                // Named "wb" so setHelp can find it later; it sits inside a Panel because setHelp
                // only looks inside Panels.
                WebBrowser lblDemo = new WebBrowser();
                lblDemo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left |AnchorStyles.Right;
                lblDemo.Name = "wb";
                panelDemo.Controls.Add(lblDemo);
                frm.Controls.Add(panelDemo);
                panelDemo.Name = "panelHelp";
                // Fixed pixel positions; AutoScaleMode is set to None below so these coordinates
                // are not rescaled by DPI.
                panelDemo.Left = 333;
                panelDemo.Top = 18;
                panelDemo.Width = 507;
                panelDemo.Height = 110;
                panelDemo.Show();
                
                frm.BackgroundImage = Resources.common_bkg;
                frm.Width = Resources.common_bkg.Width;
                // The extra 30 pixels leave room for the title bar above the full background
                // image.
                frm.Height = Resources.common_bkg.Height + 30;
                frm.MaximizeBox = false;
                frm.FormBorderStyle = FormBorderStyle.FixedSingle;
                frm.AutoScaleMode = AutoScaleMode.None;
                Object obj;
                ToolTip toolTip1 = new ToolTip();
                toolTip1.AutoPopDelay = 6000;
                toolTip1.InitialDelay = 500;
                toolTip1.ReshowDelay = 500;
                toolTip1.ShowAlways = true;
                

                string strCtrlToSet = "button_save";
                // Looks up the designer's private instance field by name; if the form has no such
                // field GetField returns null, GetValue throws, and the catch ends setup, leaving
                // every later control unstyled.
                obj = frm.GetType().GetField(strCtrlToSet, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
                Button save;
                // Only guards against a field that exists but holds null.
                if (obj != null)
                {
                    save = (Button)obj;
                    save.Left = 870;
                    save.Top = 45;
                    save.Width = Resources.save.Width;
                    save.Height = Resources.save.Height;
                    save.BackgroundImage = Resources.save;
                    // Hover handlers swap between the normal and highlighted images; each setFont
                    // call on the same form adds another pair.
                    save.MouseLeave += new EventHandler(common_save_MouseLeave);
                    save.MouseEnter += new EventHandler(common_save_MouseEnter);
                    save.Text = "";
                    // The caption is cleared and moved into the tooltip, since the background
                    // image carries the look of the button.
                    toolTip1.SetToolTip(save, Resources.btn_save);
                }

                strCtrlToSet = "button_close";
                obj = frm.GetType().GetField(strCtrlToSet, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
                Button close;
                if (obj != null)
                {
                    close = (Button)obj;
                    close.Left = 930;
                    close.Top = 45;
                    close.Width = Resources.common_close.Width;
                    close.Height = Resources.common_close.Height;
                    close.BackgroundImage = Resources.common_close;
                    close.MouseLeave += new EventHandler(common_close_MouseLeave);
                    close.MouseEnter += new EventHandler(common_close_MouseEnter);
                    close.Text = "";
                    toolTip1.SetToolTip(close, Resources.btn_close);
                }

                strCtrlToSet = "label_fullpath";
                obj = frm.GetType().GetField(strCtrlToSet, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
                if (obj != null)
                {
                    var tmp = (Label)obj;
                    tmp.BackColor = Color.Transparent;
                    tmp.ForeColor = Color.FromArgb(251, 175, 93);
                    tmp.Left = 30;
                    tmp.Top = 5;
                    // Styled but hidden, so it keeps its place in the layout without being shown.
                    tmp.Visible = false;
                
                }

                strCtrlToSet = "label_id";
                obj = frm.GetType().GetField(strCtrlToSet, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
                if (obj != null)
                {
                    var tmp = (Label)obj;
                    tmp.ForeColor = Color.IndianRed;
                    tmp.BackColor = Color.Transparent;
                    tmp.Left = 429;
                    tmp.Top = 151;
                }

                strCtrlToSet = "textBox_id";
                obj = frm.GetType().GetField(strCtrlToSet, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
                if (obj != null)
                {
                    TextBox tmp = (TextBox)obj;
                    tmp.Left = 469;
                    tmp.Top = 148;
                    tmp.Width = 113;
                    tmp.Height = 21;
                }

                strCtrlToSet = "label_name";
                obj = frm.GetType().GetField(strCtrlToSet, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
                if (obj != null)
                {
                    Label tmp = (Label)obj;
                    tmp.ForeColor = Color.IndianRed;
                    tmp.BackColor = Color.Transparent;
                    tmp.Left = 634;
                    tmp.Top = 151;
                }

                strCtrlToSet = "textBox_name";
                obj = frm.GetType().GetField(strCtrlToSet, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
                if (obj != null)
                {
                    TextBox tmp = (TextBox)obj;
                    tmp.Left = 683;
                    tmp.Top = 148;
                    tmp.Width = 129;
                    tmp.Height = 21;
                }

                strCtrlToSet = "treeView1";
                obj = frm.GetType().GetField(strCtrlToSet, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
                if (obj != null)
                {
                    TreeView tmp = (TreeView)obj;
                    tmp.Left = 18;
                    tmp.Top = 142;
                    tmp.Width = 297;
                    tmp.Height = 545;
                    tmp.ForeColor = Color.FromArgb(255, 255, 255);
                    tmp.BackColor = Color.FromArgb(10, 34, 60);
                    // Sets the separator TreeNode.FullPath uses when joining node texts, e.g.
                    // "Root  >>  Child".
                    tmp.PathSeparator = "  >>  ";
                }

                strCtrlToSet = "groupBox_info";
                obj = frm.GetType().GetField(strCtrlToSet, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
                if (obj != null)
                {
                    GroupBox tmp = (GroupBox)obj;
                    tmp.Left = 332;
                    tmp.Top = 186;
                    tmp.Width = 667;
                    tmp.Height = 500;
                    // Cleared so the form's own background shows through the transparent group
                    // box.
                    tmp.BackgroundImage = null;
                    tmp.BackColor = Color.Transparent;
                }
                               
            }
            catch (Exception)
            {
                
            }
        }
        /// <summary>
        /// Restores the normal save image; sender must be a Button or the cast yields null and this
        /// throws.
        /// </summary>
        public static void common_save_MouseLeave(Object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Resources.save;
        }
        public static void common_save_MouseEnter(Object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Resources.save_in;
        }
        public static void common_close_MouseLeave(Object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Resources.common_close;
        }
        public static void common_close_MouseEnter(Object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Resources.common_close_in;
        }

        /// <summary>
        /// 格式化字符串函数
        /// 将将字符串中的'变为'' ,将字符串中\变为\\
        /// </summary>
        /// <param name="orgStr">原型字符</param>
        /// <returns>格式化后的字符</returns>
        public static string DbFormatStr(string orgStr)
        {
            // Doubles single quotes and backslashes, e.g. a'b\c becomes a''b\\c; a null input
            // throws.
            return orgStr.Replace("'", "''").Replace("\\","\\\\");
           
        }

        /// <summary>
        /// 检查需要启动的exe程序是否已经启动
        /// </summary>
        /// <param name="exeName">进程名</param>
        public static bool CheckExeRun(string exeName)
        {
            // GetProcessesByName matches the process name without the ".exe" extension.
            Process[] proList = Process.GetProcessesByName(exeName);
            if (proList.Length > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 启动exe程序
        /// </summary>
        /// <param name="exeName">exe程序名</param>
        public static void RunExe(string exeName)
        {
            try
            {
                // exeName is resolved by Process.Start; on any failure the user sees the not-found
                // message followed by the name.
                Process.Start(exeName);
            }
            catch (Exception e)
            {
                e.GetBaseException();
                MessageBox.Show(Resources.common_cannot_findfile + exeName,Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 停止exe程序
        /// </summary>
        /// <param name="exeName">exe程序名</param>
        public static void KillExe(string exeName)
        {
            // Kills every process with that name, not only the first; an empty list does nothing.
            Process[] proList = Process.GetProcessesByName(exeName);
            foreach (Process p in proList)
            {
                p.Kill();
            }
        }

        /// <summary>
        /// 计算需要移动步伐数
        /// 算法：根据总距离推算出每次移动速度减去最后一步的移动之差不小于dis
        /// **递归前先减去一次起步的移动距离，类似于弹簧运动
        /// </summary>
        public static void runMe(float s)
        {
            // First call in the process only: subtracts a start step of (s/2)(va+vb)/(vb+vc), e.g.
            // s=100 gives 100−50·3/5=70, then counts steps from 70.
            if (isFirst)
            {
                isFirst = false;
                runMe(s - (s / 2) * (va + vb) / (vb + vc));
                return;
            }
            
            // Ends the recursion once the remaining distance is at most dis (20 by default).
            if (s <= dis)
            {
                return;
            }
            float v1 = vc;
            times++;
            // Alternates step speed: odd counts use vc+va (4 by default), even ones vc+vb (5).
            if (times % 2 == 0)
            {
                v1 = vc + vb;
            }
            else
            {
                v1 = vc + va;
            }

            // Removes the fraction (va+vb)/v1 of what remains, e.g. from 70 with v1=4:
            // 70−3·70/4=17.5, which is ≤20, so times ends at 1.
            runMe(s - (va  + vb) * s/v1 ); //递归
        }

        /// <summary>
        /// 将全角符号转为半角符号
        /// </summary>
        public static string ToDBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // U+3000, the ideographic space, becomes an ASCII space.
                if (c[i] == 12288)
                {
                    c[i] = ' ';
                    continue;
                }
                // Fullwidth forms U+FF01..U+FF5E map to ASCII 33..126 by subtracting 0xFEE0, e.g.
                // fullwidth '１' (65297) becomes '1' (49).
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }

        /// <summary>
        /// 限制只能输入数字
        /// </summary>
        public static void textBox_int_KeyPress(object sender, KeyPressEventArgs e)
        {
           
           TextBox txt = (TextBox)sender;
            // Normalises the key first so fullwidth digits from an IME are accepted as ordinary
            // digits.
            e.KeyChar = ToDBC(e.KeyChar.ToString())[0];//去掉全角字符
            if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                // Backspace and '.' get past this check, but the next block rejects '.', so only
                // digits and backspace are left.
                if (e.KeyChar != '\b' && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }

            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }
    }

    class OpenIE
    {

        [DllImport("shell32.dll")]
        private static extern IntPtr ShellExecute(
            IntPtr hwnd,
            string lpOperation,
            string lpFile,
            string lpParameters,
            string lpDirectory,
            ShowCommands nShowCmd);


        /// <summary>
        /// Values mirror the Win32 SW_ show commands; aliases such as SW_NORMAL and SW_SHOWNORMAL
        /// share one value.
        /// </summary>
        public enum ShowCommands : int
        {
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11
        }

        public static void Open(string sUrl)
        {
            try
            {
            // Opens sUrl with its associated handler, showing the window without activating it;
            // the return value is not examined, so the catch only sees exceptions raised by the
            // call itself.
            ShellExecute(IntPtr.Zero, "open", sUrl, "", "", OpenIE.ShowCommands.SW_SHOWNOACTIVATE);
            }
            catch (Exception ex)
            {

                // Failures go only to the console, so in a windowed app they are not visible to
                // the user.
                System.Console.WriteLine("Exception when creating Internet  Explorer object {0}",ex);
			    
            }
		    
        }
    }
}
