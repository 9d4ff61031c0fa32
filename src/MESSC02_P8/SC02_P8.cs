/*
 * Daily report window: a condition dialog collects a date, the client fetches matching rows, and
 * the grid inside the data container shows them. The constructor builds the controls, then creates
 * one CONfrm and subscribes to its QueryClick, so the dialog's Query button runs LoadData with the
 * condition table. The dialog opens modally when the form loads and again from the Q1 menu item.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Obdalin.Controls;
using Obdalin.Framework;


namespace Obdalin.Forms
{
	public class SC02_P8 : Obdalin.Controls.BaseForm
    {
        CONfrm pcFrm = null;
        private System.ComponentModel.IContainer components;
        private Obdalin.Controls.FunButtons funButtons1;
        private Obdalin.Controls.DataContainer dataSC02_P8H;
        private Obdalin.Controls.DataGridViews grdData;
        public SC02_P8()
		{
			// Wires the Load handler before pcFrm exists. This is fine because Load fires only on
			// Show, after the constructor has finished.
			init();
            pcFrm = new CONfrm();
            pcFrm.QueryClick += new OnQueryClick(pcFrm_QueryClick);
		}
        
        public void pcFrm_QueryClick(Hashtable scon)
        {
            LoadData(scon);
        }
        public void init()
        {
            InitializeComponent();
            this.SelectDataConD = this.dataSC02_P8H;
            this.dataSC02_P8H.LoadBlock +=new LoadBlockEventHandler(dataSC02_P8H_LoadBlock);
            this.funButtons1.MenuQueryClick +=new FunMenusEventHangler(funButtons1_MenuQueryClick);
            this.funButtons1.MenuPrintClick +=new FunMenusEventHangler(funButtons1_MenuPrintClick);
        }

        private void funButtons1_MenuPrintClick(object sender, FunMenusEventArgs e)
        {
            switch (e.MenuKey)
            {
                case "P1":
                    break;
            }
        }
        private void dataSC02_P8H_LoadBlock(object sender, Obdalin.Controls.LoadBlockEventArgs e)
        {
        }
        /// <summary>
        /// A null table means the fetch failed and the error was already shown, so the grid keeps
        /// its previous data.
        /// </summary>
        private void LoadData(Hashtable scon)
        {
            ExchTable et = SC02P8Client.Instance.GetData_P8(scon);
            if (et!=null)
            {
                this.dataSC02_P8H.ExchTable = et;
            }
        }

        private void funButtons1_MenuQueryClick(object sender, FunMenusEventArgs e)
        {
          if (e.MenuKey=="Q1")
          {
              // The same dialog is reused. A form shown with ShowDialog is hidden, not disposed,
              // when it closes, so it can be shown again.
              pcFrm.ShowDialog();
          }
        }

        /// <summary>
        /// Opens the condition dialog at once, so data is loaded only after the user picks a date.
        /// </summary>
        private void SC02_P8_Load(object sender, EventArgs e)
        {
            pcFrm.ShowDialog();
        }
		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.funButtons1 = new Obdalin.Controls.FunButtons();
            this.dataSC02_P8H = new Obdalin.Controls.DataContainer();
            this.grdData = new Obdalin.Controls.DataGridViews(this.components);
            this.dataSC02_P8H.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).BeginInit();
            this.SuspendLayout();
            // 
            // funButtons1
            // 
            this.funButtons1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.funButtons1.Caption = "生产日报";
            this.funButtons1.Dock = System.Windows.Forms.DockStyle.Top;
            this.funButtons1.EditFunButton = new Obdalin.Controls.FunbarRange("生产日报", "000000010000000000101", "", "", "Q1,快速查询,True;");
            this.funButtons1.IsEdit = false;
            this.funButtons1.Location = new System.Drawing.Point(0, 0);
            this.funButtons1.Name = "funButtons1";
            this.funButtons1.Size = new System.Drawing.Size(794, 39);
            this.funButtons1.TabIndex = 0;
            // 
            // dataSC02_P8H
            // 
            this.dataSC02_P8H.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataSC02_P8H.ContainerType = Obdalin.Framework.TagContainerType.Body;
            this.dataSC02_P8H.Controls.Add(this.grdData);
            this.dataSC02_P8H.DataAll = true;
            this.dataSC02_P8H.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataSC02_P8H.Location = new System.Drawing.Point(0, 38);
            this.dataSC02_P8H.Name = "dataSC02_P8H";
            this.dataSC02_P8H.Size = new System.Drawing.Size(794, 537);
            this.dataSC02_P8H.TabIndex = 1;
            // 
            // grdData
            // 
            this.grdData.AllowUserToAddRows = false;
            this.grdData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdData.Location = new System.Drawing.Point(0, 0);
            this.grdData.Name = "grdData";
            this.grdData.ReadOnly = true;
            this.grdData.RowHeadersVisible = false;
            this.grdData.RowTemplate.Height = 23;
            this.grdData.Size = new System.Drawing.Size(790, 533);
            this.grdData.TabIndex = 0;
            // 
            // SC02_P8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.dataSC02_P8H);
            this.Controls.Add(this.funButtons1);
            this.Name = "SC02_P8";
            this.Text = "生产日报";
            this.Load += new System.EventHandler(this.SC02_P8_Load);
            this.dataSC02_P8H.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		
	}
}
