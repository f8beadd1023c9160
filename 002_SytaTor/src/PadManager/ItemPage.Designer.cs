using System.ComponentModel;
using System.Windows.Forms;

namespace PadManager {
    partial class ItemPage {
        private IContainer components;
        private Button button3;
        private Panel panel1;

        protected override void Dispose(bool disposing) {
            if ( disposing && (components != null) )
                components.Dispose();
            
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            button3 = new Button();
            panel1 = new Panel();
            SuspendLayout();
            button3.Location = new System.Drawing.Point(493, 0);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(75, 23);
            button3.TabIndex = 25;
            button3.Text = "新增菜品";
            button3.UseVisualStyleBackColor = true;
            button3.Visible = false;
            button3.Click += new System.EventHandler(button3_Click);
            panel1.AutoScroll = true;
            panel1.AutoScrollMargin = new System.Drawing.Size(0, 1);
            panel1.AutoSize = true;
            panel1.BackColor = System.Drawing.Color.Gray;
            panel1.Location = new System.Drawing.Point(3, 29);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(614, 480);
            panel1.TabIndex = 26;
            AutoScaleMode = AutoScaleMode.None;
            AutoScroll = true;
            BackColor = System.Drawing.Color.Gray;
            Controls.Add(panel1);
            Controls.Add(button3);
            Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) ( 134 )));
            Name = "ItemPage";
            Size = new System.Drawing.Size(620, 520);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
