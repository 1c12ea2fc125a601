/*
 * COM-registered About screen with a header docked on top and an About display filling the rest.
 * Both controls are bound by variable name to the business object's device name, description,
 * picture, DTM version and build date. The constructor lays out the controls first and then
 * assigns these names and the back colour.
 */
using System.Runtime.InteropServices;
using CWGuiControls.Container;

namespace SELBERO.DTM.UI.Container
{
	/// <summary>
	/// About screen (function 300): the header and the About page with device name, DTM version
	/// and build date.
	/// </summary>
	[ProgId(SELBERO.DTM.VARIKONTL.DtmConsts.CGUI_PROGID_ABOUT)]
	[Guid(SELBERO.DTM.VARIKONTL.DtmConsts.CGUI_CLASSID_ABOUT)]
	[ComVisible(true)]
	public class ctrlAbout : CWGuiControls.Container.CWFDTGuiControlContainer
	{
		private SELBERO.DTM.UI.Controls.ctrlHeaderControl ctrlHeaderControl;
		private SELBERO.DTM.UI.Display.ctrlDisplayAbout ctrlDisplayAbout;

		/// <summary>
		/// Runs when the assembly is registered for COM and passes this type to the container
		/// base's GUI registration; ComUnregister below undoes it.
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

		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it unless
		/// something else sets it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ctrlAbout() : base(false)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.BackColor = SELBERO.DTM.VARIKONTL.DtmConsts.CCOLOR_DEFBACKCOLOR;
			// These lines must stay after InitializeComponent, which empties the names.
			ctrlHeaderControl.VariableDeviceDescription = VARIKONTL.VAR.LabelDeviceDescription.ToString();
			ctrlHeaderControl.VariableDeviceName = VARIKONTL.VAR.VarDeviceName.ToString();
			ctrlHeaderControl.VariableDeviceLogo = VARIKONTL.VAR.VarDevicePicture.ToString();

			// The same variables as the About page of the parameter screen.
			ctrlDisplayAbout.SetDisplayName(VARIKONTL.VAR.MenuAbout.ToString());
			ctrlDisplayAbout.VariableHeadline = VARIKONTL.VAR.LabelDisplayInformation.ToString();
			// This reuses VarDeviceName, the same variable the header shows as the device name.
			ctrlDisplayAbout.VariableDevice = VARIKONTL.VAR.VarDeviceName.ToString();
			ctrlDisplayAbout.VariableVersion = VARIKONTL.VAR.VarDtmVersion.ToString();
			ctrlDisplayAbout.VariableBuildDate = VARIKONTL.VAR.VarDtmBuildDate.ToString();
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
		private void InitializeComponent()
		{
			this.ctrlHeaderControl = new SELBERO.DTM.UI.Controls.ctrlHeaderControl();
			this.ctrlDisplayAbout = new SELBERO.DTM.UI.Display.ctrlDisplayAbout();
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
			// ctrlDisplayAbout
			// 
			this.ctrlDisplayAbout.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayAbout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayAbout.Location = new System.Drawing.Point(0, 100);
			this.ctrlDisplayAbout.Name = "ctrlDisplayAbout";
			this.ctrlDisplayAbout.Size = new System.Drawing.Size(456, 268);
			this.ctrlDisplayAbout.TabIndex = 3;
			this.ctrlDisplayAbout.TabStop = false;
			this.ctrlDisplayAbout.VariableBuildDate = "";
			this.ctrlDisplayAbout.VariableDevice = "";
			this.ctrlDisplayAbout.VariableHeadline = "";
			this.ctrlDisplayAbout.VariableVersion = "";
			this.Controls.Add(this.ctrlDisplayAbout);
			this.Controls.Add(this.ctrlHeaderControl);
			this.Name = "ctrlAbout";
			this.Size = new System.Drawing.Size(456, 372);
			this.Controls.SetChildIndex(this.ctrlHeaderControl, 0);
			this.Controls.SetChildIndex(this.ctrlDisplayAbout, 0);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
