/*
 * A Windows Forms user control that lays out six sensor settings as rows, each with a caption
 * label and an input, and with a unit label for the three text-box rows. InitializeComponent
 * creates and positions the controls. The constructor then binds every control to a VAR entry by
 * name and hooks the six inputs to OnVarChanged. InitializeComponent has to run first, because the
 * fields are null until it runs and it sets every VariableName to an empty string.
 */
using CWGuiControls;
using SELBERO.DTM.VARIKONTL;

namespace SELBERO.DTM.UI.Display
{
	/// <summary>
	/// Measurement page: beam width, burst time, cycle time, blind range, range reduction and
	/// measurement mode of the sensor.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayMeasurement : ctrlBaseDisplayControl
	{
		private System.ComponentModel.Container components = null;
		private CWGuiControls.GenericControl.BaseLabel lblHeadlineMeasurement;
		private CWGuiControls.GenericControl.BaseLabel lblCBeamWidth;
		private CWGuiControls.GenericControl.BaseComboBox cmbBeamWidth;
		private CWGuiControls.GenericControl.BaseLabel lblCConstantBurstTime;
		private CWGuiControls.GenericControl.BaseComboBox cmbConstantBurstTime;
		private CWGuiControls.GenericControl.BaseLabel lblCSensorCycleTime;
		private CWGuiControls.GenericControl.BaseTextBox txtSensorCycleTime;
		private CWGuiControls.GenericControl.BaseLabel lblSensorCycleTimeUnit;
		private CWGuiControls.GenericControl.BaseLabel lblCBlindRange;
		private CWGuiControls.GenericControl.BaseTextBox txtBlindRange;
		private CWGuiControls.GenericControl.BaseLabel lblBlindRangeUnit;
		private CWGuiControls.GenericControl.BaseLabel lblCRangeReduction;
		private CWGuiControls.GenericControl.BaseTextBox txtRangeReduction;
		private CWGuiControls.GenericControl.BaseLabel lblRangeReductionUnit;
		private CWGuiControls.GenericControl.BaseLabel lblCMeasurementMode;
		private CWGuiControls.GenericControl.BaseComboBox cmbMeasurementMode;

		public ctrlDisplayMeasurement() : base(VAR.MenuMeasurement.ToString(), false)
		{
			// Keep this call first: moving a binding above it would leave the field null or let
			// the designer's empty VariableName overwrite the binding.
			InitializeComponent();

			// The designer leaves every VariableName empty, so the bindings follow here. Each caption
			// label shares the variable of its field; every edit is reported through OnVarChanged.
			lblHeadlineMeasurement.VariableName = VAR.MenuMeasurement.ToString();
			lblCBeamWidth.VariableName = VAR.VarBeamWidth.ToString();
			cmbBeamWidth.VariableName = VAR.VarBeamWidth.ToString();
			// Only the six inputs subscribe; labels get no handler. The constructor runs once per
			// instance, so each handler is attached exactly once.
			cmbBeamWidth.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			lblCConstantBurstTime.VariableName = VAR.VarConstantBurstTime.ToString();
			cmbConstantBurstTime.VariableName = VAR.VarConstantBurstTime.ToString();
			cmbConstantBurstTime.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			lblCSensorCycleTime.VariableName = VAR.VarSensorCycleTime.ToString();
			txtSensorCycleTime.VariableName = VAR.VarSensorCycleTime.ToString();
			// All three text boxes share the same character set and the same validation variable,
			// while each keeps its own VariableName.
			txtSensorCycleTime.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
			txtSensorCycleTime.ValidationVariableName = VAR.VarValidateVariable.ToString();
			txtSensorCycleTime.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			// The unit label uses its field's variable, so caption, input and unit in one row all
			// resolve to the same name.
			lblSensorCycleTimeUnit.VariableName = VAR.VarSensorCycleTime.ToString();
			lblCBlindRange.VariableName = VAR.VarBlindRange.ToString();
			txtBlindRange.VariableName = VAR.VarBlindRange.ToString();
			txtBlindRange.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
			txtBlindRange.ValidationVariableName = VAR.VarValidateVariable.ToString();
			txtBlindRange.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			lblBlindRangeUnit.VariableName = VAR.VarBlindRange.ToString();
			lblCRangeReduction.VariableName = VAR.VarRangeReduction.ToString();
			txtRangeReduction.VariableName = VAR.VarRangeReduction.ToString();
			txtRangeReduction.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
			txtRangeReduction.ValidationVariableName = VAR.VarValidateVariable.ToString();
			txtRangeReduction.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			lblRangeReductionUnit.VariableName = VAR.VarRangeReduction.ToString();
			lblCMeasurementMode.VariableName = VAR.VarMeasurementMode.ToString();
			cmbMeasurementMode.VariableName = VAR.VarMeasurementMode.ToString();
			cmbMeasurementMode.OnChanged += new DelegateOnChanged(this.OnVarChanged);
		}

		/// <summary>
		/// With disposing true, components is released before the base cleanup; otherwise only the
		/// base runs.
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
		/// Rows start at y=44 and are 24 px apart, with captions at x=12 and inputs at x=168.
		/// Inputs take tab indexes 0 to 5 and labels 100 and up, so tabbing moves through the
		/// inputs from top to bottom.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblHeadlineMeasurement = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCBeamWidth = new CWGuiControls.GenericControl.BaseLabel();
			this.cmbBeamWidth = new CWGuiControls.GenericControl.BaseComboBox();
			this.lblCConstantBurstTime = new CWGuiControls.GenericControl.BaseLabel();
			this.cmbConstantBurstTime = new CWGuiControls.GenericControl.BaseComboBox();
			this.lblCSensorCycleTime = new CWGuiControls.GenericControl.BaseLabel();
			this.txtSensorCycleTime = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblSensorCycleTimeUnit = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCBlindRange = new CWGuiControls.GenericControl.BaseLabel();
			this.txtBlindRange = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblBlindRangeUnit = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCRangeReduction = new CWGuiControls.GenericControl.BaseLabel();
			this.txtRangeReduction = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblRangeReductionUnit = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCMeasurementMode = new CWGuiControls.GenericControl.BaseLabel();
			this.cmbMeasurementMode = new CWGuiControls.GenericControl.BaseComboBox();
			this.SuspendLayout();
			// 
			// lblHeadlineMeasurement
			// 
			this.lblHeadlineMeasurement.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeadlineMeasurement.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblHeadlineMeasurement.Location = new System.Drawing.Point(12, 12);
			this.lblHeadlineMeasurement.Name = "lblHeadlineMeasurement";
			this.lblHeadlineMeasurement.Size = new System.Drawing.Size(424, 24);
			this.lblHeadlineMeasurement.TabIndex = 100;
			this.lblHeadlineMeasurement.Text = "#Measurement#";
			this.lblHeadlineMeasurement.VariableName = "";
			// 
			// lblCBeamWidth
			// 
			this.lblCBeamWidth.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCBeamWidth.Location = new System.Drawing.Point(12, 44);
			this.lblCBeamWidth.Name = "lblCBeamWidth";
			this.lblCBeamWidth.Size = new System.Drawing.Size(152, 20);
			this.lblCBeamWidth.TabIndex = 101;
			this.lblCBeamWidth.Text = "#BeamWidth#";
			this.lblCBeamWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCBeamWidth.VariableName = "";
			// 
			// cmbBeamWidth
			// 
			this.cmbBeamWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBeamWidth.Location = new System.Drawing.Point(168, 44);
			this.cmbBeamWidth.Name = "cmbBeamWidth";
			this.cmbBeamWidth.Size = new System.Drawing.Size(132, 21);
			this.cmbBeamWidth.TabIndex = 0;
			this.cmbBeamWidth.VariableName = "";
			// 
			// lblCConstantBurstTime
			// 
			this.lblCConstantBurstTime.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCConstantBurstTime.Location = new System.Drawing.Point(12, 68);
			this.lblCConstantBurstTime.Name = "lblCConstantBurstTime";
			this.lblCConstantBurstTime.Size = new System.Drawing.Size(152, 20);
			this.lblCConstantBurstTime.TabIndex = 102;
			this.lblCConstantBurstTime.Text = "#ConstantBurstTime#";
			this.lblCConstantBurstTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCConstantBurstTime.VariableName = "";
			// 
			// cmbConstantBurstTime
			// 
			this.cmbConstantBurstTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbConstantBurstTime.Location = new System.Drawing.Point(168, 68);
			this.cmbConstantBurstTime.Name = "cmbConstantBurstTime";
			this.cmbConstantBurstTime.Size = new System.Drawing.Size(132, 21);
			this.cmbConstantBurstTime.TabIndex = 1;
			this.cmbConstantBurstTime.VariableName = "";
			// 
			// lblCSensorCycleTime
			// 
			this.lblCSensorCycleTime.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCSensorCycleTime.Location = new System.Drawing.Point(12, 92);
			this.lblCSensorCycleTime.Name = "lblCSensorCycleTime";
			this.lblCSensorCycleTime.Size = new System.Drawing.Size(152, 20);
			this.lblCSensorCycleTime.TabIndex = 103;
			this.lblCSensorCycleTime.Text = "#SensorCycleTime#";
			this.lblCSensorCycleTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCSensorCycleTime.VariableName = "";
			// 
			// txtSensorCycleTime
			// 
			this.txtSensorCycleTime.Location = new System.Drawing.Point(168, 92);
			this.txtSensorCycleTime.MaxLength = 4;
			this.txtSensorCycleTime.Name = "txtSensorCycleTime";
			this.txtSensorCycleTime.Size = new System.Drawing.Size(72, 20);
			this.txtSensorCycleTime.TabIndex = 2;
			this.txtSensorCycleTime.Text = "";
			this.txtSensorCycleTime.VariableName = "";
			// 
			// lblSensorCycleTimeUnit
			// 
			this.lblSensorCycleTimeUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
			this.lblSensorCycleTimeUnit.Location = new System.Drawing.Point(244, 92);
			this.lblSensorCycleTimeUnit.Name = "lblSensorCycleTimeUnit";
			this.lblSensorCycleTimeUnit.Size = new System.Drawing.Size(44, 20);
			this.lblSensorCycleTimeUnit.TabIndex = 104;
			this.lblSensorCycleTimeUnit.Text = "";
			this.lblSensorCycleTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblSensorCycleTimeUnit.VariableName = "";
			// 
			// lblCBlindRange
			// 
			this.lblCBlindRange.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCBlindRange.Location = new System.Drawing.Point(12, 116);
			this.lblCBlindRange.Name = "lblCBlindRange";
			this.lblCBlindRange.Size = new System.Drawing.Size(152, 20);
			this.lblCBlindRange.TabIndex = 105;
			this.lblCBlindRange.Text = "#BlindRange#";
			this.lblCBlindRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCBlindRange.VariableName = "";
			// 
			// txtBlindRange
			// 
			this.txtBlindRange.Location = new System.Drawing.Point(168, 116);
			this.txtBlindRange.MaxLength = 5;
			this.txtBlindRange.Name = "txtBlindRange";
			this.txtBlindRange.Size = new System.Drawing.Size(72, 20);
			this.txtBlindRange.TabIndex = 3;
			this.txtBlindRange.Text = "";
			this.txtBlindRange.VariableName = "";
			// 
			// lblBlindRangeUnit
			// 
			this.lblBlindRangeUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
			this.lblBlindRangeUnit.Location = new System.Drawing.Point(244, 116);
			this.lblBlindRangeUnit.Name = "lblBlindRangeUnit";
			this.lblBlindRangeUnit.Size = new System.Drawing.Size(44, 20);
			this.lblBlindRangeUnit.TabIndex = 106;
			this.lblBlindRangeUnit.Text = "";
			this.lblBlindRangeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblBlindRangeUnit.VariableName = "";
			// 
			// lblCRangeReduction
			// 
			this.lblCRangeReduction.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCRangeReduction.Location = new System.Drawing.Point(12, 140);
			this.lblCRangeReduction.Name = "lblCRangeReduction";
			this.lblCRangeReduction.Size = new System.Drawing.Size(152, 20);
			this.lblCRangeReduction.TabIndex = 107;
			this.lblCRangeReduction.Text = "#RangeReduction#";
			this.lblCRangeReduction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCRangeReduction.VariableName = "";
			// 
			// txtRangeReduction
			// 
			this.txtRangeReduction.Location = new System.Drawing.Point(168, 140);
			this.txtRangeReduction.MaxLength = 5;
			this.txtRangeReduction.Name = "txtRangeReduction";
			this.txtRangeReduction.Size = new System.Drawing.Size(72, 20);
			this.txtRangeReduction.TabIndex = 4;
			this.txtRangeReduction.Text = "";
			this.txtRangeReduction.VariableName = "";
			// 
			// lblRangeReductionUnit
			// 
			this.lblRangeReductionUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
			this.lblRangeReductionUnit.Location = new System.Drawing.Point(244, 140);
			this.lblRangeReductionUnit.Name = "lblRangeReductionUnit";
			this.lblRangeReductionUnit.Size = new System.Drawing.Size(44, 20);
			this.lblRangeReductionUnit.TabIndex = 108;
			this.lblRangeReductionUnit.Text = "";
			this.lblRangeReductionUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblRangeReductionUnit.VariableName = "";
			// 
			// lblCMeasurementMode
			// 
			this.lblCMeasurementMode.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCMeasurementMode.Location = new System.Drawing.Point(12, 164);
			this.lblCMeasurementMode.Name = "lblCMeasurementMode";
			this.lblCMeasurementMode.Size = new System.Drawing.Size(152, 20);
			this.lblCMeasurementMode.TabIndex = 109;
			this.lblCMeasurementMode.Text = "#MeasurementMode#";
			this.lblCMeasurementMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCMeasurementMode.VariableName = "";
			// 
			// cmbMeasurementMode
			// 
			this.cmbMeasurementMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMeasurementMode.Location = new System.Drawing.Point(168, 164);
			this.cmbMeasurementMode.Name = "cmbMeasurementMode";
			this.cmbMeasurementMode.Size = new System.Drawing.Size(132, 21);
			this.cmbMeasurementMode.TabIndex = 5;
			this.cmbMeasurementMode.VariableName = "";
			// 
			// ctrlDisplayMeasurement
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.cmbMeasurementMode);
			this.Controls.Add(this.lblCMeasurementMode);
			this.Controls.Add(this.lblRangeReductionUnit);
			this.Controls.Add(this.txtRangeReduction);
			this.Controls.Add(this.lblCRangeReduction);
			this.Controls.Add(this.lblBlindRangeUnit);
			this.Controls.Add(this.txtBlindRange);
			this.Controls.Add(this.lblCBlindRange);
			this.Controls.Add(this.lblSensorCycleTimeUnit);
			this.Controls.Add(this.txtSensorCycleTime);
			this.Controls.Add(this.lblCSensorCycleTime);
			this.Controls.Add(this.cmbConstantBurstTime);
			this.Controls.Add(this.lblCConstantBurstTime);
			this.Controls.Add(this.cmbBeamWidth);
			this.Controls.Add(this.lblCBeamWidth);
			this.Controls.Add(this.lblHeadlineMeasurement);
			this.Name = "ctrlDisplayMeasurement";
			this.Size = new System.Drawing.Size(448, 196);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
