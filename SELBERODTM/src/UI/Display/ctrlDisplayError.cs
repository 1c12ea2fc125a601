/*
 * Lets the user set how the outputs behave on a hardware failure: the failure output mode, on and
 * off delays, and a mode per switch output and per analog output type. InitializeComponent creates
 * five drop-down lists and two delay boxes with their caption and unit labels. The constructor
 * binds each to a VAR name and routes every editable control's OnChanged to the inherited
 * OnVarChanged. The delay boxes also restrict typed characters and name VarValidateVariable for
 * validation, and tab order runs through the seven editable controls top to bottom.
 */
using CWGuiControls;
using SELBERO.DTM.VARIKONTL;

namespace SELBERO.DTM.UI.Display
{
	/// <summary>
	/// Error page: how the outputs behave on a hardware failure (failure output mode, its delays
	/// and the state of each output).
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayError : ctrlBaseDisplayControl
	{
		private System.ComponentModel.Container components = null;
		private CWGuiControls.GenericControl.BaseLabel lblHeadlineError;
		private CWGuiControls.GenericControl.BaseLabel lblHeadlineFailureOutput;
		private CWGuiControls.GenericControl.BaseLabel lblCFailureOutputMode;
		private CWGuiControls.GenericControl.BaseComboBox cmbFailureOutputMode;
		private CWGuiControls.GenericControl.BaseLabel lblCFailureOutputHardwareOnDelay;
		private CWGuiControls.GenericControl.BaseTextBox txtFailureOutputHardwareOnDelay;
		private CWGuiControls.GenericControl.BaseLabel lblFailureOutputHardwareOnDelayUnit;
		private CWGuiControls.GenericControl.BaseLabel lblCFailureOutputHardwareOffDelay;
		private CWGuiControls.GenericControl.BaseTextBox txtFailureOutputHardwareOffDelay;
		private CWGuiControls.GenericControl.BaseLabel lblFailureOutputHardwareOffDelayUnit;
		private CWGuiControls.GenericControl.BaseLabel lblCFailureOutput1HardwareMode;
		private CWGuiControls.GenericControl.BaseComboBox cmbFailureOutput1HardwareMode;
		private CWGuiControls.GenericControl.BaseLabel lblCFailureOutput2HardwareMode;
		private CWGuiControls.GenericControl.BaseComboBox cmbFailureOutput2HardwareMode;
		private CWGuiControls.GenericControl.BaseLabel lblCFailureOutputAnalogCurrentHardwareMode;
		private CWGuiControls.GenericControl.BaseComboBox cmbFailureOutputAnalogCurrentHardwareMode;
		private CWGuiControls.GenericControl.BaseLabel lblCFailureOutputAnalogVoltageHardwareMode;
		private CWGuiControls.GenericControl.BaseComboBox cmbFailureOutputAnalogVoltageHardwareMode;

		public ctrlDisplayError() : base(VAR.MenuError.ToString(), false)
		{
			// Must precede the bindings, since the control fields are null until it runs.
			InitializeComponent();

			// The designer leaves every VariableName empty, so the bindings follow here. The echo
			// modes are on the evaluation page (no-echo behaviour). The hardware mode and the signal
			// modes and delays are not shown: the download derives them from the failure output mode
			// and the hardware values.
			lblHeadlineError.VariableName = VAR.MenuError.ToString();
			lblHeadlineFailureOutput.VariableName = VAR.LabelFailureOutput.ToString();
			lblCFailureOutputMode.VariableName = VAR.VarFailureOutputMode.ToString();
			cmbFailureOutputMode.VariableName = VAR.VarFailureOutputMode.ToString();
			// Each of the seven editable controls gets both a VariableName and this subscription;
			// a new editable control needs both, or its edits never reach OnVarChanged.
			cmbFailureOutputMode.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			lblCFailureOutputHardwareOnDelay.VariableName = VAR.VarFailureOutputHardwareOnDelay.ToString();
			txtFailureOutputHardwareOnDelay.VariableName = VAR.VarFailureOutputHardwareOnDelay.ToString();
			// Together with MaxLength 4 from the designer, input is limited to four characters
			// taken from CVALIDINTCHARS, so 9999 fits and 10000 cannot be typed.
			txtFailureOutputHardwareOnDelay.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
			// Both delay boxes name the same validation variable while each keeps its own
			// VariableName.
			txtFailureOutputHardwareOnDelay.ValidationVariableName = VAR.VarValidateVariable.ToString();
			txtFailureOutputHardwareOnDelay.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			lblFailureOutputHardwareOnDelayUnit.VariableName = VAR.VarFailureOutputHardwareOnDelay.ToString();
			lblCFailureOutputHardwareOffDelay.VariableName = VAR.VarFailureOutputHardwareOffDelay.ToString();
			txtFailureOutputHardwareOffDelay.VariableName = VAR.VarFailureOutputHardwareOffDelay.ToString();
			txtFailureOutputHardwareOffDelay.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
			txtFailureOutputHardwareOffDelay.ValidationVariableName = VAR.VarValidateVariable.ToString();
			txtFailureOutputHardwareOffDelay.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			// Unit labels bind to the same variable as their text box, like the caption labels.
			lblFailureOutputHardwareOffDelayUnit.VariableName = VAR.VarFailureOutputHardwareOffDelay.ToString();
			lblCFailureOutput1HardwareMode.VariableName = VAR.VarFailureOutput1HardwareMode.ToString();
			cmbFailureOutput1HardwareMode.VariableName = VAR.VarFailureOutput1HardwareMode.ToString();
			cmbFailureOutput1HardwareMode.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			lblCFailureOutput2HardwareMode.VariableName = VAR.VarFailureOutput2HardwareMode.ToString();
			cmbFailureOutput2HardwareMode.VariableName = VAR.VarFailureOutput2HardwareMode.ToString();
			cmbFailureOutput2HardwareMode.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			// Only the mode of the device's analog output type (current or voltage) is valid.
			lblCFailureOutputAnalogCurrentHardwareMode.VariableName = VAR.VarFailureOutputAnalogCurrentHardwareMode.ToString();
			cmbFailureOutputAnalogCurrentHardwareMode.VariableName = VAR.VarFailureOutputAnalogCurrentHardwareMode.ToString();
			cmbFailureOutputAnalogCurrentHardwareMode.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			lblCFailureOutputAnalogVoltageHardwareMode.VariableName = VAR.VarFailureOutputAnalogVoltageHardwareMode.ToString();
			cmbFailureOutputAnalogVoltageHardwareMode.VariableName = VAR.VarFailureOutputAnalogVoltageHardwareMode.ToString();
			cmbFailureOutputAnalogVoltageHardwareMode.OnChanged += new DelegateOnChanged(this.OnVarChanged);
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
			// Child controls are disposed by the base Control.Dispose through Controls; only the
			// components container is handled above.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Editable controls get TabIndex 0 to 6 in screen order and labels 100 and up, so Tab
		/// moves through mode, on delay, off delay, output 1, output 2, current and voltage. The
		/// lists use DropDownList style, so no free text can be typed, and their items are not
		/// filled here.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblHeadlineError = new CWGuiControls.GenericControl.BaseLabel();
			this.lblHeadlineFailureOutput = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCFailureOutputMode = new CWGuiControls.GenericControl.BaseLabel();
			this.cmbFailureOutputMode = new CWGuiControls.GenericControl.BaseComboBox();
			this.lblCFailureOutputHardwareOnDelay = new CWGuiControls.GenericControl.BaseLabel();
			this.txtFailureOutputHardwareOnDelay = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblFailureOutputHardwareOnDelayUnit = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCFailureOutputHardwareOffDelay = new CWGuiControls.GenericControl.BaseLabel();
			this.txtFailureOutputHardwareOffDelay = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblFailureOutputHardwareOffDelayUnit = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCFailureOutput1HardwareMode = new CWGuiControls.GenericControl.BaseLabel();
			this.cmbFailureOutput1HardwareMode = new CWGuiControls.GenericControl.BaseComboBox();
			this.lblCFailureOutput2HardwareMode = new CWGuiControls.GenericControl.BaseLabel();
			this.cmbFailureOutput2HardwareMode = new CWGuiControls.GenericControl.BaseComboBox();
			this.lblCFailureOutputAnalogCurrentHardwareMode = new CWGuiControls.GenericControl.BaseLabel();
			this.cmbFailureOutputAnalogCurrentHardwareMode = new CWGuiControls.GenericControl.BaseComboBox();
			this.lblCFailureOutputAnalogVoltageHardwareMode = new CWGuiControls.GenericControl.BaseLabel();
			this.cmbFailureOutputAnalogVoltageHardwareMode = new CWGuiControls.GenericControl.BaseComboBox();
			this.SuspendLayout();
			// 
			// lblHeadlineError
			// 
			this.lblHeadlineError.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeadlineError.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblHeadlineError.Location = new System.Drawing.Point(12, 12);
			this.lblHeadlineError.Name = "lblHeadlineError";
			this.lblHeadlineError.Size = new System.Drawing.Size(424, 24);
			this.lblHeadlineError.TabIndex = 100;
			this.lblHeadlineError.Text = "#Error#";
			this.lblHeadlineError.VariableName = "";
			// 
			// lblHeadlineFailureOutput
			// 
			this.lblHeadlineFailureOutput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeadlineFailureOutput.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblHeadlineFailureOutput.Location = new System.Drawing.Point(12, 40);
			this.lblHeadlineFailureOutput.Name = "lblHeadlineFailureOutput";
			this.lblHeadlineFailureOutput.Size = new System.Drawing.Size(424, 20);
			this.lblHeadlineFailureOutput.TabIndex = 101;
			this.lblHeadlineFailureOutput.Text = "#FailureOutput#";
			this.lblHeadlineFailureOutput.VariableName = "";
			// 
			// lblCFailureOutputMode
			// 
			this.lblCFailureOutputMode.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCFailureOutputMode.Location = new System.Drawing.Point(12, 64);
			this.lblCFailureOutputMode.Name = "lblCFailureOutputMode";
			this.lblCFailureOutputMode.Size = new System.Drawing.Size(152, 20);
			this.lblCFailureOutputMode.TabIndex = 102;
			this.lblCFailureOutputMode.Text = "#FailureOutputMode#";
			this.lblCFailureOutputMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCFailureOutputMode.VariableName = "";
			// 
			// cmbFailureOutputMode
			// 
			this.cmbFailureOutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFailureOutputMode.Location = new System.Drawing.Point(168, 64);
			this.cmbFailureOutputMode.Name = "cmbFailureOutputMode";
			this.cmbFailureOutputMode.Size = new System.Drawing.Size(132, 21);
			this.cmbFailureOutputMode.TabIndex = 0;
			this.cmbFailureOutputMode.VariableName = "";
			// 
			// lblCFailureOutputHardwareOnDelay
			// 
			this.lblCFailureOutputHardwareOnDelay.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCFailureOutputHardwareOnDelay.Location = new System.Drawing.Point(12, 88);
			this.lblCFailureOutputHardwareOnDelay.Name = "lblCFailureOutputHardwareOnDelay";
			this.lblCFailureOutputHardwareOnDelay.Size = new System.Drawing.Size(152, 20);
			this.lblCFailureOutputHardwareOnDelay.TabIndex = 103;
			this.lblCFailureOutputHardwareOnDelay.Text = "#FailureOutputHardwareOnDelay#";
			this.lblCFailureOutputHardwareOnDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCFailureOutputHardwareOnDelay.VariableName = "";
			// 
			// txtFailureOutputHardwareOnDelay
			// 
			this.txtFailureOutputHardwareOnDelay.Location = new System.Drawing.Point(168, 88);
			this.txtFailureOutputHardwareOnDelay.MaxLength = 4;
			this.txtFailureOutputHardwareOnDelay.Name = "txtFailureOutputHardwareOnDelay";
			this.txtFailureOutputHardwareOnDelay.Size = new System.Drawing.Size(72, 20);
			this.txtFailureOutputHardwareOnDelay.TabIndex = 1;
			this.txtFailureOutputHardwareOnDelay.Text = "";
			this.txtFailureOutputHardwareOnDelay.VariableName = "";
			// 
			// lblFailureOutputHardwareOnDelayUnit
			// 
			this.lblFailureOutputHardwareOnDelayUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
			this.lblFailureOutputHardwareOnDelayUnit.Location = new System.Drawing.Point(244, 88);
			this.lblFailureOutputHardwareOnDelayUnit.Name = "lblFailureOutputHardwareOnDelayUnit";
			this.lblFailureOutputHardwareOnDelayUnit.Size = new System.Drawing.Size(44, 20);
			this.lblFailureOutputHardwareOnDelayUnit.TabIndex = 104;
			this.lblFailureOutputHardwareOnDelayUnit.Text = "";
			this.lblFailureOutputHardwareOnDelayUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblFailureOutputHardwareOnDelayUnit.VariableName = "";
			// 
			// lblCFailureOutputHardwareOffDelay
			// 
			this.lblCFailureOutputHardwareOffDelay.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCFailureOutputHardwareOffDelay.Location = new System.Drawing.Point(12, 112);
			this.lblCFailureOutputHardwareOffDelay.Name = "lblCFailureOutputHardwareOffDelay";
			this.lblCFailureOutputHardwareOffDelay.Size = new System.Drawing.Size(152, 20);
			this.lblCFailureOutputHardwareOffDelay.TabIndex = 105;
			this.lblCFailureOutputHardwareOffDelay.Text = "#FailureOutputHardwareOffDelay#";
			this.lblCFailureOutputHardwareOffDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCFailureOutputHardwareOffDelay.VariableName = "";
			// 
			// txtFailureOutputHardwareOffDelay
			// 
			this.txtFailureOutputHardwareOffDelay.Location = new System.Drawing.Point(168, 112);
			this.txtFailureOutputHardwareOffDelay.MaxLength = 4;
			this.txtFailureOutputHardwareOffDelay.Name = "txtFailureOutputHardwareOffDelay";
			this.txtFailureOutputHardwareOffDelay.Size = new System.Drawing.Size(72, 20);
			this.txtFailureOutputHardwareOffDelay.TabIndex = 2;
			this.txtFailureOutputHardwareOffDelay.Text = "";
			this.txtFailureOutputHardwareOffDelay.VariableName = "";
			// 
			// lblFailureOutputHardwareOffDelayUnit
			// 
			this.lblFailureOutputHardwareOffDelayUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
			this.lblFailureOutputHardwareOffDelayUnit.Location = new System.Drawing.Point(244, 112);
			this.lblFailureOutputHardwareOffDelayUnit.Name = "lblFailureOutputHardwareOffDelayUnit";
			this.lblFailureOutputHardwareOffDelayUnit.Size = new System.Drawing.Size(44, 20);
			this.lblFailureOutputHardwareOffDelayUnit.TabIndex = 106;
			this.lblFailureOutputHardwareOffDelayUnit.Text = "";
			this.lblFailureOutputHardwareOffDelayUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblFailureOutputHardwareOffDelayUnit.VariableName = "";
			// 
			// lblCFailureOutput1HardwareMode
			// 
			this.lblCFailureOutput1HardwareMode.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCFailureOutput1HardwareMode.Location = new System.Drawing.Point(12, 136);
			this.lblCFailureOutput1HardwareMode.Name = "lblCFailureOutput1HardwareMode";
			this.lblCFailureOutput1HardwareMode.Size = new System.Drawing.Size(152, 20);
			this.lblCFailureOutput1HardwareMode.TabIndex = 107;
			this.lblCFailureOutput1HardwareMode.Text = "#FailureOutput1HardwareMode#";
			this.lblCFailureOutput1HardwareMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCFailureOutput1HardwareMode.VariableName = "";
			// 
			// cmbFailureOutput1HardwareMode
			// 
			this.cmbFailureOutput1HardwareMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFailureOutput1HardwareMode.Location = new System.Drawing.Point(168, 136);
			this.cmbFailureOutput1HardwareMode.Name = "cmbFailureOutput1HardwareMode";
			this.cmbFailureOutput1HardwareMode.Size = new System.Drawing.Size(132, 21);
			this.cmbFailureOutput1HardwareMode.TabIndex = 3;
			this.cmbFailureOutput1HardwareMode.VariableName = "";
			// 
			// lblCFailureOutput2HardwareMode
			// 
			this.lblCFailureOutput2HardwareMode.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCFailureOutput2HardwareMode.Location = new System.Drawing.Point(12, 160);
			this.lblCFailureOutput2HardwareMode.Name = "lblCFailureOutput2HardwareMode";
			this.lblCFailureOutput2HardwareMode.Size = new System.Drawing.Size(152, 20);
			this.lblCFailureOutput2HardwareMode.TabIndex = 108;
			this.lblCFailureOutput2HardwareMode.Text = "#FailureOutput2HardwareMode#";
			this.lblCFailureOutput2HardwareMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCFailureOutput2HardwareMode.VariableName = "";
			// 
			// cmbFailureOutput2HardwareMode
			// 
			this.cmbFailureOutput2HardwareMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFailureOutput2HardwareMode.Location = new System.Drawing.Point(168, 160);
			this.cmbFailureOutput2HardwareMode.Name = "cmbFailureOutput2HardwareMode";
			this.cmbFailureOutput2HardwareMode.Size = new System.Drawing.Size(132, 21);
			this.cmbFailureOutput2HardwareMode.TabIndex = 4;
			this.cmbFailureOutput2HardwareMode.VariableName = "";
			// 
			// lblCFailureOutputAnalogCurrentHardwareMode
			// 
			this.lblCFailureOutputAnalogCurrentHardwareMode.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCFailureOutputAnalogCurrentHardwareMode.Location = new System.Drawing.Point(12, 184);
			this.lblCFailureOutputAnalogCurrentHardwareMode.Name = "lblCFailureOutputAnalogCurrentHardwareMode";
			this.lblCFailureOutputAnalogCurrentHardwareMode.Size = new System.Drawing.Size(152, 20);
			this.lblCFailureOutputAnalogCurrentHardwareMode.TabIndex = 109;
			this.lblCFailureOutputAnalogCurrentHardwareMode.Text = "#FailureOutputAnalogCurrentHardwareMode#";
			this.lblCFailureOutputAnalogCurrentHardwareMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCFailureOutputAnalogCurrentHardwareMode.VariableName = "";
			// 
			// cmbFailureOutputAnalogCurrentHardwareMode
			// 
			this.cmbFailureOutputAnalogCurrentHardwareMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFailureOutputAnalogCurrentHardwareMode.Location = new System.Drawing.Point(168, 184);
			this.cmbFailureOutputAnalogCurrentHardwareMode.Name = "cmbFailureOutputAnalogCurrentHardwareMode";
			this.cmbFailureOutputAnalogCurrentHardwareMode.Size = new System.Drawing.Size(132, 21);
			this.cmbFailureOutputAnalogCurrentHardwareMode.TabIndex = 5;
			this.cmbFailureOutputAnalogCurrentHardwareMode.VariableName = "";
			// 
			// lblCFailureOutputAnalogVoltageHardwareMode
			// 
			this.lblCFailureOutputAnalogVoltageHardwareMode.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCFailureOutputAnalogVoltageHardwareMode.Location = new System.Drawing.Point(12, 208);
			this.lblCFailureOutputAnalogVoltageHardwareMode.Name = "lblCFailureOutputAnalogVoltageHardwareMode";
			this.lblCFailureOutputAnalogVoltageHardwareMode.Size = new System.Drawing.Size(152, 20);
			this.lblCFailureOutputAnalogVoltageHardwareMode.TabIndex = 110;
			this.lblCFailureOutputAnalogVoltageHardwareMode.Text = "#FailureOutputAnalogVoltageHardwareMode#";
			this.lblCFailureOutputAnalogVoltageHardwareMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCFailureOutputAnalogVoltageHardwareMode.VariableName = "";
			// 
			// cmbFailureOutputAnalogVoltageHardwareMode
			// 
			this.cmbFailureOutputAnalogVoltageHardwareMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFailureOutputAnalogVoltageHardwareMode.Location = new System.Drawing.Point(168, 208);
			this.cmbFailureOutputAnalogVoltageHardwareMode.Name = "cmbFailureOutputAnalogVoltageHardwareMode";
			this.cmbFailureOutputAnalogVoltageHardwareMode.Size = new System.Drawing.Size(132, 21);
			this.cmbFailureOutputAnalogVoltageHardwareMode.TabIndex = 6;
			this.cmbFailureOutputAnalogVoltageHardwareMode.VariableName = "";
			// 
			// ctrlDisplayError
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.cmbFailureOutputAnalogVoltageHardwareMode);
			this.Controls.Add(this.lblCFailureOutputAnalogVoltageHardwareMode);
			this.Controls.Add(this.cmbFailureOutputAnalogCurrentHardwareMode);
			this.Controls.Add(this.lblCFailureOutputAnalogCurrentHardwareMode);
			this.Controls.Add(this.cmbFailureOutput2HardwareMode);
			this.Controls.Add(this.lblCFailureOutput2HardwareMode);
			this.Controls.Add(this.cmbFailureOutput1HardwareMode);
			this.Controls.Add(this.lblCFailureOutput1HardwareMode);
			this.Controls.Add(this.lblFailureOutputHardwareOffDelayUnit);
			this.Controls.Add(this.txtFailureOutputHardwareOffDelay);
			this.Controls.Add(this.lblCFailureOutputHardwareOffDelay);
			this.Controls.Add(this.lblFailureOutputHardwareOnDelayUnit);
			this.Controls.Add(this.txtFailureOutputHardwareOnDelay);
			this.Controls.Add(this.lblCFailureOutputHardwareOnDelay);
			this.Controls.Add(this.cmbFailureOutputMode);
			this.Controls.Add(this.lblCFailureOutputMode);
			this.Controls.Add(this.lblHeadlineFailureOutput);
			this.Controls.Add(this.lblHeadlineError);
			this.Name = "ctrlDisplayError";
			this.Size = new System.Drawing.Size(448, 240);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
