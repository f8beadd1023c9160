/*
 * Shared helpers for the app's Windows Forms screens. setFont adds a help panel holding a browser
 * named "wb" and lays out a fixed set of controls it finds through the form's private field names.
 * setHelp later writes HTML into that browser, and the hover handlers that setFont attaches swap
 * button images. InitShowHelp shows a button only when an INI flag is set. Other helpers escape
 * text for SQL, and check, start or kill processes by name. runMe is a recursive calculation over
 * static fields, so what it does depends on earlier calls.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SytaTor
{
    class common
    {
        [DllImport("shell32.dll")]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);  
        /// <summary>
        /// When the section or key is missing, the default ("" here) is copied into retVal. At most
        /// size-1 characters are returned.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);
        /// <summary>
        /// Hides the button first, so a missing file, a missing key, any other value or an
        /// exception all leave it hidden.
        /// </summary>
        public static void InitShowHelp(Button btn)
        {
            btn.Visible = false;            
            try
            {
                System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
                GetPrivateProfileString("VERSION", "SHOW_HELP", "", temp, 255, ".//version.ini");

                // Only the exact text "1", after trimming, shows the button; "true" or "01" leave
                // it hidden.
                if (temp.ToString().Trim() == "1")
                {
                    btn.Visible = true;
                }
            }
            catch (Exception ex)
            {
                ex.GetBaseException();
            }
        }
        //设置说明
        public static void setHelp(Form frm, string strHelp)
        {
            string browserName = "wb";
            // Looks only at panels placed directly on the form, and at their direct children, for
            // a WebBrowser named "wb". That is the one setFont adds, so setFont must run on the
            // form first, or the help text is silently dropped. The method stops at the first
            // match.
            foreach (Control c in frm.Controls)
            {
                if (c is Panel)
                {
                    foreach (Control c2 in c.Controls)
                    {
                        if (c2 is WebBrowser && c2.Name == browserName)
                        {
                            // Decodes five XML entities. &amp; is replaced first, so "&amp;lt;"
                            // becomes "&lt;" and then "<". A null strHelp throws here.
                            string content = strHelp.Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&apos;", "'").Replace("&quot;", "\"");
                            // Wraps the text in a font tag with a 12px size and a fixed face
                            // before it is shown.
                            content = "<font style = \"font-size:12px;\" face=\"微软雅黑\" >"+content+"</font>";
                            (c2 as WebBrowser).DocumentText = content;
                            return;
                        }                        
                    }
                }  
            }
            
        }
        //设计界面风格
        public static void setFont(System.Windows.Forms.Form frm)
        {
            try
            {
                
                //设置帮助栏
                System.Windows.Forms.Panel panelHelp = new System.Windows.Forms.Panel();
                panelHelp.BorderStyle = BorderStyle.FixedSingle;
                System.Windows.Forms.WebBrowser webBrowser = new System.Windows.Forms.WebBrowser();
                webBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                webBrowser.Name = "wb";
                panelHelp.Controls.Add(webBrowser);
                // The panel goes into the form's top-level Controls, where setHelp searches.
                // Calling setFont twice adds a second panel, and setHelp uses whichever comes
                // first in the collection.
                frm.Controls.Add(panelHelp);
                panelHelp.Name = "panelHelp";

                // All positions in this method are fixed pixel values. AutoScaleMode.None, set
                // below, keeps WinForms from rescaling them.
                panelHelp.Left = 333;
                panelHelp.Top = 18;
                panelHelp.Width = 507;
                panelHelp.Height = 110;
                panelHelp.Show();

                // The form's size comes from the background image, with 30 pixels added to the
                // height.
                frm.BackgroundImage = SytaTor.Properties.Resources.common_bkg;
                frm.Width = SytaTor.Properties.Resources.common_bkg.Width;
                frm.Height = SytaTor.Properties.Resources.common_bkg.Height+30;
                frm.MaximizeBox = false;
                frm.FormBorderStyle = FormBorderStyle.FixedSingle;
                frm.AutoScaleMode = AutoScaleMode.None;
                object o;
                System.Windows.Forms.Label lb;
                System.Windows.Forms.TextBox tb;

                // A new ToolTip is created on each call and shared by both buttons below.
                ToolTip toolTip1 = new ToolTip();
                toolTip1.AutoPopDelay = 6000;
                toolTip1.InitialDelay = 500;
                toolTip1.ReshowDelay = 500;
                	// Force the ToolTip text to be displayed whether or not the form is active.
                toolTip1.ShowAlways = true;


                System.Windows.Forms.Button btn;
                string sName = "button_save";
                // A form that declares no private field by this name, or leaves it unset, gets
                // null here, and that control is skipped.
                o = frm.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(frm);           
                // The cast below throws InvalidCastException if the field holds another type.
                // Control then jumps to the empty catch, and every control after it is left
                // unstyled. The same pattern repeats for each name below.
                if (o != null)
                {
                    btn = (System.Windows.Forms.Button)o;
                    btn.Left = 870;
                    btn.Top = 45;
                    btn.Width = SytaTor.Properties.Resources.save.Width;
                    btn.Height = SytaTor.Properties.Resources.save.Height;

                    btn.BackgroundImage = SytaTor.Properties.Resources.save;
                    // Handlers are added on each call, so running setFont twice on one form
                    // attaches them twice.
                    btn.MouseLeave += new EventHandler(common_save_MouseLeave);
                    btn.MouseEnter += new EventHandler(common_save_MouseEnter);
                    btn.Text = "";
                    toolTip1.SetToolTip(btn, Properties.Resources.btn_save);
                }

                sName = "button_close";
                o = frm.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(frm);
                if (o != null)
                {
                    btn = (System.Windows.Forms.Button)o;
                    btn.Left = 930;
                    btn.Top = 45;
                    btn.Width = SytaTor.Properties.Resources.common_close.Width;
                    btn.Height = SytaTor.Properties.Resources.common_close.Height;

                    btn.BackgroundImage = SytaTor.Properties.Resources.common_close;
                    btn.MouseLeave += new EventHandler(common_close_MouseLeave);
                    btn.MouseEnter += new EventHandler(common_close_MouseEnter);
                    btn.Text = "";
                    toolTip1.SetToolTip(btn, Properties.Resources.btn_close);
                }

                sName = "label_fullpath";
                o = frm.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(frm);
                if (o != null)
                {
                    lb = (System.Windows.Forms.Label)o;
                    lb.BackColor = System.Drawing.Color.Transparent;
                    lb.ForeColor = System.Drawing.Color.FromArgb(251, 175, 93);
                    lb.Left = 30;
                    lb.Top = 5;
                    // Styled and positioned, but hidden.
                    lb.Visible = false;
                }

                sName = "label_id";
                o = frm.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(frm);
                if (o != null)
                {
                    lb = (System.Windows.Forms.Label)o;
                    lb.ForeColor = System.Drawing.Color.IndianRed;
                    lb.BackColor = System.Drawing.Color.Transparent;
                    lb.Left = 429;
                    lb.Top = 151;
                }

                sName = "textBox_id";
                o = frm.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(frm);
                if (o != null)
                {
                    tb = (System.Windows.Forms.TextBox)o;
                    tb.Left = 469;
                    tb.Top = 148;
                    tb.Width = 113;
                    tb.Height = 21;
                    
                }

                sName = "label_name";
                o = frm.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(frm);
                if (o != null)
                {
                    lb = (System.Windows.Forms.Label)o;
                    lb.ForeColor = System.Drawing.Color.IndianRed;
                    lb.BackColor = System.Drawing.Color.Transparent;
                    lb.Left = 634;
                    lb.Top = 151;
                }

                sName = "textBox_name";
                o = frm.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(frm);
                if (o != null)
                {
                    tb = (System.Windows.Forms.TextBox)o;
                    tb.Left = 683;
                    tb.Top = 148;
                    tb.Width = 129;
                    tb.Height = 21;
                    
                }

                sName = "treeView1";
                o = frm.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(frm);
                if (o != null)
                {
                    System.Windows.Forms.TreeView tv = (System.Windows.Forms.TreeView)o;
                    tv.Left = 18;
                    tv.Top = 142;
                    tv.Width = 297;
                    tv.Height = 545;
                    tv.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    tv.BackColor = System.Drawing.Color.FromArgb(10, 34, 60);
                    // Controls how TreeNode.FullPath joins node texts, for example "Root  >>
                    // Child".
                    tv.PathSeparator = "  >>  ";
                    
                }

                sName = "groupBox_info";
                o = frm.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(frm);
                if (o != null)
                {
                    System.Windows.Forms.GroupBox gb = (System.Windows.Forms.GroupBox)o;
                    gb.Left = 332;
                    gb.Top = 186;
                    gb.Width = 667;
                    gb.Height = 500;
                    // The image is cleared so that the transparent back color shows the parent's
                    // background instead.
                    gb.BackgroundImage = null;
                    gb.BackColor = Color.Transparent;
                }

            }
            catch (Exception)
            {

            }
        }   

        /// <summary>
        /// Puts back the normal image on mouse leave. The sender must be a Button, or the cast
        /// throws.
        /// </summary>
        public static void common_save_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = SytaTor.Properties.Resources.save;
        }
        
        public static void common_save_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // The "_in" image is the hover state; common_save_MouseLeave undoes it.
            btn.BackgroundImage = SytaTor.Properties.Resources.save_in;
        }
	   
        public static void common_close_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = SytaTor.Properties.Resources.common_close;
        }

        public static void common_close_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Same hover swap as the save button, using the close images.
            btn.BackgroundImage = SytaTor.Properties.Resources.common_close_in;
        }
	   //数据库入库前，对作斜杠，单引号进行转义
        public static string DbFormatStr(string orgStr)
        {
            // Doubles single quotes and backslashes, so O'Neil\x becomes O''Neil\\x. A null input
            // throws.
            string newStr = orgStr.Replace("'", "''").Replace("\\", "\\\\");
            return newStr;
        }
        //检测某exe是否已运行
        public static bool CheckExeRun(String exeName)
        {
            // GetProcessesByName matches the process name without its extension, so "notepad"
            // finds running instances but "notepad.exe" finds none.
            Process[] ProcessArray = System.Diagnostics.Process.GetProcessesByName(exeName);
            if (ProcessArray.Length > 0)
	        {
                return true;
            }
            else
            {
                return false;
            }
            
            
        }
        //运行某exe
        public static void RunExe(String exeName)
        {
            try
            {
                // Any failure shows a warning whose text is a resource string followed by exeName;
                // nothing is rethrown.
                Process.Start(exeName);
            }
            catch(Exception ex)
            {
                ex.GetBaseException();
                MessageBox.Show(Properties.Resources.common_cannot_findfile + exeName, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
            }
        }
        //关闭某exe
        public static void KillExe(String exeName)
        {
            // Kills every local process with that name. An exception from Kill is not caught here
            // and goes to the caller.
            Process[] ProcessArray = System.Diagnostics.Process.GetProcessesByName(exeName);
            foreach (Process p in ProcessArray)
            {
                p.Kill();
            }
        }
        /// <summary>
        /// The recursion state is static and shared. times counts steps across all calls and is
        /// never reset, and isFirst lets only the first call ever take the opening step.
        /// </summary>
        public static int times = 0;
        public static float va = 1;
        public static float vb = 2;
        public static float vc = 3;
        public static float ss = 100;
        public static float dis = 20;
        private static bool isFirst = true;
        public static void runMe(float s)
        {
            if (isFirst == true)
            {
                isFirst = false;
                // Opening step with the defaults: for s=100, s - (s/2)*(va+vb)/(vb+vc) gives 100 -
                // 50*3/5 = 70. Then runMe(70) runs the branch below.
                runMe(s - (s / 2) * (va + vb) / (vb + vc));

            }
            else
            {
                // Stops once the value reaches dis or below. A first input that is already small
                // still takes the opening step above.
                if (s <= dis)
                {
                    return;
                }

                float t;
                float l;
                t = vc;
                times++;
                // The parity of the shared counter picks the divisor: even gives vc+vb (5), odd
                // gives vc+va (4).
                if (times % 2 == 0)
                {
                    t = vc + vb;
                }
                else
                {
                    t = vc + va;
                }
                // Continuing the example: times becomes 1 (odd), so t=4 and l = 70 - 3*70/4 =
                // 17.5. That is at most 20, so the next call returns and times ends at 1.
                l = s - (va + vb) * s / t;
                runMe(l);
            }

        }
    }
}
