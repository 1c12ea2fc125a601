/*
 * Binds the controls of the service page to named variables: a headline, a locator indication
 * button, a note and a factory settings button. The page holds no logic of its own; the designer
 * builds the layout, and the constructor then sets each VariableName.
 */
using SELBERO.DTM.VARIKONTL;

namespace SELBERO.DTM.UI.Display
{
	/// <summary>
	/// Service page: the locator indication of the device and the reset to factory settings.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayService : ctrlBaseDisplayControl
	{
		private System.ComponentModel.Container components = null;
		private CWGuiControls.GenericControl.BaseLabel lblHeadlineService;
		private CWGuiControls.GenericControl.BaseButton btLocatorIndication;
		private System.Windows.Forms.GroupBox groupBox1;
		private CWGuiControls.GenericControl.BaseLabel lblFactorySettings;
		private CWGuiControls.GenericControl.BaseButton btFactorySettings;

		public ctrlDisplayService() : base(VAR.MenuService.ToString(), false)
		{
			// This call must come first, because it creates the controls the following lines use.
			// Before it the fields are null, and it also sets every VariableName to an empty
			// string, which would overwrite any binding made earlier.
			InitializeComponent();

			// The buttons write their variables; the business object sends the locator command, or
			// asks with the factory settings dialog and then resets the device (and uploads its data
			// when the dialog asked for it).
			lblHeadlineService.VariableName = VAR.MenuService.ToString();
			btLocatorIndication.VariableName = VAR.VarLocatorIndication.ToString();
			lblFactorySettings.VariableName = VAR.LabelFactorySettings.ToString();
			btFactorySettings.VariableName = VAR.ButtonFactorySettings.ToString();
		}

		/// <summary>
		/// Disposes the container only on explicit disposal. InitializeComponent here never creates
		/// components, so in practice only the base disposal runs.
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
			this.lblHeadlineService = new CWGuiControls.GenericControl.BaseLabel();
			this.btLocatorIndication = new CWGuiControls.GenericControl.BaseButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblFactorySettings = new CWGuiControls.GenericControl.BaseLabel();
			this.btFactorySettings = new CWGuiControls.GenericControl.BaseButton();
			this.SuspendLayout();
			// 
			// lblHeadlineService
			// 
			this.lblHeadlineService.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeadlineService.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblHeadlineService.Location = new System.Drawing.Point(12, 12);
			this.lblHeadlineService.Name = "lblHeadlineService";
			this.lblHeadlineService.Size = new System.Drawing.Size(424, 24);
			this.lblHeadlineService.TabIndex = 100;
			this.lblHeadlineService.Text = "#Service#";
			this.lblHeadlineService.VariableName = "";
			// 
			// btLocatorIndication
			// 
			this.btLocatorIndication.Location = new System.Drawing.Point(12, 48);
			this.btLocatorIndication.Name = "btLocatorIndication";
			this.btLocatorIndication.Size = new System.Drawing.Size(200, 24);
			this.btLocatorIndication.TabIndex = 0;
			this.btLocatorIndication.Text = "#LocatorIndication#";
			this.btLocatorIndication.VariableName = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(8, 84);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(428, 4);
			this.groupBox1.TabIndex = 101;
			this.groupBox1.TabStop = false;
			// 
			// lblFactorySettings
			// 
			this.lblFactorySettings.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblFactorySettings.Location = new System.Drawing.Point(12, 96);
			this.lblFactorySettings.Name = "lblFactorySettings";
			this.lblFactorySettings.Size = new System.Drawing.Size(424, 40);
			this.lblFactorySettings.TabIndex = 102;
			this.lblFactorySettings.Text = "#FactorySettings#";
			this.lblFactorySettings.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblFactorySettings.VariableName = "";
			// 
			// btFactorySettings
			// 
			this.btFactorySettings.Location = new System.Drawing.Point(12, 140);
			this.btFactorySettings.Name = "btFactorySettings";
			this.btFactorySettings.Size = new System.Drawing.Size(200, 24);
			this.btFactorySettings.TabIndex = 1;
			this.btFactorySettings.Text = "#ResetFactorySettings#";
			this.btFactorySettings.VariableName = "";
			// 
			// ctrlDisplayService
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.btFactorySettings);
			this.Controls.Add(this.lblFactorySettings);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btLocatorIndication);
			this.Controls.Add(this.lblHeadlineService);
			this.Name = "ctrlDisplayService";
			this.Size = new System.Drawing.Size(448, 176);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
