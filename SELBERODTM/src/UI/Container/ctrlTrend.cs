/*
 * Shows a device header above a trend display pane in one COM-visible container. The constructor
 * creates and docks both children, sets the default background colour and gives the header the
 * text of three VAR entries. OnLoad shows the header and passes the trend menu key to the
 * inherited ShowDisplay.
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
	/// Summary description for Trend.
	/// </summary>
    [ProgId(SELBERO.DTM.VARIKONTL.DtmConsts.CGUI_PROGID_TREND)]
	[Guid(SELBERO.DTM.VARIKONTL.DtmConsts.CGUI_CLASSID_TREND)]
	[ComVisible(true)]
	public class ctrlTrend : CWFDTGuiControlContainer 
	{
		private SELBERO.DTM.UI.Controls.ctrlHeaderControl ctrlHeaderControl;
		private SELBERO.DTM.UI.Display.ctrlDisplayTrend ctrlDisplayTrend;
		
		/// <summary>
		/// Called during COM registration; the shared container helper registers the type, and
		/// ComUnregister reverses it.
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

		public ctrlTrend() : base(false)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            //dtm Konfig setzen BackColor
            this.BackColor = SELBERO.DTM.VARIKONTL.DtmConsts.CCOLOR_DEFBACKCOLOR;
            //OriginalTag fuer die 3 Controls Aktualisieren
            ctrlHeaderControl.VariableDeviceDescription = VARIKONTL.VAR.LabelDeviceDescription.ToString();
            // Set after InitializeComponent because the designer creates the header with empty
            // name and description and assigns no logo.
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
		/// SetChildIndex leaves the trend pane in front of the header. Docking runs from back to
		/// front, so the Top header is placed first and the Fill pane takes what remains.
		/// </summary>
		private void InitializeComponent()
		{
            this.ctrlHeaderControl = new SELBERO.DTM.UI.Controls.ctrlHeaderControl();
            this.ctrlDisplayTrend = new SELBERO.DTM.UI.Display.ctrlDisplayTrend();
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
            // ctrlDisplayTrend
            // 
            this.ctrlDisplayTrend.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.ctrlDisplayTrend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDisplayTrend.Location = new System.Drawing.Point(0, 100);
            this.ctrlDisplayTrend.Name = "ctrlDisplayTrend";
            this.ctrlDisplayTrend.Size = new System.Drawing.Size(456, 268);
            this.ctrlDisplayTrend.TabIndex = 3;
            this.ctrlDisplayTrend.TabStop = false;
            this.Controls.Add(this.ctrlDisplayTrend);
            this.Controls.Add(this.ctrlHeaderControl);
            this.Name = "ctrlTrend";
            this.Size = new System.Drawing.Size(456, 372);
            this.Controls.SetChildIndex(this.ctrlHeaderControl, 0);
            this.Controls.SetChildIndex(this.ctrlDisplayTrend, 0);
            this.ResumeLayout(false);

		}
		#endregion

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			
			ctrlHeaderControl.Visible = true;
            // The trend pane's Visible is not set directly; the string form of the trend menu
            // entry goes to ShowDisplay.
            ShowDisplay(VARIKONTL.VAR.MenuTrend.ToString());
		}


	}
}
