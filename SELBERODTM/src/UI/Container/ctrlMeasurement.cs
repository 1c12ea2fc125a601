/*
 * Shows a device header above a distance display pane in one COM-visible container. The
 * constructor creates and docks both children, applies the default background colour and gives the
 * header the text of three VAR entries. OnLoad then makes both children visible once the base
 * class has finished loading.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using SELBERO.DTM.UI;
using CWGuiControls.Container;

namespace SELBERO.DTM.UI.Container
{
	/// <summary>
	/// Summary description for Measurement.
	/// </summary>
    [ProgId(SELBERO.DTM.VARIKONTL.DtmConsts.CGUI_PROGID_MEASUREMENT)]
	[Guid(SELBERO.DTM.VARIKONTL.DtmConsts.CGUI_CLASSID_MEASUREMENT)]
	[ComVisible(true)]
	public class ctrlMeasurement : CWGuiControls.Container.CWFDTGuiControlContainer 
	{
		private SELBERO.DTM.UI.Controls.ctrlHeaderControl ctrlHeaderControl;
        private SELBERO.DTM.UI.Display.ctrlDisplayDistance ctrlDisplayDistance;		
		
		/// <summary>
		/// Runs during COM registration of the assembly and passes the type to the shared GUI
		/// registration helper; ComUnregister undoes it the same way.
		/// </summary>
		[ComRegisterFunction()]
		static void ComRegister(System.Type t)
		{
			CWFDTGuiContainer.ComRegisterGui(t);
		}

		[ComUnregisterFunction()]
		static void ComUnregister(System.Type t)
		{
			CWFDTGuiContainer.ComUnregisterGui(t);
		}

		private System.ComponentModel.Container components = null;

		public ctrlMeasurement() : base(false)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            //dtm Konfig setzen BackColor
            this.BackColor = SELBERO.DTM.VARIKONTL.DtmConsts.CCOLOR_DEFBACKCOLOR;
            //OriginalTag fuer die 3 Controls Aktualisieren
            ctrlHeaderControl.VariableDeviceDescription = VARIKONTL.VAR.LabelDeviceDescription.ToString();
            // Assigned here rather than in the designer code, which sets name and description to
            // empty strings and leaves the logo untouched.
            ctrlHeaderControl.VariableDeviceName = VARIKONTL.VAR.VarDeviceName.ToString();
            ctrlHeaderControl.VariableDeviceLogo = VARIKONTL.VAR.VarDevicePicture.ToString();
		}		

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// After SetChildIndex the distance pane is at index 0 and the header behind it. WinForms
		/// docks from the back forward, so the 100-pixel Top header is placed first and the Fill
		/// pane gets the remaining space.
		/// </summary>
		private void InitializeComponent()
		{
            this.ctrlHeaderControl = new SELBERO.DTM.UI.Controls.ctrlHeaderControl();
            this.ctrlDisplayDistance = new SELBERO.DTM.UI.Display.ctrlDisplayDistance();
            this.SuspendLayout();
            // 
            // ctrlHeaderControl
            // 
            this.ctrlHeaderControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlHeaderControl.Location = new System.Drawing.Point(0, 0);
            this.ctrlHeaderControl.Name = "ctrlHeaderControl";
            this.ctrlHeaderControl.Size = new System.Drawing.Size(456, 100);
            this.ctrlHeaderControl.TabIndex = 0;
            this.ctrlHeaderControl.TabStop = false;
            this.ctrlHeaderControl.VariableDeviceDescription = "";
            this.ctrlHeaderControl.VariableDeviceName = "";
            // 
            // ctrlDisplayDistance
            // 
            this.ctrlDisplayDistance.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.ctrlDisplayDistance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDisplayDistance.Location = new System.Drawing.Point(0, 100);
            this.ctrlDisplayDistance.Name = "ctrlDisplayDistance";
            this.ctrlDisplayDistance.Size = new System.Drawing.Size(456, 268);
            this.ctrlDisplayDistance.TabIndex = 3;
            this.ctrlDisplayDistance.TabStop = false;
            this.Controls.Add(this.ctrlDisplayDistance);
            this.Controls.Add(this.ctrlHeaderControl);
            this.Name = "ctrlMeasurement";
            this.Size = new System.Drawing.Size(456, 372);
            this.Controls.SetChildIndex(this.ctrlHeaderControl, 0);
            this.Controls.SetChildIndex(this.ctrlDisplayDistance, 0);
            this.ResumeLayout(false);

		}
		#endregion

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			
			ctrlHeaderControl.Visible = true;
            ctrlDisplayDistance.Visible = true;
            
		}


	}
}
