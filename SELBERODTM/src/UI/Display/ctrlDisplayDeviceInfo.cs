/*
 * An overview page in two groups. Five read-only text boxes show sensor data, and each is paired
 * with a caption bound to the same variable. Three editable fields (tag and two user codes) are
 * checked against one validation variable and passed through OnVarChanged to the page's OnChanged.
 * The page's display name is the same MenuOverview name that its headline is bound to.
 */
using CWGuiControls;
using CWGuiControls.GenericControl;
using SELBERO.DTM.VARIKONTL;

namespace SELBERO.DTM.UI.Display
{
	/// <summary>
	/// Overview page: the sensor information read from the device (read only) and the user
	/// specific information (tag and user codes), which can be edited.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayDeviceInfo : ctrlBaseDisplayControl
	{
		private System.ComponentModel.Container components = null;
		private BaseLabel lblHeadlineOverview;
		private BaseLabel lblHeadlineSensorInfo;
		private BaseLabel lblCDeviceType;
		private BaseTextBox txtDeviceType;
		private BaseLabel lblCDeviceFunction;
		private BaseTextBox txtDeviceFunction;
		private BaseLabel lblCDeviceManufacturer;
		private BaseTextBox txtDeviceManufacturer;
		private BaseLabel lblCDevicePartNumber;
		private BaseTextBox txtDevicePartNumber;
		private BaseLabel lblCDeviceSerial;
		private BaseTextBox txtDeviceSerial;
		private System.Windows.Forms.GroupBox groupBox1;
		private BaseLabel lblHeadlineUserSpecificInfo;
		private BaseLabel lblCTag;
		private BaseTextBox txtTag;
		private BaseLabel lblCUserCode1;
		private BaseTextBox txtUserCode1;
		private BaseLabel lblCUserCode2;
		private BaseTextBox txtUserCode2;

		/// <summary>
		/// The base gets the MenuOverview name, so the container shows this page for that menu
		/// entry; auto scrolling is first passed as off, and InitializeComponent then sets it to
		/// on.
		/// </summary>
		public ctrlDisplayDeviceInfo() : base(VAR.MenuOverview.ToString(), false)
		{
			InitializeComponent();

			// The designer leaves every VariableName empty, so the bindings follow here.
			lblHeadlineOverview.VariableName = VAR.MenuOverview.ToString();
			// Each caption label and its text box get the same variable name; the captions use
			// LabelType note and the boxes show the value.
			lblHeadlineSensorInfo.VariableName = VAR.LabelSensorInfo.ToString();
			lblCDeviceType.VariableName = VAR.VarDeviceType.ToString();
			txtDeviceType.VariableName = VAR.VarDeviceType.ToString();
			lblCDeviceFunction.VariableName = VAR.VarDeviceFunction.ToString();
			txtDeviceFunction.VariableName = VAR.VarDeviceFunction.ToString();
			lblCDeviceManufacturer.VariableName = VAR.VarDeviceManufacturer.ToString();
			txtDeviceManufacturer.VariableName = VAR.VarDeviceManufacturer.ToString();
			lblCDevicePartNumber.VariableName = VAR.VarDevicePartNumber.ToString();
			txtDevicePartNumber.VariableName = VAR.VarDevicePartNumber.ToString();
			lblCDeviceSerial.VariableName = VAR.VarDeviceSerial.ToString();
			txtDeviceSerial.VariableName = VAR.VarDeviceSerial.ToString();

			// The user specific fields are edited; each edit is checked through the validation
			// variable and reported to the container through OnVarChanged.
			lblHeadlineUserSpecificInfo.VariableName = VAR.LabelUserSpecificInfo.ToString();
			lblCTag.VariableName = VAR.VarTag.ToString();
			txtTag.VariableName = VAR.VarTag.ToString();
			// All three editable boxes share this one validation variable.
			txtTag.ValidationVariableName = VAR.VarValidateVariable.ToString();
			// Attached here once for the life of the page; OnVarChanged raises the page's
			// OnChanged only when a listener is attached.
			txtTag.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			lblCUserCode1.VariableName = VAR.VarUserCode1.ToString();
			txtUserCode1.VariableName = VAR.VarUserCode1.ToString();
			txtUserCode1.ValidationVariableName = VAR.VarValidateVariable.ToString();
			txtUserCode1.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			lblCUserCode2.VariableName = VAR.VarUserCode2.ToString();
			txtUserCode2.VariableName = VAR.VarUserCode2.ToString();
			txtUserCode2.ValidationVariableName = VAR.VarValidateVariable.ToString();
			txtUserCode2.OnChanged += new DelegateOnChanged(this.OnVarChanged);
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
		/// <summary>
		/// The three editable boxes get TabIndex 0 to 2, and the rest get 100 and up, so tabbing
		/// starts at the tag. The read-only boxes also have TabStop false. MaxLength limits typed
		/// entries to 32, 8 and 4 characters for the tag, user code 1 and user code 2.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblHeadlineOverview = new CWGuiControls.GenericControl.BaseLabel();
			this.lblHeadlineSensorInfo = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCDeviceType = new CWGuiControls.GenericControl.BaseLabel();
			this.txtDeviceType = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCDeviceFunction = new CWGuiControls.GenericControl.BaseLabel();
			this.txtDeviceFunction = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCDeviceManufacturer = new CWGuiControls.GenericControl.BaseLabel();
			this.txtDeviceManufacturer = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCDevicePartNumber = new CWGuiControls.GenericControl.BaseLabel();
			this.txtDevicePartNumber = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCDeviceSerial = new CWGuiControls.GenericControl.BaseLabel();
			this.txtDeviceSerial = new CWGuiControls.GenericControl.BaseTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblHeadlineUserSpecificInfo = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCTag = new CWGuiControls.GenericControl.BaseLabel();
			this.txtTag = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCUserCode1 = new CWGuiControls.GenericControl.BaseLabel();
			this.txtUserCode1 = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCUserCode2 = new CWGuiControls.GenericControl.BaseLabel();
			this.txtUserCode2 = new CWGuiControls.GenericControl.BaseTextBox();
			this.SuspendLayout();
			// 
			// lblHeadlineOverview
			// 
			this.lblHeadlineOverview.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeadlineOverview.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblHeadlineOverview.Location = new System.Drawing.Point(12, 12);
			this.lblHeadlineOverview.Name = "lblHeadlineOverview";
			this.lblHeadlineOverview.Size = new System.Drawing.Size(424, 24);
			this.lblHeadlineOverview.TabIndex = 100;
			this.lblHeadlineOverview.Text = "#Overview#";
			this.lblHeadlineOverview.VariableName = "";
			// 
			// lblHeadlineSensorInfo
			// 
			this.lblHeadlineSensorInfo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeadlineSensorInfo.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblHeadlineSensorInfo.Location = new System.Drawing.Point(12, 40);
			this.lblHeadlineSensorInfo.Name = "lblHeadlineSensorInfo";
			this.lblHeadlineSensorInfo.Size = new System.Drawing.Size(424, 20);
			this.lblHeadlineSensorInfo.TabIndex = 101;
			this.lblHeadlineSensorInfo.Text = "#SensorInfo#";
			this.lblHeadlineSensorInfo.VariableName = "";
			// 
			// lblCDeviceType
			// 
			this.lblCDeviceType.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCDeviceType.Location = new System.Drawing.Point(12, 64);
			this.lblCDeviceType.Name = "lblCDeviceType";
			this.lblCDeviceType.Size = new System.Drawing.Size(152, 20);
			this.lblCDeviceType.TabIndex = 102;
			this.lblCDeviceType.Text = "#DeviceType#";
			this.lblCDeviceType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCDeviceType.VariableName = "";
			// 
			// txtDeviceType
			// 
			this.txtDeviceType.Location = new System.Drawing.Point(168, 64);
			this.txtDeviceType.Name = "txtDeviceType";
			this.txtDeviceType.ReadOnly = true;
			this.txtDeviceType.Size = new System.Drawing.Size(240, 20);
			this.txtDeviceType.TabIndex = 103;
			this.txtDeviceType.TabStop = false;
			this.txtDeviceType.Text = "";
			this.txtDeviceType.VariableName = "";
			// 
			// lblCDeviceFunction
			// 
			this.lblCDeviceFunction.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCDeviceFunction.Location = new System.Drawing.Point(12, 88);
			this.lblCDeviceFunction.Name = "lblCDeviceFunction";
			this.lblCDeviceFunction.Size = new System.Drawing.Size(152, 20);
			this.lblCDeviceFunction.TabIndex = 104;
			this.lblCDeviceFunction.Text = "#DeviceFunction#";
			this.lblCDeviceFunction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCDeviceFunction.VariableName = "";
			// 
			// txtDeviceFunction
			// 
			this.txtDeviceFunction.Location = new System.Drawing.Point(168, 88);
			this.txtDeviceFunction.Name = "txtDeviceFunction";
			this.txtDeviceFunction.ReadOnly = true;
			this.txtDeviceFunction.Size = new System.Drawing.Size(240, 20);
			this.txtDeviceFunction.TabIndex = 105;
			this.txtDeviceFunction.TabStop = false;
			this.txtDeviceFunction.Text = "";
			this.txtDeviceFunction.VariableName = "";
			// 
			// lblCDeviceManufacturer
			// 
			this.lblCDeviceManufacturer.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCDeviceManufacturer.Location = new System.Drawing.Point(12, 112);
			this.lblCDeviceManufacturer.Name = "lblCDeviceManufacturer";
			this.lblCDeviceManufacturer.Size = new System.Drawing.Size(152, 20);
			this.lblCDeviceManufacturer.TabIndex = 106;
			this.lblCDeviceManufacturer.Text = "#Manufacturer#";
			this.lblCDeviceManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCDeviceManufacturer.VariableName = "";
			// 
			// txtDeviceManufacturer
			// 
			this.txtDeviceManufacturer.Location = new System.Drawing.Point(168, 112);
			this.txtDeviceManufacturer.Name = "txtDeviceManufacturer";
			this.txtDeviceManufacturer.ReadOnly = true;
			this.txtDeviceManufacturer.Size = new System.Drawing.Size(240, 20);
			this.txtDeviceManufacturer.TabIndex = 107;
			this.txtDeviceManufacturer.TabStop = false;
			this.txtDeviceManufacturer.Text = "";
			this.txtDeviceManufacturer.VariableName = "";
			// 
			// lblCDevicePartNumber
			// 
			this.lblCDevicePartNumber.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCDevicePartNumber.Location = new System.Drawing.Point(12, 136);
			this.lblCDevicePartNumber.Name = "lblCDevicePartNumber";
			this.lblCDevicePartNumber.Size = new System.Drawing.Size(152, 20);
			this.lblCDevicePartNumber.TabIndex = 108;
			this.lblCDevicePartNumber.Text = "#PartNumber#";
			this.lblCDevicePartNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCDevicePartNumber.VariableName = "";
			// 
			// txtDevicePartNumber
			// 
			this.txtDevicePartNumber.Location = new System.Drawing.Point(168, 136);
			this.txtDevicePartNumber.Name = "txtDevicePartNumber";
			this.txtDevicePartNumber.ReadOnly = true;
			this.txtDevicePartNumber.Size = new System.Drawing.Size(240, 20);
			this.txtDevicePartNumber.TabIndex = 109;
			this.txtDevicePartNumber.TabStop = false;
			this.txtDevicePartNumber.Text = "";
			this.txtDevicePartNumber.VariableName = "";
			// 
			// lblCDeviceSerial
			// 
			this.lblCDeviceSerial.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCDeviceSerial.Location = new System.Drawing.Point(12, 160);
			this.lblCDeviceSerial.Name = "lblCDeviceSerial";
			this.lblCDeviceSerial.Size = new System.Drawing.Size(152, 20);
			this.lblCDeviceSerial.TabIndex = 110;
			this.lblCDeviceSerial.Text = "#SerialNumber#";
			this.lblCDeviceSerial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCDeviceSerial.VariableName = "";
			// 
			// txtDeviceSerial
			// 
			this.txtDeviceSerial.Location = new System.Drawing.Point(168, 160);
			this.txtDeviceSerial.Name = "txtDeviceSerial";
			this.txtDeviceSerial.ReadOnly = true;
			this.txtDeviceSerial.Size = new System.Drawing.Size(240, 20);
			this.txtDeviceSerial.TabIndex = 111;
			this.txtDeviceSerial.TabStop = false;
			this.txtDeviceSerial.Text = "";
			this.txtDeviceSerial.VariableName = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(8, 188);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(428, 4);
			this.groupBox1.TabIndex = 112;
			this.groupBox1.TabStop = false;
			// 
			// lblHeadlineUserSpecificInfo
			// 
			this.lblHeadlineUserSpecificInfo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeadlineUserSpecificInfo.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblHeadlineUserSpecificInfo.Location = new System.Drawing.Point(12, 200);
			this.lblHeadlineUserSpecificInfo.Name = "lblHeadlineUserSpecificInfo";
			this.lblHeadlineUserSpecificInfo.Size = new System.Drawing.Size(424, 20);
			this.lblHeadlineUserSpecificInfo.TabIndex = 113;
			this.lblHeadlineUserSpecificInfo.Text = "#UserSpecificInfo#";
			this.lblHeadlineUserSpecificInfo.VariableName = "";
			// 
			// lblCTag
			// 
			this.lblCTag.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCTag.Location = new System.Drawing.Point(12, 224);
			this.lblCTag.Name = "lblCTag";
			this.lblCTag.Size = new System.Drawing.Size(152, 20);
			this.lblCTag.TabIndex = 114;
			this.lblCTag.Text = "#Tag#";
			this.lblCTag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCTag.VariableName = "";
			// 
			// txtTag
			// 
			this.txtTag.Location = new System.Drawing.Point(168, 224);
			this.txtTag.MaxLength = 32;
			this.txtTag.Name = "txtTag";
			this.txtTag.Size = new System.Drawing.Size(240, 20);
			this.txtTag.TabIndex = 0;
			this.txtTag.Text = "";
			this.txtTag.VariableName = "";
			// 
			// lblCUserCode1
			// 
			this.lblCUserCode1.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCUserCode1.Location = new System.Drawing.Point(12, 248);
			this.lblCUserCode1.Name = "lblCUserCode1";
			this.lblCUserCode1.Size = new System.Drawing.Size(152, 20);
			this.lblCUserCode1.TabIndex = 115;
			this.lblCUserCode1.Text = "#UserCode1#";
			this.lblCUserCode1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCUserCode1.VariableName = "";
			// 
			// txtUserCode1
			// 
			this.txtUserCode1.Location = new System.Drawing.Point(168, 248);
			this.txtUserCode1.MaxLength = 8;
			this.txtUserCode1.Name = "txtUserCode1";
			this.txtUserCode1.Size = new System.Drawing.Size(72, 20);
			this.txtUserCode1.TabIndex = 1;
			this.txtUserCode1.Text = "";
			this.txtUserCode1.VariableName = "";
			// 
			// lblCUserCode2
			// 
			this.lblCUserCode2.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCUserCode2.Location = new System.Drawing.Point(12, 272);
			this.lblCUserCode2.Name = "lblCUserCode2";
			this.lblCUserCode2.Size = new System.Drawing.Size(152, 20);
			this.lblCUserCode2.TabIndex = 116;
			this.lblCUserCode2.Text = "#UserCode2#";
			this.lblCUserCode2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCUserCode2.VariableName = "";
			// 
			// txtUserCode2
			// 
			this.txtUserCode2.Location = new System.Drawing.Point(168, 272);
			this.txtUserCode2.MaxLength = 4;
			this.txtUserCode2.Name = "txtUserCode2";
			this.txtUserCode2.Size = new System.Drawing.Size(72, 20);
			this.txtUserCode2.TabIndex = 2;
			this.txtUserCode2.Text = "";
			this.txtUserCode2.VariableName = "";
			// 
			// ctrlDisplayDeviceInfo
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.txtUserCode2);
			this.Controls.Add(this.lblCUserCode2);
			this.Controls.Add(this.txtUserCode1);
			this.Controls.Add(this.lblCUserCode1);
			this.Controls.Add(this.txtTag);
			this.Controls.Add(this.lblCTag);
			this.Controls.Add(this.lblHeadlineUserSpecificInfo);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtDeviceSerial);
			this.Controls.Add(this.lblCDeviceSerial);
			this.Controls.Add(this.txtDevicePartNumber);
			this.Controls.Add(this.lblCDevicePartNumber);
			this.Controls.Add(this.txtDeviceManufacturer);
			this.Controls.Add(this.lblCDeviceManufacturer);
			this.Controls.Add(this.txtDeviceFunction);
			this.Controls.Add(this.lblCDeviceFunction);
			this.Controls.Add(this.txtDeviceType);
			this.Controls.Add(this.lblCDeviceType);
			this.Controls.Add(this.lblHeadlineSensorInfo);
			this.Controls.Add(this.lblHeadlineOverview);
			this.Name = "ctrlDisplayDeviceInfo";
			this.Size = new System.Drawing.Size(448, 304);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
