/*
 * Lays out the parameter form for the multi-company PO close process. It holds a source company
 * text box, a target company text box with a lookup button beside it, and an explanatory text
 * block, all inside one outer group box. Each input control has an EpiBinding into the ReportParam
 * view, so values typed or chosen flow into the parameter row that the transaction owns. The
 * button's binding is the key that the transaction's click handler switches on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lib = Ice.Lib.Framework;

namespace Erp.UI.Proc.ClosePOMultiCompany
{
	/// <summary>
	/// Summary description for DetailPanel.
	/// </summary>
	public class DetailPanel : Ice.Lib.Framework.EpiBasePanel
	{
		#region Control and component definition
		private Ice.Lib.Framework.EpiGroupBox grpMain;
		private Ice.Lib.Framework.EpiGroupBox grpParameters;
        private Ice.Lib.Framework.EpiLabel lblSrcCompany;
        private Ice.Lib.Framework.EpiTextBox txtTrgCompany;
        private Ice.Lib.Framework.EpiTextBox txtSrcCompany;
        private System.ComponentModel.IContainer components;
        private Ice.Lib.Framework.EpiLabel lblAttention;
        private Ice.Lib.Framework.EpiGroupBox grpAttention;

		#endregion
        /// <summary>
        /// Declared internal, unlike the other controls. Its EpiBinding
        /// "ReportParam.ExtCompanyList" is the value Transaction.OnButtonClick matches to open the
        /// external company lookup.
        /// </summary>
        internal Ice.Lib.Framework.EpiButton btnTrgCompanyLookup;

		public DetailPanel()
        {
			// This call is required by the Windows.Forms Designer
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, while the base class is
			// disposed in both cases.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPanel));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.grpMain = new Ice.Lib.Framework.EpiGroupBox();
            this.grpParameters = new Ice.Lib.Framework.EpiGroupBox();
            this.btnTrgCompanyLookup = new Ice.Lib.Framework.EpiButton();
            this.txtTrgCompany = new Ice.Lib.Framework.EpiTextBox();
            this.txtSrcCompany = new Ice.Lib.Framework.EpiTextBox();
            this.lblSrcCompany = new Ice.Lib.Framework.EpiLabel();
            this.grpAttention = new Ice.Lib.Framework.EpiGroupBox();
            this.lblAttention = new Ice.Lib.Framework.EpiLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpParameters)).BeginInit();
            this.grpParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrgCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSrcCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAttention)).BeginInit();
            this.grpAttention.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMain
            // 
            this.grpMain.Controls.Add(this.grpAttention);
            this.grpMain.Controls.Add(this.grpParameters);
            this.grpMain.EpiGuid = "50313409-62e0-4cd4-8f84-097de65dd5de";
            this.grpMain.Location = new System.Drawing.Point(5, 4);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(640, 340);
            this.grpMain.TabIndex = 0;
            // 
            // grpParameters
            // 
            this.grpParameters.Controls.Add(this.btnTrgCompanyLookup);
            this.grpParameters.Controls.Add(this.txtTrgCompany);
            this.grpParameters.Controls.Add(this.txtSrcCompany);
            this.grpParameters.Controls.Add(this.lblSrcCompany);
            this.grpParameters.EpiGuid = "a73a2018-5355-45d2-9671-07e1e8806023";
            this.grpParameters.Location = new System.Drawing.Point(24, 11);
            this.grpParameters.Name = "grpParameters";
            this.grpParameters.Size = new System.Drawing.Size(604, 57);
            this.grpParameters.TabIndex = 14;
            // 
            // btnTrgCompanyLookup
            // 
            this.btnTrgCompanyLookup.DBColumn = "ExtCompanyList";
            this.btnTrgCompanyLookup.EpiBinding = "ReportParam.ExtCompanyList";
            this.btnTrgCompanyLookup.EpiGuid = "a43e0adc-7d79-42a2-ac6b-9424e3d191e1";
            this.btnTrgCompanyLookup.Location = new System.Drawing.Point(306, 18);
            this.btnTrgCompanyLookup.Name = "btnTrgCompanyLookup";
            this.btnTrgCompanyLookup.Size = new System.Drawing.Size(145, 22);
            this.btnTrgCompanyLookup.TabIndex = 4;
            resources.ApplyResources(this.btnTrgCompanyLookup, "btnTrgCompanyLookup");
            // 
            // txtTrgCompany
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.txtTrgCompany.Appearance = appearance2;
            this.txtTrgCompany.AutoSize = false;
            this.txtTrgCompany.DBColumn = "TrgCompany";
            this.txtTrgCompany.EpiBinding = "ReportParam.TrgCompany";
            this.txtTrgCompany.EpiGuid = "79bf2c38-a9be-4f4b-96f6-bedca58778a2";
            this.txtTrgCompany.EpiLabel = "btnTrgCompanyLookup";
            this.txtTrgCompany.Location = new System.Drawing.Point(455, 19);
            this.txtTrgCompany.Name = "txtTrgCompany";
            this.txtTrgCompany.Size = new System.Drawing.Size(140, 21);
            this.txtTrgCompany.TabIndex = 3;
            // 
            // txtSrcCompany
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.txtSrcCompany.Appearance = appearance3;
            this.txtSrcCompany.AutoSize = false;
            this.txtSrcCompany.DBColumn = "SrcCompany";
            this.txtSrcCompany.EpiBinding = "ReportParam.SrcCompany";
            this.txtSrcCompany.EpiGuid = "de613e5a-1a34-41be-9ece-03cc0998aec9";
            this.txtSrcCompany.EpiLabel = "lblSrcCompany";
            this.txtSrcCompany.Location = new System.Drawing.Point(146, 19);
            this.txtSrcCompany.Name = "txtSrcCompany";
            this.txtSrcCompany.Size = new System.Drawing.Size(140, 21);
            this.txtSrcCompany.TabIndex = 1;
            // 
            // lblSrcCompany
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this.lblSrcCompany.Appearance = appearance5;
            this.lblSrcCompany.EpiGuid = "a1af8c96-e8f6-47c3-9eed-9bb6f1339498";
            this.lblSrcCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSrcCompany.Location = new System.Drawing.Point(10, 19);
            this.lblSrcCompany.Name = "lblSrcCompany";
            this.lblSrcCompany.Size = new System.Drawing.Size(134, 20);
            this.lblSrcCompany.TabIndex = 0;
            resources.ApplyResources(this.lblSrcCompany, "lblSrcCompany");
            // 
            // grpAttention
            // 
            this.grpAttention.Controls.Add(this.lblAttention);
            this.grpAttention.EpiGuid = "b88da20e-c28b-406a-94bd-5cb8a2a0608c";
            this.grpAttention.Location = new System.Drawing.Point(24, 99);
            this.grpAttention.Name = "grpAttention";
            this.grpAttention.Size = new System.Drawing.Size(604, 175);
            this.grpAttention.TabIndex = 15;
            resources.ApplyResources(this.grpAttention, "grpAttention");
            // 
            // lblAttention
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this.lblAttention.Appearance = appearance6;
            this.lblAttention.EpiGuid = "7e06f796-517f-434c-844b-edae123893ad";
            this.lblAttention.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAttention.Location = new System.Drawing.Point(10, 19);
            this.lblAttention.Name = "lblAttention";
            this.lblAttention.Size = new System.Drawing.Size(585, 150);
            this.lblAttention.TabIndex = 0;
            resources.ApplyResources(this.lblAttention, "lblAttention");
            // 
            // DetailPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.grpMain);
            this.Name = "DetailPanel";
            this.Size = new System.Drawing.Size(650, 354);
            this.Controls.SetChildIndex(this.grpMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpParameters)).EndInit();
            this.grpParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTrgCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSrcCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAttention)).EndInit();
            this.grpAttention.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        #region UI custom code

        private void textPlantFilter_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void epiTextBox2_TextChanged(object sender, System.EventArgs e)
        {

        }

        #endregion
    }
}
