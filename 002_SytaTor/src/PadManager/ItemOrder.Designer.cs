using System.ComponentModel;
using System.Windows.Forms;

namespace PadManager {
    partial class ItemOrder {
        private IContainer components;
        private Button button_choose;
        private DataGridView dgv;
        private Button button_del;
        private Label label_note;

        protected override void Dispose(bool disposing) {
            if ( disposing && (components != null) )
                components.Dispose();
            // The grid clears its selection while it goes; dgv_SelectionChanged must not select the remembered row then.
            selectionIdx = -1;
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            button_choose = new Button();
            dgv = new DataGridView();
            button_del = new Button();
            label_note = new Label();
            ((ISupportInitialize) ( dgv )).BeginInit();
            SuspendLayout();
            button_choose.Location = new System.Drawing.Point(370, 42);
            button_choose.Name = "button_choose";
            button_choose.Size = new System.Drawing.Size(75, 23);
            button_choose.TabIndex = 0;
            button_choose.Text = "button1";
            button_choose.UseVisualStyleBackColor = true;
            button_choose.Click += new System.EventHandler(button_choose_Click);
            dgv.AllowDrop = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Location = new System.Drawing.Point(56, 83);
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.ReadOnly = true;
            dgv.RowTemplate.Height = 23;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new System.Drawing.Size(453, 319);
            dgv.TabIndex = 1;
            dgv.CellMouseDown += new DataGridViewCellMouseEventHandler(dgv_CellMouseDown);
            dgv.SelectionChanged += new System.EventHandler(dgv_SelectionChanged);
            dgv.CellMouseMove += new DataGridViewCellMouseEventHandler(dgv_CellMouseMove);
            dgv.DragEnter += new DragEventHandler(dgv_DragEnter);
            dgv.DragDrop += new DragEventHandler(dgv_DragDrop);
            button_del.Location = new System.Drawing.Point(451, 42);
            button_del.Name = "button_del";
            button_del.Size = new System.Drawing.Size(75, 23);
            button_del.TabIndex = 2;
            button_del.Text = "button1";
            button_del.UseVisualStyleBackColor = true;
            button_del.Click += new System.EventHandler(button_del_Click);
            label_note.AutoSize = true;
            label_note.Location = new System.Drawing.Point(53, 15);
            label_note.Name = "label_note";
            label_note.Size = new System.Drawing.Size(43, 17);
            label_note.TabIndex = 7;
            label_note.Text = "label1";
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(label_note);
            Controls.Add(button_del);
            Controls.Add(dgv);
            Controls.Add(button_choose);
            Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) ( 134 )));
            Name = "ItemOrder";
            Size = new System.Drawing.Size(529, 424);
            ((ISupportInitialize) ( dgv )).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
