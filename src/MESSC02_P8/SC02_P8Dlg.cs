/*
 * Modal query-condition dialog. On Query it stores the picked date as a yyyy-MM-dd string under
 * "billdate", raises QueryClick with that table, then closes.
 */
using Obdalin.Framework;
using Obdalin.Controls;
using System.Collections;

namespace Obdalin.Forms
{
    public delegate void OnQueryClick(Hashtable scon);

    public class CONfrm : System.Windows.Forms.Form
    {
        public event OnQueryClick QueryClick;
        private System.Windows.Forms.Label lblBillDate;
        private System.Windows.Forms.DateTimePicker dtpBillDate;
        private System.Windows.Forms.Button btnQuery;

        public CONfrm()
        {
            InitializeComponent();
        }

        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            Hashtable scon = new Hashtable();
            scon["billdate"] = this.dtpBillDate.Value.ToString("yyyy-MM-dd");
            // With no subscriber, nothing is raised, but the dialog still closes.
            if (QueryClick != null)
            {
                QueryClick(scon);
            }
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblBillDate = new System.Windows.Forms.Label();
            this.dtpBillDate = new System.Windows.Forms.DateTimePicker();
            this.btnQuery = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBillDate
            // 
            this.lblBillDate.AutoSize = true;
            this.lblBillDate.Location = new System.Drawing.Point(20, 24);
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Text = "生产日期";
            // 
            // dtpBillDate
            // 
            this.dtpBillDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillDate.Location = new System.Drawing.Point(90, 20);
            this.dtpBillDate.Name = "dtpBillDate";
            this.dtpBillDate.Size = new System.Drawing.Size(130, 21);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(90, 60);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // CONfrm
            // 
            this.AcceptButton = this.btnQuery;
            this.ClientSize = new System.Drawing.Size(250, 100);
            this.Controls.Add(this.lblBillDate);
            this.Controls.Add(this.dtpBillDate);
            this.Controls.Add(this.btnQuery);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CONfrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查询条件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
