using System.Windows.Forms;
using System.Drawing;
namespace PadManager
{
    partial class PayType
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBox_payoffline = new System.Windows.Forms.CheckBox();
            this.checkBox_wepay_smb_qf = new System.Windows.Forms.CheckBox();
            this.checkBox_wepay_smb_qf_mchid = new System.Windows.Forms.Label();
            this.textBox_wepay_smb_qf_mchid = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // checkBox_payoffline
            // 
            this.checkBox_payoffline.AutoSize = true;
            this.checkBox_payoffline.Location = new System.Drawing.Point(53, 45);
            this.checkBox_payoffline.Name = "checkBox_payoffline";
            this.checkBox_payoffline.Size = new System.Drawing.Size(72, 16);
            this.checkBox_payoffline.TabIndex = 0;
            this.checkBox_payoffline.Text = "线下支付";
            this.checkBox_payoffline.UseVisualStyleBackColor = true;
            // 
            // checkBox_wepay_smb_qf
            // 
            this.checkBox_wepay_smb_qf.AutoSize = true;
            this.checkBox_wepay_smb_qf.Location = new System.Drawing.Point(53, 83);
            this.checkBox_wepay_smb_qf.Name = "checkBox_wepay_smb_qf";
            this.checkBox_wepay_smb_qf.Size = new System.Drawing.Size(96, 16);
            this.checkBox_wepay_smb_qf.TabIndex = 1;
            this.checkBox_wepay_smb_qf.Text = "钱方微信主扫";
            this.checkBox_wepay_smb_qf.UseVisualStyleBackColor = true;
            // 
            // checkBox_wepay_smb_qf_mchid
            // 
            this.checkBox_wepay_smb_qf_mchid.AutoSize = true;
            this.checkBox_wepay_smb_qf_mchid.Location = new System.Drawing.Point(68, 112);
            this.checkBox_wepay_smb_qf_mchid.Name = "checkBox_wepay_smb_qf_mchid";
            this.checkBox_wepay_smb_qf_mchid.Size = new System.Drawing.Size(41, 12);
            this.checkBox_wepay_smb_qf_mchid.TabIndex = 3;
            this.checkBox_wepay_smb_qf_mchid.Text = "商户号";
            // 
            // textBox_wepay_smb_qf_mchid
            // 
            this.textBox_wepay_smb_qf_mchid.Location = new System.Drawing.Point(136, 109);
            this.textBox_wepay_smb_qf_mchid.Name = "textBox_wepay_smb_qf_mchid";
            this.textBox_wepay_smb_qf_mchid.Size = new System.Drawing.Size(128, 21);
            this.textBox_wepay_smb_qf_mchid.TabIndex = 4;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // PayType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox_wepay_smb_qf_mchid);
            this.Controls.Add(this.checkBox_wepay_smb_qf_mchid);
            this.Controls.Add(this.checkBox_wepay_smb_qf);
            this.Controls.Add(this.checkBox_payoffline);
            this.Name = "PayType";
            this.Size = new System.Drawing.Size(738, 479);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CheckBox checkBox_payoffline;
        private CheckBox checkBox_wepay_smb_qf;
        private Label checkBox_wepay_smb_qf_mchid;
        private TextBox textBox_wepay_smb_qf_mchid;
        private ContextMenuStrip contextMenuStrip1;
    }

}
