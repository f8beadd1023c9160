/*
 * Shows and stores two payment options from the pay_type table: row id 1 drives the offline
 * checkbox, and row id 2 drives the second checkbox plus the text box kept in its arg1 column. The
 * constructor sets the texts and then reads every row. Rows with other ids are ignored, and a
 * missing row leaves its controls unchecked and empty. SaveToDb writes both rows back by id and
 * always returns 1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaTor;

namespace PadManager
{
    public partial class PayType : UserControl
    {
        public PayType()
        {
            InitializeComponent();
            this.InitItem();
            this.InitData();
        }

        private void InitItem()
        {
            this.checkBox_payoffline.Text = Properties.Resources.text_checkBox_payoffline;
            this.checkBox_wepay_smb_qf.Text = Properties.Resources.text_checkBox_wepay_smb_qf;
            this.checkBox_wepay_smb_qf_mchid.Text = Properties.Resources.text_checkBox_wepay_smb_qf_mchid;
        }

        private void InitData()
        {
            DataTable dt = DbHelper.getTableFromSql("select * from pay_type");
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["id"].ToString() == "1")
                    {
                        this.checkBox_payoffline.Checked = dt.Rows[i]["status"].ToString() == "1";
                       
                    }
                    else if (dt.Rows[i]["id"].ToString() == "2")
                    {
                        this.checkBox_wepay_smb_qf.Checked = dt.Rows[i]["status"].ToString() == "1";
                        this.textBox_wepay_smb_qf_mchid.Text = dt.Rows[i]["arg1"].ToString();
                    }
                }
            } 
        }

        public int SaveToDb()
        {
            // An UPDATE that matches no row changes nothing, so missing rows are never created
            // here; in the next statement, single quotes are doubled to keep the text inside its
            // SQL literal.
            DbHelper.getTableFromSql("update pay_type set status=" + (this.checkBox_payoffline.Checked ? "1" : "0")+ " where id=1");
            DbHelper.getTableFromSql("update pay_type set status=" + (this.checkBox_wepay_smb_qf.Checked ? "1" : "0") + ",arg1='"+this.textBox_wepay_smb_qf_mchid.Text.Replace("'", "''")+"'" + " where id=2");
            return 1;
        }
    }
}
