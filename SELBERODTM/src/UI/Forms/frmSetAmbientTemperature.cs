/*
 * Lets the user enter an ambient temperature in a modal OK/Cancel dialog that starts from the
 * value passed in. The static ShowDialog creates the form, shows it and copies the accepted value
 * back. The constructor localizes the texts and fills the header from the DTM's business object.
 * OnClosing blocks an OK close until the text parses to a number between -25 and 75 inclusive. On
 * any result other than OK, the caller's variable is set to 0.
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
	public class frmSetAmbientTemperature: System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Label lblAmbientTemperature;
		SELBERO.DTM.UI.Controls.ctrlHeaderControl ctrlHeader;
		private System.Windows.Forms.TextBox txtAmbientTemperature;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		
		private float m_AmbientTemperature;
		private System.Windows.Forms.Button btOK;
		private string m_InvalidValueText;
		
		/// <summary>
		/// ambienttemperature goes in as the initial value and comes back through the out overload,
		/// so a cancelled dialog overwrites the caller's value with 0 while returning false.
		/// </summary>
		public static bool ShowDialog(ref float ambienttemperature, DtmMain dtm) 
		{
			bool ret = false;
			frmSetAmbientTemperature dlg = new frmSetAmbientTemperature(dtm, ambienttemperature);
			using(dlg) 
			{
				ret = (dlg.ShowDialog(out ambienttemperature) == DialogResult.OK);
			}
			return ret;			
		}


		System.Windows.Forms.DialogResult ShowDialog(out float ambienttemperature) 
		{
			System.Windows.Forms.DialogResult ret = ShowDialog();
			if (ret == DialogResult.OK)
				ambienttemperature = m_AmbientTemperature;
			else
				ambienttemperature = 0;

			return ret;			
		}
		
		private frmSetAmbientTemperature(DtmMain dtm, float ambienttemperature) 
		{
			string defaultsectionname;
			PacResource res;
			DtmBo bo;
			string devicename = "";
			components = null;
			m_AmbientTemperature = 0;
			m_InvalidValueText = "";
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

			defaultsectionname =  this.Name;
			m_AmbientTemperature = ambienttemperature;
			this.Text = ToolFunctions.GetLabel(res, defaultsectionname, defaultsectionname, "", devicename, false);
			btCancel.Text = ToolFunctions.GetLabel(res, defaultsectionname, btCancel.Name, btCancel.Text, "", false);
			btOK.Text = ToolFunctions.GetLabel(res, defaultsectionname, btOK.Name, btOK.Text, "", false);
			lblAmbientTemperature.Text = ToolFunctions.GetLabel(res, defaultsectionname, lblAmbientTemperature.Name, lblAmbientTemperature.Text, "", false);
			// m_AmbientTemperature was just set from the argument, so the box opens showing the
			// incoming value, e.g. 20 shows as "20".
			txtAmbientTemperature.Text = m_AmbientTemperature.ToString();
			// Stored for OnClosing's error message and looked up under the key
			// MsgInvalidTemperature in the form's section.
			m_InvalidValueText = ToolFunctions.GetLabel(res, defaultsectionname, "MsgInvalidTemperature", "Invalid temperature", "", false);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ctrlHeader = new SELBERO.DTM.UI.Controls.ctrlHeaderControl();
			this.btCancel = new System.Windows.Forms.Button();
			this.lblAmbientTemperature = new System.Windows.Forms.Label();
			this.txtAmbientTemperature = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ctrlHeader
			// 
			this.ctrlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlHeader.Location = new System.Drawing.Point(0, 0);
			this.ctrlHeader.Name = "ctrlHeader";
			this.ctrlHeader.Size = new System.Drawing.Size(470, 88);
			this.ctrlHeader.TabIndex = 1;
			this.ctrlHeader.TabStop = false;
			this.ctrlHeader.VariableDeviceDescription = "";
			this.ctrlHeader.VariableDeviceLogo = "";
			this.ctrlHeader.VariableDeviceName = "";
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(376, 132);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(84, 20);
			this.btCancel.TabIndex = 2;
			this.btCancel.Text = "#Cancel#";
			// 
			// lblAmbientTemperature
			// 
			this.lblAmbientTemperature.Location = new System.Drawing.Point(76, 100);
			this.lblAmbientTemperature.Name = "lblAmbientTemperature";
			this.lblAmbientTemperature.Size = new System.Drawing.Size(152, 20);
			this.lblAmbientTemperature.TabIndex = 8;
			this.lblAmbientTemperature.Text = "#Ambient Temperature#";
			this.lblAmbientTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAmbientTemperature
			// 
			this.txtAmbientTemperature.Location = new System.Drawing.Point(232, 100);
			this.txtAmbientTemperature.Name = "txtAmbientTemperature";
			this.txtAmbientTemperature.Size = new System.Drawing.Size(72, 20);
			this.txtAmbientTemperature.TabIndex = 0;
			this.txtAmbientTemperature.Text = "";
			this.txtAmbientTemperature.TextChanged += new System.EventHandler(this.txtAmbientTemperature_TextChanged);
			// 
			// btOK
			// 
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Location = new System.Drawing.Point(276, 132);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(84, 20);
			this.btOK.TabIndex = 1;
			this.btOK.Text = "#OK#";
			// 
			// frmSetAmbientTemperature
			// 
			this.AcceptButton = this.btOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(470, 158);
			this.ControlBox = false;
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.txtAmbientTemperature);
			this.Controls.Add(this.ctrlHeader);
			this.Controls.Add(this.lblAmbientTemperature);
			this.Controls.Add(this.btCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmSetAmbientTemperature";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "#Set ambient temperature#";
			this.TopMost = true;
			this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Runs on every close attempt but validates only when the result is OK, so Cancel closes
        /// without any check.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                bool valid = txtAmbientTemperature.Text.Trim() != "";
                if (valid)
                {
                    try
                    {
                        // Any exception from the conversion counts as invalid input; the field is
                        // written before the range check, so it can hold a rejected value while
                        // the dialog stays open.
                        this.m_AmbientTemperature = ToolFunctions.ToFloat(this.txtAmbientTemperature.Text);
                        // Bounds are inclusive: 75 passes, while 75.5 and -26 fail.
                        if ((this.m_AmbientTemperature < -25) || (this.m_AmbientTemperature > 75))
                            valid = false;
                    }
                    catch
                    {
                        valid = false;
                    }
                }
                if (!valid)
                {
                    MessageBox.Show(this, m_InvalidValueText);
                    // Cancelling the close keeps the dialog open with the entered text so the user
                    // can correct it.
                    e.Cancel = true;
                }
            }
            base.OnClosing(e);
        }

		private void txtAmbientTemperature_TextChanged(object sender, System.EventArgs e)
		{
            // When ValidateControlText returns false for the allowed decimal-and-minus character
            // set, the caret is put back at the end of the text.
            if (!ToolFunctions.ValidateControlText(this.txtAmbientTemperature, GeneralConsts.CVALIDDECCHARSMINUS))
				this.txtAmbientTemperature.SelectionStart = this.txtAmbientTemperature.Text.Length;
		}
	}

}
