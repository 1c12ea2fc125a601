/*
 * Shows a modal Yes/No confirmation for a factory reset and reports, through the static
 * ShowDialog, whether the user chose Yes and whether the checkbox for reloading data after the
 * reset was ticked. The constructor fills the header from the DTM's business object when it is a
 * DtmBo, and replaces each designer placeholder text with a localized label looked up under the
 * form's Name. The checkbox handler keeps m_UploadData in step with the box, and the private
 * ShowDialog overload hands that value out only when the dialog ended with Yes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SELBERO.DTM.General;
using SELBERO.DTM.VARIKONTL;
using CWComponentsBase;
using CWGenericBase;
using CWBaseDefinitions;
using CWBaseIdentDefinitions;
using System.Resources;


namespace SELBERO.DTM.UI.Forms
{
	[System.Runtime.InteropServices.ComVisible(false)]
	internal class frmFactorySettings: System.Windows.Forms.Form 
	{
		#region members:controls
		SELBERO.DTM.UI.Controls.ctrlHeaderControl ctrlHeader;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblReset;
		private System.Windows.Forms.Button btNo;
		private System.Windows.Forms.Button btYes;
		private System.Windows.Forms.CheckBox chkLoadSensorData;
		#endregion

		#region members
		/// <summary>
		/// Mirrors chkLoadSensorData and starts true to match the designer's Checked state, so
		/// closing without touching the box reports true.
		/// </summary>
		private bool m_UploadData;

		#endregion

		#region public methods
		
		private frmFactorySettings(DtmMain dtm) 
		{
			m_UploadData = true;
			string defaultsectionname;
			PacResource res;
			DtmBo bo;
			string devicename = "";
			res = dtm.Resource;
			bo = dtm.BOModule as DtmBo;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.BackColor = DtmConsts.CCOLOR_DEFBACKCOLOR;

			if (bo != null)
			{
				ctrlHeader.SetDeviceLogo(bo.GetObject(DATASET.DATASET_2, (int) CDIM.CDIM_SENSORTYPE).String);
				devicename = bo.GetObject(DATASET.DATASET_2, (int) CDIM.CDIM_HEADLINE).String;
				ctrlHeader.SetDeviceName(devicename);
				ctrlHeader.SetDeviceDescription(ToolFunctions.GetLabel(res, VAR.LabelDeviceDescription.ToString(), "", false));
			}

			// Name is assigned in InitializeComponent, so this lookup must come after it; the
			// form's name serves as the resource section for every label below.
			defaultsectionname =  this.Name;
			this.Text = ToolFunctions.GetLabel(res, defaultsectionname, defaultsectionname, "", devicename, false);
            btYes.Text = ToolFunctions.GetLabel(res, defaultsectionname, btYes.Name, btYes.Text, "", false);
            btNo.Text = ToolFunctions.GetLabel(res, defaultsectionname, btNo.Name, btNo.Text, "", false);
            lblReset.Text = ToolFunctions.GetLabel(res, defaultsectionname, lblReset.Name, lblReset.Text, "", false);
            chkLoadSensorData.Text = ToolFunctions.GetLabel(res, defaultsectionname, chkLoadSensorData.Name, chkLoadSensorData.Text, "", false);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Returns true only for DialogResult.Yes, and the form is disposed before returning.
		/// </summary>
		public static bool ShowDialog(out bool uploaddata, DtmMain dtm) 
		{
			bool ret = false;
			frmFactorySettings dlg = new frmFactorySettings(dtm);
			using(dlg) 
			{
				ret = (dlg.ShowDialog(out uploaddata) == DialogResult.Yes);
			}
			return ret;			
		}
		#endregion

		#region private methods

		/// <summary>
		/// On any result other than Yes, uploaddata is reported as true whatever the checkbox
		/// shows.
		/// </summary>
		System.Windows.Forms.DialogResult ShowDialog(out bool uploaddata) 
		{
			System.Windows.Forms.DialogResult ret = ShowDialog();
			if (ret == DialogResult.Yes)
				uploaddata = m_UploadData;
			else
				uploaddata = true;

			return ret;			
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmFactorySettings));
            this.ctrlHeader = new SELBERO.DTM.UI.Controls.ctrlHeaderControl();
            this.lblReset = new System.Windows.Forms.Label();
            this.btNo = new System.Windows.Forms.Button();
            this.btYes = new System.Windows.Forms.Button();
            this.chkLoadSensorData = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ctrlHeader
            // 
            this.ctrlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlHeader.Location = new System.Drawing.Point(0, 0);
            this.ctrlHeader.Name = "ctrlHeader";
            this.ctrlHeader.Size = new System.Drawing.Size(418, 90);
            this.ctrlHeader.TabIndex = 4;
            this.ctrlHeader.VariableDeviceDescription = "";
            this.ctrlHeader.VariableDeviceLogo = "";
            this.ctrlHeader.VariableDeviceName = "";
            // 
            // lblReset
            // 
            this.lblReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblReset.Location = new System.Drawing.Point(8, 96);
            this.lblReset.Name = "lblReset";
            this.lblReset.Size = new System.Drawing.Size(320, 20);
            this.lblReset.TabIndex = 5;
            this.lblReset.Text = "#Reset sensor to factory settings?#";
            this.lblReset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btNo
            // 
            this.btNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btNo.Location = new System.Drawing.Point(328, 156);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(84, 20);
            this.btNo.TabIndex = 6;
            this.btNo.Text = "#No#";
            // 
            // btYes
            // 
            this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btYes.Location = new System.Drawing.Point(232, 156);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(84, 20);
            this.btYes.TabIndex = 7;
            this.btYes.Text = "#Yes#";
            // 
            // chkLoadSensorData
            // 
            this.chkLoadSensorData.Checked = true;
            this.chkLoadSensorData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLoadSensorData.Location = new System.Drawing.Point(16, 128);
            this.chkLoadSensorData.Name = "chkLoadSensorData";
            this.chkLoadSensorData.Size = new System.Drawing.Size(396, 16);
            this.chkLoadSensorData.TabIndex = 8;
            this.chkLoadSensorData.Text = "#Reload parameter from sensor to DTM after reset.#";
            this.chkLoadSensorData.CheckedChanged += new System.EventHandler(this.chkLoadSensorData_CheckedChanged);
            // 
            // frmFactorySettings
            // 
            this.AcceptButton = this.btNo;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btNo;
            this.ClientSize = new System.Drawing.Size(418, 184);
            this.ControlBox = false;
            this.Controls.Add(this.chkLoadSensorData);
            this.Controls.Add(this.ctrlHeader);
            this.Controls.Add(this.btYes);
            this.Controls.Add(this.btNo);
            this.Controls.Add(this.lblReset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFactorySettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "#Factory settings#";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private void chkLoadSensorData_CheckedChanged(object sender, System.EventArgs e)
		{
			m_UploadData = chkLoadSensorData.Checked;
		}
	}
}
