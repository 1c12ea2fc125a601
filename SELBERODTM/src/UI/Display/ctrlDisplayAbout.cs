/*
 * Captions and values shown as pairs of labels in a fixed layout, with auto scrolling off and an
 * empty display name. The device caption is bound in the constructor. The four Variable...
 * properties only forward to the labels' VariableName, so their getters read what the labels hold.
 * For version and build date one name feeds both the caption label (LabelType note) and the value
 * label (LabelType value).
 */
using System.ComponentModel;

using CWGuiControls.GenericControl;
using SELBERO.DTM.VARIKONTL;

namespace SELBERO.DTM.UI.Display
{
	/// <summary>
	/// About page: a headline, the device name (captioned with the label of VarDeviceGroup), the DTM
	/// version and its build date. The container names the variables through the four Variable...
	/// properties (the designer sets them empty first, so the container sets them after its
	/// InitializeComponent).
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayAbout : ctrlBaseDisplayControl
	{
		private System.ComponentModel.Container components = null;
		private BaseLabel lblHeadline;
		private BaseLabel lblCDevice;
		private BaseLabel lblDevice;
		private System.Windows.Forms.GroupBox groupBox1;
		private BaseLabel lblCVersion;
		private BaseLabel lblVersion;
		private BaseLabel lblCBuildDate;
		private BaseLabel lblBuildDate;

		public ctrlDisplayAbout() : base("", false)
		{
			InitializeComponent();

			// This must come after InitializeComponent, which sets every VariableName to "".
			lblCDevice.VariableName = VAR.VarDeviceGroup.ToString();
		}

		/// <summary>Label variable of the headline.</summary>
		[DefaultValue("")]
		public string VariableHeadline
		{
			get { return lblHeadline.VariableName; }
			set { lblHeadline.VariableName = value; }
		}

		/// <summary>Variable whose value is the device name.</summary>
		[DefaultValue("")]
		public string VariableDevice
		{
			get { return lblDevice.VariableName; }
			set { lblDevice.VariableName = value; }
		}

		/// <summary>Variable of the DTM version (its label is the caption, its value the text).</summary>
		[DefaultValue("")]
		public string VariableVersion
		{
			get { return lblVersion.VariableName; }
			set
			{
				lblCVersion.VariableName = value;
				lblVersion.VariableName = value;
			}
		}

		/// <summary>Variable of the build date (its label is the caption, its value the text).</summary>
		[DefaultValue("")]
		public string VariableBuildDate
		{
			// Only the value label is read back; the setter always gives both labels the same
			// name, so the caption label holds the same one.
			get { return lblBuildDate.VariableName; }
			set
			{
				lblCBuildDate.VariableName = value;
				lblBuildDate.VariableName = value;
			}
		}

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
			this.lblHeadline = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCDevice = new CWGuiControls.GenericControl.BaseLabel();
			this.lblDevice = new CWGuiControls.GenericControl.BaseLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblCVersion = new CWGuiControls.GenericControl.BaseLabel();
			this.lblVersion = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCBuildDate = new CWGuiControls.GenericControl.BaseLabel();
			this.lblBuildDate = new CWGuiControls.GenericControl.BaseLabel();
			this.SuspendLayout();
			// 
			// lblHeadline
			// 
			this.lblHeadline.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeadline.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblHeadline.Location = new System.Drawing.Point(12, 12);
			this.lblHeadline.Name = "lblHeadline";
			this.lblHeadline.Size = new System.Drawing.Size(424, 24);
			this.lblHeadline.TabIndex = 0;
			this.lblHeadline.Text = "#Information#";
			this.lblHeadline.VariableName = "";
			// 
			// lblCDevice
			// 
			this.lblCDevice.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCDevice.Location = new System.Drawing.Point(12, 48);
			this.lblCDevice.Name = "lblCDevice";
			this.lblCDevice.Size = new System.Drawing.Size(152, 24);
			this.lblCDevice.TabIndex = 7;
			this.lblCDevice.Text = "#DeviceGroup#";
			this.lblCDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCDevice.VariableName = "";
			// 
			// lblDevice
			// 
			this.lblDevice.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDevice.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeValue;
			this.lblDevice.Location = new System.Drawing.Point(168, 48);
			this.lblDevice.Name = "lblDevice";
			this.lblDevice.Size = new System.Drawing.Size(268, 24);
			this.lblDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDevice.TabIndex = 1;
			this.lblDevice.Text = "#Device#";
			this.lblDevice.VariableName = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(8, 80);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(428, 4);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// lblCVersion
			// 
			this.lblCVersion.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCVersion.Location = new System.Drawing.Point(12, 96);
			this.lblCVersion.Name = "lblCVersion";
			this.lblCVersion.Size = new System.Drawing.Size(152, 20);
			this.lblCVersion.TabIndex = 3;
			this.lblCVersion.Text = "#Version#";
			this.lblCVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCVersion.VariableName = "";
			// 
			// lblVersion
			// 
			this.lblVersion.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeValue;
			this.lblVersion.Location = new System.Drawing.Point(168, 96);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(200, 20);
			this.lblVersion.TabIndex = 4;
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblVersion.VariableName = "";
			// 
			// lblCBuildDate
			// 
			this.lblCBuildDate.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCBuildDate.Location = new System.Drawing.Point(12, 120);
			this.lblCBuildDate.Name = "lblCBuildDate";
			this.lblCBuildDate.Size = new System.Drawing.Size(152, 20);
			this.lblCBuildDate.TabIndex = 5;
			this.lblCBuildDate.Text = "#BuildDate#";
			this.lblCBuildDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCBuildDate.VariableName = "";
			// 
			// lblBuildDate
			// 
			this.lblBuildDate.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeValue;
			this.lblBuildDate.Location = new System.Drawing.Point(168, 120);
			this.lblBuildDate.Name = "lblBuildDate";
			this.lblBuildDate.Size = new System.Drawing.Size(200, 20);
			this.lblBuildDate.TabIndex = 6;
			this.lblBuildDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblBuildDate.VariableName = "";
			// 
			// ctrlDisplayAbout
			// 
			this.Controls.Add(this.lblBuildDate);
			this.Controls.Add(this.lblCBuildDate);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblCVersion);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblDevice);
			this.Controls.Add(this.lblCDevice);
			this.Controls.Add(this.lblHeadline);
			this.Name = "ctrlDisplayAbout";
			this.Size = new System.Drawing.Size(448, 156);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
