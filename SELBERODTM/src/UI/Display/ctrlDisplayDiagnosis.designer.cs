namespace SELBERO.DTM.UI.Display
{
	[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
	partial class ctrlDisplayDiagnosis
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Alle verwendeten Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        private void InitializeComponent()
        {
            this.lblMenuDiagnosis = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCFirmware = new CWGuiControls.GenericControl.BaseLabel();
            this.txtFirmware = new CWGuiControls.GenericControl.BaseTextBox();
            this.txtFirmwareVersion = new CWGuiControls.GenericControl.BaseTextBox();
            this.lblCFirmwareVersion = new CWGuiControls.GenericControl.BaseLabel();
            this.txtFirmwareDate = new CWGuiControls.GenericControl.BaseTextBox();
            this.lblCFirmwareDate = new CWGuiControls.GenericControl.BaseLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMenuStatus = new CWGuiControls.GenericControl.BaseLabel();
            this.lblMenuErrors = new CWGuiControls.GenericControl.BaseLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblCLocalControlState = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCSignalError = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCNoEchoError = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCTeachInputState = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCSwitchState2 = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCSwitchState1 = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCResultValid = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCEchoReceived = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCHardwareError = new CWGuiControls.GenericControl.BaseLabel();
            this.ctrlLEDEchoReceived = new SELBERO.DTM.UI.Controls.ctrlLED();
            this.ctrlLEDResultValid = new SELBERO.DTM.UI.Controls.ctrlLED();
            this.ctrlLEDSwitchState1 = new SELBERO.DTM.UI.Controls.ctrlLED();
            this.ctrlLEDSwitchState2 = new SELBERO.DTM.UI.Controls.ctrlLED();
            this.ctrlLEDHardwareError = new SELBERO.DTM.UI.Controls.ctrlLED();
            this.ctrlLEDNoEchoError = new SELBERO.DTM.UI.Controls.ctrlLED();
            this.ctrlLEDSignalError = new SELBERO.DTM.UI.Controls.ctrlLED();
            this.lblLocalControlState = new CWGuiControls.GenericControl.BaseLabel();
            this.lblTeachInputState = new CWGuiControls.GenericControl.BaseLabel();
            this.SuspendLayout();
            // 
            // lblMenuDiagnosis
            // 
            this.lblMenuDiagnosis.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblMenuDiagnosis.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuDiagnosis.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblMenuDiagnosis.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblMenuDiagnosis.Location = new System.Drawing.Point(12, 12);
            this.lblMenuDiagnosis.Name = "lblMenuDiagnosis";
            this.lblMenuDiagnosis.Size = new System.Drawing.Size(344, 23);
            this.lblMenuDiagnosis.Supplement = "";
            this.lblMenuDiagnosis.TabIndex = 6;
            this.lblMenuDiagnosis.Text = "#MenuDiagnosis#";
            this.lblMenuDiagnosis.UseValidity = true;
            this.lblMenuDiagnosis.VariableName = "";
            this.lblMenuDiagnosis.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // lblCFirmware
            // 
            this.lblCFirmware.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblCFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCFirmware.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCFirmware.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblCFirmware.Location = new System.Drawing.Point(0, 36);
            this.lblCFirmware.Name = "lblCFirmware";
            this.lblCFirmware.Size = new System.Drawing.Size(172, 20);
            this.lblCFirmware.Supplement = "";
            this.lblCFirmware.TabIndex = 1;
            this.lblCFirmware.Text = "#Firmware#";
            this.lblCFirmware.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCFirmware.UseValidity = true;
            this.lblCFirmware.VariableName = "";
            this.lblCFirmware.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // txtFirmware
            // 
            this.txtFirmware.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.txtFirmware.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.txtFirmware.Location = new System.Drawing.Point(176, 36);
            this.txtFirmware.MaxLength = 32;
            this.txtFirmware.Name = "txtFirmware";
            this.txtFirmware.ReadOnly = true;
            this.txtFirmware.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtFirmware.Size = new System.Drawing.Size(176, 20);
            this.txtFirmware.TabIndex = 5;
            this.txtFirmware.TabStop = false;
            this.txtFirmware.Text = "";
            this.txtFirmware.UseValidity = true;
            this.txtFirmware.ValidationVariableName = "";
            this.txtFirmware.ValidCharacters = "";
            this.txtFirmware.VariableName = "";
            // 
            // txtFirmwareVersion
            // 
            this.txtFirmwareVersion.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.txtFirmwareVersion.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.txtFirmwareVersion.Location = new System.Drawing.Point(176, 60);
            this.txtFirmwareVersion.MaxLength = 32;
            this.txtFirmwareVersion.Name = "txtFirmwareVersion";
            this.txtFirmwareVersion.ReadOnly = true;
            this.txtFirmwareVersion.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtFirmwareVersion.Size = new System.Drawing.Size(176, 20);
            this.txtFirmwareVersion.TabIndex = 9;
            this.txtFirmwareVersion.TabStop = false;
            this.txtFirmwareVersion.Text = "";
            this.txtFirmwareVersion.UseValidity = true;
            this.txtFirmwareVersion.ValidationVariableName = "";
            this.txtFirmwareVersion.ValidCharacters = "";
            this.txtFirmwareVersion.VariableName = "";
            // 
            // lblCFirmwareVersion
            // 
            this.lblCFirmwareVersion.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblCFirmwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCFirmwareVersion.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCFirmwareVersion.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblCFirmwareVersion.Location = new System.Drawing.Point(0, 60);
            this.lblCFirmwareVersion.Name = "lblCFirmwareVersion";
            this.lblCFirmwareVersion.Size = new System.Drawing.Size(172, 20);
            this.lblCFirmwareVersion.Supplement = "";
            this.lblCFirmwareVersion.TabIndex = 8;
            this.lblCFirmwareVersion.Text = "#FirmwareVersion#";
            this.lblCFirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCFirmwareVersion.UseValidity = true;
            this.lblCFirmwareVersion.VariableName = "";
            this.lblCFirmwareVersion.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // txtFirmwareDate
            // 
            this.txtFirmwareDate.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.txtFirmwareDate.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.txtFirmwareDate.Location = new System.Drawing.Point(176, 84);
            this.txtFirmwareDate.MaxLength = 32;
            this.txtFirmwareDate.Name = "txtFirmwareDate";
            this.txtFirmwareDate.ReadOnly = true;
            this.txtFirmwareDate.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtFirmwareDate.Size = new System.Drawing.Size(176, 20);
            this.txtFirmwareDate.TabIndex = 11;
            this.txtFirmwareDate.TabStop = false;
            this.txtFirmwareDate.Text = "";
            this.txtFirmwareDate.UseValidity = true;
            this.txtFirmwareDate.ValidationVariableName = "";
            this.txtFirmwareDate.ValidCharacters = "";
            this.txtFirmwareDate.VariableName = "";
            // 
            // lblCFirmwareDate
            // 
            this.lblCFirmwareDate.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblCFirmwareDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCFirmwareDate.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCFirmwareDate.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblCFirmwareDate.Location = new System.Drawing.Point(0, 84);
            this.lblCFirmwareDate.Name = "lblCFirmwareDate";
            this.lblCFirmwareDate.Size = new System.Drawing.Size(172, 20);
            this.lblCFirmwareDate.Supplement = "";
            this.lblCFirmwareDate.TabIndex = 10;
            this.lblCFirmwareDate.Text = "#FirmwareDate#";
            this.lblCFirmwareDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCFirmwareDate.UseValidity = true;
            this.lblCFirmwareDate.VariableName = "";
            this.lblCFirmwareDate.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(8, 108);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(425, 4);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // lblMenuStatus
            // 
            this.lblMenuStatus.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblMenuStatus.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuStatus.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblMenuStatus.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblMenuStatus.Location = new System.Drawing.Point(12, 116);
            this.lblMenuStatus.Name = "lblMenuStatus";
            this.lblMenuStatus.Size = new System.Drawing.Size(344, 23);
            this.lblMenuStatus.Supplement = "";
            this.lblMenuStatus.TabIndex = 27;
            this.lblMenuStatus.Text = "#MenuStatus#";
            this.lblMenuStatus.UseValidity = true;
            this.lblMenuStatus.VariableName = "";
            this.lblMenuStatus.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // lblMenuErrors
            // 
            this.lblMenuErrors.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblMenuErrors.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuErrors.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblMenuErrors.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblMenuErrors.Location = new System.Drawing.Point(12, 296);
            this.lblMenuErrors.Name = "lblMenuErrors";
            this.lblMenuErrors.Size = new System.Drawing.Size(344, 23);
            this.lblMenuErrors.Supplement = "";
            this.lblMenuErrors.TabIndex = 29;
            this.lblMenuErrors.Text = "#MenuErrors#";
            this.lblMenuErrors.UseValidity = true;
            this.lblMenuErrors.VariableName = "";
            this.lblMenuErrors.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Location = new System.Drawing.Point(8, 288);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(425, 4);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            // 
            // lblCLocalControlState
            // 
            this.lblCLocalControlState.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblCLocalControlState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCLocalControlState.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCLocalControlState.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblCLocalControlState.Location = new System.Drawing.Point(0, 240);
            this.lblCLocalControlState.Name = "lblCLocalControlState";
            this.lblCLocalControlState.Size = new System.Drawing.Size(172, 20);
            this.lblCLocalControlState.Supplement = "";
            this.lblCLocalControlState.TabIndex = 46;
            this.lblCLocalControlState.Text = "#LocalControlState#";
            this.lblCLocalControlState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCLocalControlState.UseValidity = true;
            this.lblCLocalControlState.VariableName = "";
            this.lblCLocalControlState.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // lblCSignalError
            // 
            this.lblCSignalError.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblCSignalError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSignalError.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCSignalError.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblCSignalError.Location = new System.Drawing.Point(0, 348);
            this.lblCSignalError.Name = "lblCSignalError";
            this.lblCSignalError.Size = new System.Drawing.Size(172, 20);
            this.lblCSignalError.Supplement = "";
            this.lblCSignalError.TabIndex = 45;
            this.lblCSignalError.Text = "#SignalError#";
            this.lblCSignalError.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSignalError.UseValidity = true;
            this.lblCSignalError.VariableName = "";
            this.lblCSignalError.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // lblCNoEchoError
            // 
            this.lblCNoEchoError.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblCNoEchoError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCNoEchoError.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCNoEchoError.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblCNoEchoError.Location = new System.Drawing.Point(0, 324);
            this.lblCNoEchoError.Name = "lblCNoEchoError";
            this.lblCNoEchoError.Size = new System.Drawing.Size(172, 20);
            this.lblCNoEchoError.Supplement = "";
            this.lblCNoEchoError.TabIndex = 44;
            this.lblCNoEchoError.Text = "#NoEchoError#";
            this.lblCNoEchoError.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCNoEchoError.UseValidity = true;
            this.lblCNoEchoError.VariableName = "";
            this.lblCNoEchoError.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // lblCTeachInputState
            // 
            this.lblCTeachInputState.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblCTeachInputState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTeachInputState.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCTeachInputState.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblCTeachInputState.Location = new System.Drawing.Point(0, 264);
            this.lblCTeachInputState.Name = "lblCTeachInputState";
            this.lblCTeachInputState.Size = new System.Drawing.Size(172, 20);
            this.lblCTeachInputState.Supplement = "";
            this.lblCTeachInputState.TabIndex = 43;
            this.lblCTeachInputState.Text = "#TeachInputState#";
            this.lblCTeachInputState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCTeachInputState.UseValidity = true;
            this.lblCTeachInputState.VariableName = "";
            this.lblCTeachInputState.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // lblCSwitchState2
            // 
            this.lblCSwitchState2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblCSwitchState2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchState2.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCSwitchState2.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblCSwitchState2.Location = new System.Drawing.Point(0, 216);
            this.lblCSwitchState2.Name = "lblCSwitchState2";
            this.lblCSwitchState2.Size = new System.Drawing.Size(172, 20);
            this.lblCSwitchState2.Supplement = "";
            this.lblCSwitchState2.TabIndex = 42;
            this.lblCSwitchState2.Text = "#SwitchState2#";
            this.lblCSwitchState2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSwitchState2.UseValidity = true;
            this.lblCSwitchState2.VariableName = "";
            this.lblCSwitchState2.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // lblCSwitchState1
            // 
            this.lblCSwitchState1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblCSwitchState1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchState1.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCSwitchState1.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblCSwitchState1.Location = new System.Drawing.Point(0, 192);
            this.lblCSwitchState1.Name = "lblCSwitchState1";
            this.lblCSwitchState1.Size = new System.Drawing.Size(172, 20);
            this.lblCSwitchState1.Supplement = "";
            this.lblCSwitchState1.TabIndex = 41;
            this.lblCSwitchState1.Text = "#SwitchState1#";
            this.lblCSwitchState1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSwitchState1.UseValidity = true;
            this.lblCSwitchState1.VariableName = "";
            this.lblCSwitchState1.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // lblCResultValid
            // 
            this.lblCResultValid.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblCResultValid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCResultValid.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCResultValid.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblCResultValid.Location = new System.Drawing.Point(0, 168);
            this.lblCResultValid.Name = "lblCResultValid";
            this.lblCResultValid.Size = new System.Drawing.Size(172, 20);
            this.lblCResultValid.Supplement = "";
            this.lblCResultValid.TabIndex = 40;
            this.lblCResultValid.Text = "#ResultValid#";
            this.lblCResultValid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCResultValid.UseValidity = true;
            this.lblCResultValid.VariableName = "";
            this.lblCResultValid.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // lblCEchoReceived
            // 
            this.lblCEchoReceived.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblCEchoReceived.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCEchoReceived.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCEchoReceived.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblCEchoReceived.Location = new System.Drawing.Point(0, 144);
            this.lblCEchoReceived.Name = "lblCEchoReceived";
            this.lblCEchoReceived.Size = new System.Drawing.Size(172, 20);
            this.lblCEchoReceived.Supplement = "";
            this.lblCEchoReceived.TabIndex = 39;
            this.lblCEchoReceived.Text = "#EchoReceived#";
            this.lblCEchoReceived.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCEchoReceived.UseValidity = true;
            this.lblCEchoReceived.VariableName = "";
            this.lblCEchoReceived.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // lblCHardwareError
            // 
            this.lblCHardwareError.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblCHardwareError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCHardwareError.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCHardwareError.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblCHardwareError.Location = new System.Drawing.Point(0, 372);
            this.lblCHardwareError.Name = "lblCHardwareError";
            this.lblCHardwareError.Size = new System.Drawing.Size(172, 20);
            this.lblCHardwareError.Supplement = "";
            this.lblCHardwareError.TabIndex = 47;
            this.lblCHardwareError.Text = "#HardwareError#";
            this.lblCHardwareError.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCHardwareError.UseValidity = true;
            this.lblCHardwareError.VariableName = "";
            this.lblCHardwareError.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // ctrlLEDEchoReceived
            // 
            this.ctrlLEDEchoReceived.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.ctrlLEDEchoReceived.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLEDEchoReceived.DrawBorder = true;
            this.ctrlLEDEchoReceived.FixColor = SELBERO.DTM.UI.Controls.enumLEDColor.eLEDColorNone;
            this.ctrlLEDEchoReceived.GradientFill = true;
            this.ctrlLEDEchoReceived.GrayTransparent = false;
            this.ctrlLEDEchoReceived.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.ctrlLEDEchoReceived.Location = new System.Drawing.Point(176, 148);
            this.ctrlLEDEchoReceived.Name = "ctrlLEDEchoReceived";
            this.ctrlLEDEchoReceived.Rectangular = false;
            this.ctrlLEDEchoReceived.Size = new System.Drawing.Size(12, 12);
            this.ctrlLEDEchoReceived.TabIndex = 48;
            this.ctrlLEDEchoReceived.UseValidity = true;
            this.ctrlLEDEchoReceived.VariableName = "";
            // 
            // ctrlLEDResultValid
            // 
            this.ctrlLEDResultValid.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.ctrlLEDResultValid.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLEDResultValid.DrawBorder = true;
            this.ctrlLEDResultValid.FixColor = SELBERO.DTM.UI.Controls.enumLEDColor.eLEDColorNone;
            this.ctrlLEDResultValid.GradientFill = true;
            this.ctrlLEDResultValid.GrayTransparent = false;
            this.ctrlLEDResultValid.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.ctrlLEDResultValid.Location = new System.Drawing.Point(176, 172);
            this.ctrlLEDResultValid.Name = "ctrlLEDResultValid";
            this.ctrlLEDResultValid.Rectangular = false;
            this.ctrlLEDResultValid.Size = new System.Drawing.Size(12, 12);
            this.ctrlLEDResultValid.TabIndex = 49;
            this.ctrlLEDResultValid.UseValidity = true;
            this.ctrlLEDResultValid.VariableName = "";
            // 
            // ctrlLEDSwitchState1
            // 
            this.ctrlLEDSwitchState1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.ctrlLEDSwitchState1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLEDSwitchState1.DrawBorder = true;
            this.ctrlLEDSwitchState1.FixColor = SELBERO.DTM.UI.Controls.enumLEDColor.eLEDColorNone;
            this.ctrlLEDSwitchState1.GradientFill = true;
            this.ctrlLEDSwitchState1.GrayTransparent = false;
            this.ctrlLEDSwitchState1.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.ctrlLEDSwitchState1.Location = new System.Drawing.Point(176, 196);
            this.ctrlLEDSwitchState1.Name = "ctrlLEDSwitchState1";
            this.ctrlLEDSwitchState1.Rectangular = false;
            this.ctrlLEDSwitchState1.Size = new System.Drawing.Size(12, 12);
            this.ctrlLEDSwitchState1.TabIndex = 50;
            this.ctrlLEDSwitchState1.UseValidity = true;
            this.ctrlLEDSwitchState1.VariableName = "";
            // 
            // ctrlLEDSwitchState2
            // 
            this.ctrlLEDSwitchState2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.ctrlLEDSwitchState2.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLEDSwitchState2.DrawBorder = true;
            this.ctrlLEDSwitchState2.FixColor = SELBERO.DTM.UI.Controls.enumLEDColor.eLEDColorNone;
            this.ctrlLEDSwitchState2.GradientFill = true;
            this.ctrlLEDSwitchState2.GrayTransparent = false;
            this.ctrlLEDSwitchState2.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.ctrlLEDSwitchState2.Location = new System.Drawing.Point(176, 220);
            this.ctrlLEDSwitchState2.Name = "ctrlLEDSwitchState2";
            this.ctrlLEDSwitchState2.Rectangular = false;
            this.ctrlLEDSwitchState2.Size = new System.Drawing.Size(12, 12);
            this.ctrlLEDSwitchState2.TabIndex = 51;
            this.ctrlLEDSwitchState2.UseValidity = true;
            this.ctrlLEDSwitchState2.VariableName = "";
            // 
            // ctrlLEDHardwareError
            // 
            this.ctrlLEDHardwareError.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.ctrlLEDHardwareError.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLEDHardwareError.DrawBorder = true;
            this.ctrlLEDHardwareError.FixColor = SELBERO.DTM.UI.Controls.enumLEDColor.eLEDColorNone;
            this.ctrlLEDHardwareError.GradientFill = true;
            this.ctrlLEDHardwareError.GrayTransparent = false;
            this.ctrlLEDHardwareError.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.ctrlLEDHardwareError.Location = new System.Drawing.Point(176, 376);
            this.ctrlLEDHardwareError.Name = "ctrlLEDHardwareError";
            this.ctrlLEDHardwareError.Rectangular = false;
            this.ctrlLEDHardwareError.Size = new System.Drawing.Size(12, 12);
            this.ctrlLEDHardwareError.TabIndex = 53;
            this.ctrlLEDHardwareError.UseValidity = true;
            this.ctrlLEDHardwareError.VariableName = "";
            // 
            // ctrlLEDNoEchoError
            // 
            this.ctrlLEDNoEchoError.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.ctrlLEDNoEchoError.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLEDNoEchoError.DrawBorder = true;
            this.ctrlLEDNoEchoError.FixColor = SELBERO.DTM.UI.Controls.enumLEDColor.eLEDColorNone;
            this.ctrlLEDNoEchoError.GradientFill = true;
            this.ctrlLEDNoEchoError.GrayTransparent = false;
            this.ctrlLEDNoEchoError.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.ctrlLEDNoEchoError.Location = new System.Drawing.Point(176, 328);
            this.ctrlLEDNoEchoError.Name = "ctrlLEDNoEchoError";
            this.ctrlLEDNoEchoError.Rectangular = false;
            this.ctrlLEDNoEchoError.Size = new System.Drawing.Size(12, 12);
            this.ctrlLEDNoEchoError.TabIndex = 54;
            this.ctrlLEDNoEchoError.UseValidity = true;
            this.ctrlLEDNoEchoError.VariableName = "";
            // 
            // ctrlLEDSignalError
            // 
            this.ctrlLEDSignalError.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.ctrlLEDSignalError.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLEDSignalError.DrawBorder = true;
            this.ctrlLEDSignalError.FixColor = SELBERO.DTM.UI.Controls.enumLEDColor.eLEDColorNone;
            this.ctrlLEDSignalError.GradientFill = true;
            this.ctrlLEDSignalError.GrayTransparent = false;
            this.ctrlLEDSignalError.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.ctrlLEDSignalError.Location = new System.Drawing.Point(176, 352);
            this.ctrlLEDSignalError.Name = "ctrlLEDSignalError";
            this.ctrlLEDSignalError.Rectangular = false;
            this.ctrlLEDSignalError.Size = new System.Drawing.Size(12, 12);
            this.ctrlLEDSignalError.TabIndex = 55;
            this.ctrlLEDSignalError.UseValidity = true;
            this.ctrlLEDSignalError.VariableName = "";
            // 
            // lblLocalControlState
            // 
            this.lblLocalControlState.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblLocalControlState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLocalControlState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocalControlState.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblLocalControlState.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblLocalControlState.Location = new System.Drawing.Point(176, 240);
            this.lblLocalControlState.Name = "lblLocalControlState";
            this.lblLocalControlState.Size = new System.Drawing.Size(176, 20);
            this.lblLocalControlState.Supplement = "";
            this.lblLocalControlState.TabIndex = 56;
            this.lblLocalControlState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLocalControlState.UseValidity = true;
            this.lblLocalControlState.VariableName = "";
            this.lblLocalControlState.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // lblTeachInputState
            // 
            this.lblTeachInputState.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
            this.lblTeachInputState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTeachInputState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeachInputState.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblTeachInputState.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
            this.lblTeachInputState.Location = new System.Drawing.Point(176, 264);
            this.lblTeachInputState.Name = "lblTeachInputState";
            this.lblTeachInputState.Size = new System.Drawing.Size(176, 20);
            this.lblTeachInputState.Supplement = "";
            this.lblTeachInputState.TabIndex = 57;
            this.lblTeachInputState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTeachInputState.UseValidity = true;
            this.lblTeachInputState.VariableName = "";
            this.lblTeachInputState.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
            // 
            // ctrlDisplayDiagnosis
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.lblTeachInputState);
            this.Controls.Add(this.lblLocalControlState);
            this.Controls.Add(this.ctrlLEDSignalError);
            this.Controls.Add(this.ctrlLEDNoEchoError);
            this.Controls.Add(this.ctrlLEDHardwareError);
            this.Controls.Add(this.ctrlLEDSwitchState2);
            this.Controls.Add(this.ctrlLEDSwitchState1);
            this.Controls.Add(this.ctrlLEDResultValid);
            this.Controls.Add(this.ctrlLEDEchoReceived);
            this.Controls.Add(this.lblCHardwareError);
            this.Controls.Add(this.lblCLocalControlState);
            this.Controls.Add(this.lblCSignalError);
            this.Controls.Add(this.lblCNoEchoError);
            this.Controls.Add(this.lblCTeachInputState);
            this.Controls.Add(this.lblCSwitchState2);
            this.Controls.Add(this.lblCSwitchState1);
            this.Controls.Add(this.lblCResultValid);
            this.Controls.Add(this.lblCEchoReceived);
            this.Controls.Add(this.lblMenuErrors);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.txtFirmwareDate);
            this.Controls.Add(this.txtFirmwareVersion);
            this.Controls.Add(this.txtFirmware);
            this.Controls.Add(this.lblMenuStatus);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblCFirmwareDate);
            this.Controls.Add(this.lblCFirmwareVersion);
            this.Controls.Add(this.lblCFirmware);
            this.Controls.Add(this.lblMenuDiagnosis);
            this.Name = "ctrlDisplayDiagnosis";
            this.Size = new System.Drawing.Size(464, 396);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private CWGuiControls.GenericControl.BaseLabel lblCFirmware;
        private CWGuiControls.GenericControl.BaseTextBox txtFirmware;
        private CWGuiControls.GenericControl.BaseTextBox txtFirmwareVersion;
        private CWGuiControls.GenericControl.BaseLabel lblCFirmwareVersion;
        private CWGuiControls.GenericControl.BaseTextBox txtFirmwareDate;
        private CWGuiControls.GenericControl.BaseLabel lblMenuDiagnosis;
        private CWGuiControls.GenericControl.BaseLabel lblMenuStatus;
        private CWGuiControls.GenericControl.BaseLabel lblMenuErrors;
        private System.Windows.Forms.GroupBox groupBox2;
        private CWGuiControls.GenericControl.BaseLabel lblCLocalControlState;
        private CWGuiControls.GenericControl.BaseLabel lblCSignalError;
        private CWGuiControls.GenericControl.BaseLabel lblCNoEchoError;
        private CWGuiControls.GenericControl.BaseLabel lblCTeachInputState;
        private CWGuiControls.GenericControl.BaseLabel lblCSwitchState2;
        private CWGuiControls.GenericControl.BaseLabel lblCSwitchState1;
        private CWGuiControls.GenericControl.BaseLabel lblCResultValid;
        private CWGuiControls.GenericControl.BaseLabel lblCEchoReceived;
        private CWGuiControls.GenericControl.BaseLabel lblCHardwareError;
        private SELBERO.DTM.UI.Controls.ctrlLED ctrlLEDEchoReceived;
        private SELBERO.DTM.UI.Controls.ctrlLED ctrlLEDResultValid;
        private SELBERO.DTM.UI.Controls.ctrlLED ctrlLEDSwitchState1;
        private SELBERO.DTM.UI.Controls.ctrlLED ctrlLEDSwitchState2;
        private SELBERO.DTM.UI.Controls.ctrlLED ctrlLEDHardwareError;
        private SELBERO.DTM.UI.Controls.ctrlLED ctrlLEDNoEchoError;
        private SELBERO.DTM.UI.Controls.ctrlLED ctrlLEDSignalError;
        private CWGuiControls.GenericControl.BaseLabel lblLocalControlState;
        private CWGuiControls.GenericControl.BaseLabel lblTeachInputState;
        private CWGuiControls.GenericControl.BaseLabel lblCFirmwareDate;
	}
}
