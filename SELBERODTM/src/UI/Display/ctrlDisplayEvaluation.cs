/*
 * Builds the settings page for echo evaluation and no-echo behaviour, bound to device variables by
 * name. The designer code creates every label, text box and combo box with an empty VariableName.
 * The constructor then binds each one to a VARIKONTL.VAR entry and routes its OnChanged event to
 * the inherited OnVarChanged. Two combo handlers keep the page consistent with the current values.
 * The evaluation-method combo shows exactly one of four parameter panels. The no-echo-mode combo
 * switches the Handling mode of the delay boxes and of the four error-state combos.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CWGuiControls;
using CWGuiControls.GenericControl;
using SDKTYPELIBLib;

namespace SELBERO.DTM.UI.Display
{
  /// <summary>
  /// Marks the type as not visible to COM, even though it uses types from the SDKTYPELIBLib COM
  /// type library.
  /// </summary>
  [ComVisible(false)]
  public class ctrlDisplayEvaluation : ctrlBaseDisplayControl
  {
    /// <summary>
    /// InitializeComponent creates each of these controls with an empty VariableName, and the
    /// constructor binds them afterwards. A label and its matching input usually share one variable
    /// name.
    /// </summary>
    private BaseLabel   lblHeadlineEvaluation;
    private BaseComboBox   cmbEvaluationMethod;
    private BaseLabel   lblCEvaluationMethod;
    private BaseTextBox   txtNoEchoOnDelay;
    private BaseLabel   lblCNoEchoOnDelay;
    private BaseTextBox   txtNoEchoOffDelay;
    private BaseLabel   lblCNoEchoOffDelay;
    private BaseLabel   lblCNoEchoOnDelayUnit;
    private BaseLabel   lblCNoEchoOffDelayUnit;
    private GroupBox   groupBox1;
    private BaseLabel   lblCNoEchoMode;
    private BaseComboBox   cmbNoEchoMode;
    private BaseLabel   lblHeadlineNoEchoBehavior;
    /// <summary>
    /// Panels 0, 1 and 2 are placed at the same point (320,36) with the same 224x76 size, so only
    /// their Visible state and z-order decide which one is seen. Panel 3 covers a wider area at
    /// (8,68) and starts hidden.
    /// </summary>
    private Panel panelEvalutionMethod1;
    private Panel panelEvalutionMethod2;
    private Panel panelEvalutionMethod0;
    private BaseLabel   lblCEvaluationMethod_P_C;
    private BaseLabel   lblCEvaluationMethod_P_D;
    private BaseLabel   lblCEvaluationMethod_P_W;
    private BaseTextBox   txtEvaluationMethod_P_W;
    private BaseTextBox   txtEvaluationMethod_P_D;
    private BaseTextBox   txtEvaluationMethod_P_C;
    private BaseLabel   lblCEvaluationMethod_P_CUnit;
    private BaseLabel   lblCEvaluationMethod_P_WUnit;
    private BaseLabel   lblCEvaluationMethod_P_DUnit;
    private BaseTextBox   txtEvaluationMethod_M_M;
    private BaseTextBox   txtEvaluationMethod_M_N;
    private BaseLabel   lblCEvaluationMethod_M_N;
    private BaseLabel   lblCEvaluationMethod_M_M;
    /// <summary>
    /// The analog current and analog voltage combos are both placed at (168,364), and their labels
    /// share the row at 360. Nothing in this class changes which of them is on top.
    /// </summary>
    private BaseLabel lblCOutputAnalogVoltageErrorState;
    private BaseComboBox cmbOutputAnalogVoltageErrorState;
    private BaseComboBox cmbOutput1ErrorState;
    private BaseLabel lblCOutput1ErrorState;
    private BaseComboBox cmbOutputAnalogCurrentErrorState;
    private BaseLabel lblCOutputAnalogCurrentErrorState;
    private BaseComboBox cmbOutput2ErrorState;
    private BaseLabel lblCOutput2ErrorState;
    private Panel panelEvalutionMethod3;
    private BaseLabel lblCAmplitudeWeakeningUnit;
    private BaseComboBox cmbFirstEcho;
    private BaseComboBox cmbThreshold2;
    private BaseLabel lblCThreshold2;
    private BaseComboBox cmbThreshold1;
    private BaseLabel lblCThreshold1;
    private BaseLabel lblCFirstEcho;
    private BaseTextBox txtFilterSetup;
    private BaseLabel lblCFilterSetup;
    private BaseTextBox txtFilterAcceptanceWidth;
    private BaseLabel lblCFilterAcceptanceWidth;
    private BaseTextBox txtEchoMeasureCount;
    private BaseTextBox txtAmplitudeWeakening;
    private BaseLabel lblCAmplitudeWeakening;
    private BaseLabel lblCEchoMeasureCount;

    /// <summary>
    /// InitializeComponent never assigns this container, so it stays null unless something else
    /// sets it, and Dispose then skips it.
    /// </summary>
    private System.ComponentModel.Container components;

    /// <summary>
    /// Passes the evaluation menu's variable name and false to the base display control.
    /// </summary>
    public ctrlDisplayEvaluation() : base(VARIKONTL.VAR.MenuEvaluation.ToString(), false)
    {
      // This must run first because it creates the controls and writes VariableName = "" on each
      // of them. Any binding set before this call would fail on a null field or be blanked.
      InitializeComponent();

      //Zuweisung der Labels zu entsprechenden Variablen
      this.lblHeadlineEvaluation.VariableName = VARIKONTL.VAR.MenuEvaluation.ToString();

      this.lblCEvaluationMethod.VariableName  = VARIKONTL.VAR.VarEvaluationMethod.ToString();

      this.cmbEvaluationMethod.VariableName   = VARIKONTL.VAR.VarEvaluationMethod.ToString();
      // Each bound input control forwards its OnChanged to the same inherited OnVarChanged
      // handler, so every edit on this page takes one common path.
      this.cmbEvaluationMethod.OnChanged     += new DelegateOnChanged(this.OnVarChanged);

      this.lblCEvaluationMethod_P_C.VariableName = VARIKONTL.VAR.VarEvaluationMethod_P_C.ToString();
      // The P_* labels, unit labels and text boxes all turn UseValidity off. The threshold and
      // first-echo combos do the same further down.
      this.lblCEvaluationMethod_P_C.UseValidity  = false;

      this.txtEvaluationMethod_P_C.VariableName = VARIKONTL.VAR.VarEvaluationMethod_P_C.ToString();
      this.txtEvaluationMethod_P_C.UseValidity  = false;
      // Restricts typing to the integer characters in CVALIDINTCHARS. The designer caps the length
      // at 4 digits for P_W and 3 for P_D and P_C.
      this.txtEvaluationMethod_P_C.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
      // Every numeric box on this page names VarValidateVariable as its validation variable.
      this.txtEvaluationMethod_P_C.ValidationVariableName = VARIKONTL.VAR.VarValidateVariable.ToString();
      this.txtEvaluationMethod_P_C.OnChanged += new DelegateOnChanged(this.OnVarChanged);

      this.lblCEvaluationMethod_P_CUnit.VariableName = VARIKONTL.VAR.VarEvaluationMethod_P_C.ToString();
      this.lblCEvaluationMethod_P_CUnit.UseValidity  = false;

      this.lblCEvaluationMethod_P_D.VariableName = VARIKONTL.VAR.VarEvaluationMethod_P_D.ToString();
      this.lblCEvaluationMethod_P_D.UseValidity  = false;

      this.txtEvaluationMethod_P_D.VariableName = VARIKONTL.VAR.VarEvaluationMethod_P_D.ToString();
      this.txtEvaluationMethod_P_D.UseValidity  = false;
      this.txtEvaluationMethod_P_D.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
      this.txtEvaluationMethod_P_D.ValidationVariableName = VARIKONTL.VAR.VarValidateVariable.ToString();
      this.txtEvaluationMethod_P_D.OnChanged += new DelegateOnChanged(this.OnVarChanged);

      this.lblCEvaluationMethod_P_DUnit.VariableName = VARIKONTL.VAR.VarEvaluationMethod_P_D.ToString();
      this.lblCEvaluationMethod_P_DUnit.UseValidity  = false;

      this.lblCEvaluationMethod_P_W.VariableName = VARIKONTL.VAR.VarEvaluationMethod_P_W.ToString();
      this.lblCEvaluationMethod_P_W.UseValidity  = false;

      this.txtEvaluationMethod_P_W.VariableName = VARIKONTL.VAR.VarEvaluationMethod_P_W.ToString();
      this.txtEvaluationMethod_P_W.UseValidity  = false;
      this.txtEvaluationMethod_P_W.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
      this.txtEvaluationMethod_P_W.ValidationVariableName = VARIKONTL.VAR.VarValidateVariable.ToString();
      this.txtEvaluationMethod_P_W.OnChanged += new DelegateOnChanged(this.OnVarChanged);

      this.lblCEvaluationMethod_P_WUnit.VariableName = VARIKONTL.VAR.VarEvaluationMethod_P_W.ToString();
      this.lblCEvaluationMethod_P_WUnit.UseValidity  = false;

      // One-element array that lists the extra variables checked together with M_M. Here it holds
      // M_N, so changing M_M validates it against M_N.
      string[] susAdditionalVariables = new string[1];
      this.lblCEvaluationMethod_M_M.VariableName = VARIKONTL.VAR.VarEvaluationMethod_M_M.ToString();
      this.lblCEvaluationMethod_M_M.UseValidity  = false;
      susAdditionalVariables[0] = VARIKONTL.VAR.VarEvaluationMethod_M_N.ToString();
      this.txtEvaluationMethod_M_M.VariableName = VARIKONTL.VAR.VarEvaluationMethod_M_M.ToString();
      this.txtEvaluationMethod_M_M.UseValidity  = false;
      this.txtEvaluationMethod_M_M.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
      this.txtEvaluationMethod_M_M.ValidationVariableName = VARIKONTL.VAR.VarValidateVariable.ToString();
      this.txtEvaluationMethod_M_M.OnChanged += new DelegateOnChanged(this.OnVarChanged);
      // This array instance is assigned new contents again further down, for the echo-count,
      // amplitude and filter boxes.
      this.txtEvaluationMethod_M_M.SetAdditionalValidationVariables(susAdditionalVariables);

      // A separate array makes the pairing go both ways: M_N is validated together with M_M.
      string[] susAdditionalVariablesM_N = new string[1];
      this.lblCEvaluationMethod_M_N.VariableName = VARIKONTL.VAR.VarEvaluationMethod_M_N.ToString();
      this.lblCEvaluationMethod_M_N.UseValidity  = false;
      susAdditionalVariablesM_N[0] = VARIKONTL.VAR.VarEvaluationMethod_M_M.ToString();
      this.txtEvaluationMethod_M_N.VariableName = VARIKONTL.VAR.VarEvaluationMethod_M_N.ToString();
      this.txtEvaluationMethod_M_N.UseValidity  = false;
      this.txtEvaluationMethod_M_N.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
      this.txtEvaluationMethod_M_N.ValidationVariableName = VARIKONTL.VAR.VarValidateVariable.ToString();
      this.txtEvaluationMethod_M_N.OnChanged += new DelegateOnChanged(this.OnVarChanged);
      this.txtEvaluationMethod_M_N.SetAdditionalValidationVariables(susAdditionalVariablesM_N);

      this.lblHeadlineNoEchoBehavior.VariableName = VARIKONTL.VAR.LabelNoEchoBehavior.ToString();

      this.lblCNoEchoMode.VariableName = VARIKONTL.VAR.VarNoEchoMode.ToString();

      this.cmbNoEchoMode.VariableName  = VARIKONTL.VAR.VarNoEchoMode.ToString();
      this.cmbNoEchoMode.OnChanged    += new DelegateOnChanged(this.OnVarChanged);

      this.lblCNoEchoOnDelay.VariableName = VARIKONTL.VAR.VarNoEchoOnDelay.ToString();

      this.txtNoEchoOnDelay.VariableName      = VARIKONTL.VAR.VarNoEchoOnDelay.ToString();
      this.txtNoEchoOnDelay.ValidCharacters   = General.GeneralConsts.CVALIDINTCHARS;
      // Starts with UseHandling off and Handling set to SetZero. cmbNoEchoMode_ValueChanged later
      // replaces Handling according to the selected no-echo mode.
      this.txtNoEchoOnDelay.UseHandling       = false;
      this.txtNoEchoOnDelay.Handling          = enumHandling.Handling_SetZero;
      this.txtNoEchoOnDelay.ValidationVariableName = VARIKONTL.VAR.VarValidateVariable.ToString();
      this.txtNoEchoOnDelay.OnChanged        += new DelegateOnChanged(this.OnVarChanged);

      this.lblCNoEchoOnDelayUnit.VariableName = VARIKONTL.VAR.VarNoEchoOnDelay.ToString();
      this.lblCNoEchoOffDelay.VariableName = VARIKONTL.VAR.VarNoEchoOffDelay.ToString();

      // Configured the same way as the on-delay box, and the no-echo handler updates both of them
      // together.
      this.txtNoEchoOffDelay.VariableName      = VARIKONTL.VAR.VarNoEchoOffDelay.ToString();
      this.txtNoEchoOffDelay.ValidCharacters   = General.GeneralConsts.CVALIDINTCHARS;
      this.txtNoEchoOffDelay.UseHandling       = false;
      this.txtNoEchoOffDelay.Handling          = enumHandling.Handling_SetZero;
      this.txtNoEchoOffDelay.ValidationVariableName = VARIKONTL.VAR.VarValidateVariable.ToString();
      this.txtNoEchoOffDelay.OnChanged        += new DelegateOnChanged(this.OnVarChanged);

      this.lblCNoEchoOffDelayUnit.VariableName = VARIKONTL.VAR.VarNoEchoOffDelay.ToString();

      // Panel 0 has no child controls. Raising it above the overlapping panels 1 and 2 leaves the
      // parameter area empty until an evaluation method value arrives.
      this.panelEvalutionMethod0.BringToFront();
    
      this.lblCOutput1ErrorState.VariableName = VARIKONTL.VAR.VarFailureOutput1EchoMode.ToString();

      this.cmbOutput1ErrorState.VariableName  = VARIKONTL.VAR.VarFailureOutput1EchoMode.ToString();
      // Each of the four error-state combos starts with SetZero handling and UseHandling off. The
      // no-echo handler switches them only when the mode index is 2 or more.
      this.cmbOutput1ErrorState.Handling = enumHandling.Handling_SetZero;
      this.cmbOutput1ErrorState.UseHandling   = false;
      this.cmbOutput1ErrorState.OnChanged    += new DelegateOnChanged(this.OnVarChanged);


      this.lblCOutput2ErrorState.VariableName = VARIKONTL.VAR.VarFailureOutput2EchoMode.ToString();

      this.cmbOutput2ErrorState.VariableName  = VARIKONTL.VAR.VarFailureOutput2EchoMode.ToString();
      this.cmbOutput2ErrorState.Handling = enumHandling.Handling_SetZero;
      this.cmbOutput2ErrorState.UseHandling   = false;
      this.cmbOutput2ErrorState.OnChanged    += new DelegateOnChanged(this.OnVarChanged);

      this.lblCOutputAnalogCurrentErrorState.VariableName = VARIKONTL.VAR.VarFailureOutputAnalogCurrentEchoMode.ToString();

      this.cmbOutputAnalogCurrentErrorState.VariableName  = VARIKONTL.VAR.VarFailureOutputAnalogCurrentEchoMode.ToString();
      this.cmbOutputAnalogCurrentErrorState.Handling = enumHandling.Handling_SetZero;
      this.cmbOutputAnalogCurrentErrorState.UseHandling   = false;
      this.cmbOutputAnalogCurrentErrorState.OnChanged    += new DelegateOnChanged(this.OnVarChanged);

      this.lblCOutputAnalogVoltageErrorState.VariableName = VARIKONTL.VAR.VarFailureOutputAnalogVoltageEchoMode.ToString();

      this.cmbOutputAnalogVoltageErrorState.VariableName  = VARIKONTL.VAR.VarFailureOutputAnalogVoltageEchoMode.ToString();
      this.cmbOutputAnalogVoltageErrorState.Handling = enumHandling.Handling_SetZero;
      this.cmbOutputAnalogVoltageErrorState.UseHandling   = false;
      this.cmbOutputAnalogVoltageErrorState.OnChanged    += new DelegateOnChanged(this.OnVarChanged);

      this.lblCEchoMeasureCount.VariableName = VARIKONTL.VAR.VarEchoMeasureCount.ToString();
      this.lblCEchoMeasureCount.UseValidity   = false;
      // Writes the echo-count variable itself into the shared array, so this box lists its own
      // variable as its additional validation variable.
      susAdditionalVariables[0] = VARIKONTL.VAR.VarEchoMeasureCount.ToString();      
 
      this.txtEchoMeasureCount.VariableName = VARIKONTL.VAR.VarEchoMeasureCount.ToString();
      this.txtEchoMeasureCount.UseValidity   = false;
      this.txtEchoMeasureCount.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
      this.txtEchoMeasureCount.ValidationVariableName = VARIKONTL.VAR.VarValidateVariable.ToString();
      this.txtEchoMeasureCount.OnChanged += new DelegateOnChanged(this.OnVarChanged);
      this.txtEchoMeasureCount.SetAdditionalValidationVariables(susAdditionalVariables);

      this.lblCAmplitudeWeakening.VariableName = VARIKONTL.VAR.VarAmplitudeWeakening.ToString();
      this.lblCAmplitudeWeakening.UseValidity = false;
      this.lblCAmplitudeWeakeningUnit.VariableName = VARIKONTL.VAR.VarAmplitudeWeakening.ToString();
      this.lblCAmplitudeWeakeningUnit.UseValidity = false;
      // The same pattern repeats for amplitude weakening: the array now holds this box's own
      // variable.
      susAdditionalVariables[0] = VARIKONTL.VAR.VarAmplitudeWeakening.ToString();      
 
      this.txtAmplitudeWeakening.VariableName = VARIKONTL.VAR.VarAmplitudeWeakening.ToString();
      this.txtAmplitudeWeakening.UseValidity   = false;
      this.txtAmplitudeWeakening.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
      this.txtAmplitudeWeakening.ValidationVariableName = VARIKONTL.VAR.VarValidateVariable.ToString();
      this.txtAmplitudeWeakening.OnChanged += new DelegateOnChanged(this.OnVarChanged);
      this.txtAmplitudeWeakening.SetAdditionalValidationVariables(susAdditionalVariables);

      this.lblCFilterAcceptanceWidth.VariableName = VARIKONTL.VAR.VarFilterAcceptanceWidth.ToString();
      this.lblCFilterAcceptanceWidth.UseValidity = false;
      // The same pattern again, this time with the filter acceptance width variable.
      susAdditionalVariables[0] = VARIKONTL.VAR.VarFilterAcceptanceWidth.ToString();      
 
      this.txtFilterAcceptanceWidth.VariableName = VARIKONTL.VAR.VarFilterAcceptanceWidth.ToString();
      this.txtFilterAcceptanceWidth.UseValidity   = false;
      this.txtFilterAcceptanceWidth.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
      this.txtFilterAcceptanceWidth.ValidationVariableName = VARIKONTL.VAR.VarValidateVariable.ToString();
      this.txtFilterAcceptanceWidth.OnChanged += new DelegateOnChanged(this.OnVarChanged);
      this.txtFilterAcceptanceWidth.SetAdditionalValidationVariables(susAdditionalVariables);

      this.lblCFilterSetup.VariableName = VARIKONTL.VAR.VarFilterSetup.ToString();
      this.lblCFilterSetup.UseValidity = false;
      // The same pattern again, this time with the filter setup variable.
      susAdditionalVariables[0] = VARIKONTL.VAR.VarFilterSetup.ToString();      
 
      this.txtFilterSetup.VariableName = VARIKONTL.VAR.VarFilterSetup.ToString();
      this.txtFilterSetup.UseValidity   = false;
      this.txtFilterSetup.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
      this.txtFilterSetup.ValidationVariableName = VARIKONTL.VAR.VarValidateVariable.ToString();
      this.txtFilterSetup.OnChanged += new DelegateOnChanged(this.OnVarChanged);
      this.txtFilterSetup.SetAdditionalValidationVariables(susAdditionalVariables);

      this.lblCThreshold1.VariableName = VARIKONTL.VAR.VarAmplitudeThreshold1.ToString();

      // The threshold and first-echo combos belong to panel 3, so they are seen only when the AF
      // method is selected.
      this.cmbThreshold1.VariableName  = VARIKONTL.VAR.VarAmplitudeThreshold1.ToString();
      this.cmbThreshold1.UseValidity   = false;
      this.cmbThreshold1.OnChanged    += new DelegateOnChanged(this.OnVarChanged);
      
      this.lblCThreshold2.VariableName = VARIKONTL.VAR.VarAmplitudeThreshold2.ToString();

      this.cmbThreshold2.VariableName  = VARIKONTL.VAR.VarAmplitudeThreshold2.ToString();
      this.cmbThreshold2.UseValidity   = false;
      this.cmbThreshold2.OnChanged    += new DelegateOnChanged(this.OnVarChanged);

      this.lblCFirstEcho.VariableName = VARIKONTL.VAR.VarFirstEcho.ToString();

      this.cmbFirstEcho.VariableName  = VARIKONTL.VAR.VarFirstEcho.ToString();
      this.cmbFirstEcho.UseValidity   = false;
      this.cmbFirstEcho.OnChanged    += new DelegateOnChanged(this.OnVarChanged);
    }

		/// <summary>
		/// Disposes the designer container only on an explicit Dispose (disposing true). Base
		/// disposal runs in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region ComponentDesigner Allgemein
		//Fuer die Darstellung im Designer.

		private void InitializeComponent()
		{
      this.lblHeadlineEvaluation            = new BaseLabel();
      this.cmbEvaluationMethod              = new BaseComboBox();
      this.lblCEvaluationMethod             = new BaseLabel();
      this.lblCNoEchoMode                   = new BaseLabel();
      this.txtNoEchoOnDelay                 = new BaseTextBox();
      this.lblCNoEchoOnDelay                = new BaseLabel();
      this.txtNoEchoOffDelay                = new BaseTextBox();
      this.lblCNoEchoOffDelay               = new BaseLabel();
      this.lblCNoEchoOnDelayUnit            = new BaseLabel();
      this.lblCNoEchoOffDelayUnit           = new BaseLabel();
      this.groupBox1                        = new GroupBox();
      this.cmbNoEchoMode                    = new BaseComboBox();
      this.lblHeadlineNoEchoBehavior        = new BaseLabel();
      this.panelEvalutionMethod1            = new Panel();
      this.lblCEvaluationMethod_P_CUnit     = new BaseLabel();
      this.lblCEvaluationMethod_P_WUnit     = new BaseLabel();
      this.lblCEvaluationMethod_P_DUnit     = new BaseLabel();
      this.txtEvaluationMethod_P_W          = new BaseTextBox();
      this.txtEvaluationMethod_P_D          = new BaseTextBox();
      this.txtEvaluationMethod_P_C          = new BaseTextBox();
      this.lblCEvaluationMethod_P_C         = new BaseLabel();
      this.lblCEvaluationMethod_P_D         = new BaseLabel();
      this.lblCEvaluationMethod_P_W         = new BaseLabel();
      this.panelEvalutionMethod2            = new Panel();
      this.txtEvaluationMethod_M_M          = new BaseTextBox();
      this.txtEvaluationMethod_M_N          = new BaseTextBox();
      this.lblCEvaluationMethod_M_N         = new BaseLabel();
      this.lblCEvaluationMethod_M_M         = new BaseLabel();
      this.panelEvalutionMethod0 = new System.Windows.Forms.Panel();
      this.lblCOutputAnalogVoltageErrorState = new BaseLabel();
      this.cmbOutputAnalogVoltageErrorState = new BaseComboBox();
      this.cmbOutput1ErrorState = new BaseComboBox();
      this.lblCOutput1ErrorState = new BaseLabel();
      this.cmbOutputAnalogCurrentErrorState = new BaseComboBox();
      this.lblCOutputAnalogCurrentErrorState = new BaseLabel();
      this.cmbOutput2ErrorState = new BaseComboBox();
      this.lblCOutput2ErrorState = new BaseLabel();
      this.panelEvalutionMethod3 = new System.Windows.Forms.Panel();
      this.lblCAmplitudeWeakeningUnit = new BaseLabel();
      this.cmbFirstEcho = new BaseComboBox();
      this.cmbThreshold2 = new BaseComboBox();
      this.lblCThreshold2 = new BaseLabel();
      this.cmbThreshold1 = new BaseComboBox();
      this.lblCThreshold1 = new BaseLabel();
      this.lblCFirstEcho = new BaseLabel();
      this.txtFilterSetup = new BaseTextBox();
      this.lblCFilterSetup = new BaseLabel();
      this.txtFilterAcceptanceWidth = new BaseTextBox();
      this.lblCFilterAcceptanceWidth = new BaseLabel();
      this.txtEchoMeasureCount = new BaseTextBox();
      this.txtAmplitudeWeakening = new BaseTextBox();
      this.lblCAmplitudeWeakening = new BaseLabel();
      this.lblCEchoMeasureCount = new BaseLabel();
      this.panelEvalutionMethod1.SuspendLayout();
      this.panelEvalutionMethod2.SuspendLayout();
      this.panelEvalutionMethod3.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblHeadlineEvaluation
      // 
      this.lblHeadlineEvaluation.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblHeadlineEvaluation.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblHeadlineEvaluation.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblHeadlineEvaluation.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblHeadlineEvaluation.Location = new System.Drawing.Point(12, 12);
      this.lblHeadlineEvaluation.Name = "lblHeadlineEvaluation";
      this.lblHeadlineEvaluation.Size = new System.Drawing.Size(524, 24);
      this.lblHeadlineEvaluation.Supplement = "";
      this.lblHeadlineEvaluation.TabIndex = 10;
      this.lblHeadlineEvaluation.Text = "#Evaluation#";
      this.lblHeadlineEvaluation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblHeadlineEvaluation.UseValidity = true;
      this.lblHeadlineEvaluation.VariableName = "";
      this.lblHeadlineEvaluation.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // cmbEvaluationMethod
      // 
      this.cmbEvaluationMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbEvaluationMethod.ItemVariable = "";
      this.cmbEvaluationMethod.Location = new System.Drawing.Point(168, 44);
      this.cmbEvaluationMethod.Name = "cmbEvaluationMethod";
      this.cmbEvaluationMethod.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbEvaluationMethod.Scope = "GLOBAL";
      this.cmbEvaluationMethod.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_TEXT;
      this.cmbEvaluationMethod.Size = new System.Drawing.Size(132, 21);
      this.cmbEvaluationMethod.TabIndex = 0;
      this.cmbEvaluationMethod.ValueChanged += new System.EventHandler(this.cmbEvaluationMethod_ValueChanged);
      // 
      // lblCEvaluationMethod
      // 
      this.lblCEvaluationMethod.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCEvaluationMethod.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCEvaluationMethod.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCEvaluationMethod.Location = new System.Drawing.Point(12, 44);
      this.lblCEvaluationMethod.Name = "lblCEvaluationMethod";
      this.lblCEvaluationMethod.Size = new System.Drawing.Size(152, 20);
      this.lblCEvaluationMethod.Supplement = "";
      this.lblCEvaluationMethod.TabIndex = 23;
      this.lblCEvaluationMethod.Text = "#EvaluationMethod#";
      this.lblCEvaluationMethod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCEvaluationMethod.UseValidity = true;
      this.lblCEvaluationMethod.VariableName = "";
      this.lblCEvaluationMethod.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // lblCNoEchoMode
      // 
      this.lblCNoEchoMode.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCNoEchoMode.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCNoEchoMode.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCNoEchoMode.Location = new System.Drawing.Point(0, 208);
      this.lblCNoEchoMode.Name = "lblCNoEchoMode";
      this.lblCNoEchoMode.Size = new System.Drawing.Size(164, 26);
      this.lblCNoEchoMode.Supplement = "";
      this.lblCNoEchoMode.TabIndex = 81;
      this.lblCNoEchoMode.Text = "#NoEchoMode#";
      this.lblCNoEchoMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCNoEchoMode.UseValidity = true;
      this.lblCNoEchoMode.VariableName = "";
      this.lblCNoEchoMode.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // txtNoEchoOnDelay
      // 
      this.txtNoEchoOnDelay.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.txtNoEchoOnDelay.Location = new System.Drawing.Point(168, 244);
      this.txtNoEchoOnDelay.MaxLength = 4;
      this.txtNoEchoOnDelay.Name = "txtNoEchoOnDelay";
      this.txtNoEchoOnDelay.Size = new System.Drawing.Size(61, 20);
      this.txtNoEchoOnDelay.TabIndex = 10;
      this.txtNoEchoOnDelay.Text = "";
      this.txtNoEchoOnDelay.VariableName = "";
      // 
      // lblCNoEchoOnDelay
      // 
      this.lblCNoEchoOnDelay.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCNoEchoOnDelay.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCNoEchoOnDelay.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCNoEchoOnDelay.Location = new System.Drawing.Point(0, 236);
      this.lblCNoEchoOnDelay.Name = "lblCNoEchoOnDelay";
      this.lblCNoEchoOnDelay.Size = new System.Drawing.Size(164, 31);
      this.lblCNoEchoOnDelay.Supplement = "";
      this.lblCNoEchoOnDelay.TabIndex = 100;
      this.lblCNoEchoOnDelay.Text = "#NoEchoOnDelay#";
      this.lblCNoEchoOnDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCNoEchoOnDelay.UseValidity = true;
      this.lblCNoEchoOnDelay.VariableName = "";
      this.lblCNoEchoOnDelay.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // txtNoEchoOffDelay
      // 
      this.txtNoEchoOffDelay.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.txtNoEchoOffDelay.Location = new System.Drawing.Point(168, 276);
      this.txtNoEchoOffDelay.MaxLength = 4;
      this.txtNoEchoOffDelay.Name = "txtNoEchoOffDelay";
      this.txtNoEchoOffDelay.Size = new System.Drawing.Size(61, 20);
      this.txtNoEchoOffDelay.TabIndex = 11;
      this.txtNoEchoOffDelay.Text = "";
      this.txtNoEchoOffDelay.VariableName = "";
      // 
      // lblCNoEchoOffDelay
      // 
      this.lblCNoEchoOffDelay.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCNoEchoOffDelay.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCNoEchoOffDelay.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCNoEchoOffDelay.Location = new System.Drawing.Point(0, 272);
      this.lblCNoEchoOffDelay.Name = "lblCNoEchoOffDelay";
      this.lblCNoEchoOffDelay.Size = new System.Drawing.Size(164, 31);
      this.lblCNoEchoOffDelay.Supplement = "";
      this.lblCNoEchoOffDelay.TabIndex = 102;
      this.lblCNoEchoOffDelay.Text = "#NoEchoOffDelay#";
      this.lblCNoEchoOffDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCNoEchoOffDelay.UseValidity = true;
      this.lblCNoEchoOffDelay.VariableName = "";
      this.lblCNoEchoOffDelay.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // lblCNoEchoOnDelayUnit
      // 
      this.lblCNoEchoOnDelayUnit.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCNoEchoOnDelayUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
      this.lblCNoEchoOnDelayUnit.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCNoEchoOnDelayUnit.Location = new System.Drawing.Point(236, 244);
      this.lblCNoEchoOnDelayUnit.Name = "lblCNoEchoOnDelayUnit";
      this.lblCNoEchoOnDelayUnit.Size = new System.Drawing.Size(56, 20);
      this.lblCNoEchoOnDelayUnit.Supplement = "";
      this.lblCNoEchoOnDelayUnit.TabIndex = 103;
      this.lblCNoEchoOnDelayUnit.Text = "#mm#";
      this.lblCNoEchoOnDelayUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblCNoEchoOnDelayUnit.UseValidity = true;
      this.lblCNoEchoOnDelayUnit.VariableName = "";
      this.lblCNoEchoOnDelayUnit.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // lblCNoEchoOffDelayUnit
      // 
      this.lblCNoEchoOffDelayUnit.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCNoEchoOffDelayUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
      this.lblCNoEchoOffDelayUnit.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCNoEchoOffDelayUnit.Location = new System.Drawing.Point(236, 276);
      this.lblCNoEchoOffDelayUnit.Name = "lblCNoEchoOffDelayUnit";
      this.lblCNoEchoOffDelayUnit.Size = new System.Drawing.Size(56, 20);
      this.lblCNoEchoOffDelayUnit.Supplement = "";
      this.lblCNoEchoOffDelayUnit.TabIndex = 104;
      this.lblCNoEchoOffDelayUnit.Text = "#mm#";
      this.lblCNoEchoOffDelayUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblCNoEchoOffDelayUnit.UseValidity = true;
      this.lblCNoEchoOffDelayUnit.VariableName = "";
      this.lblCNoEchoOffDelayUnit.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Location = new System.Drawing.Point(8, 168);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(632, 8);
      this.groupBox1.TabIndex = 105;
      this.groupBox1.TabStop = false;
      // 
      // cmbNoEchoMode
      // 
      this.cmbNoEchoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbNoEchoMode.ItemVariable = "";
      this.cmbNoEchoMode.Location = new System.Drawing.Point(168, 212);
      this.cmbNoEchoMode.Name = "cmbNoEchoMode";
      this.cmbNoEchoMode.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbNoEchoMode.Scope = "GLOBAL";
      this.cmbNoEchoMode.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_INDEX_AND_TEXT;
      this.cmbNoEchoMode.Size = new System.Drawing.Size(184, 21);
      this.cmbNoEchoMode.TabIndex = 9;
      this.cmbNoEchoMode.ValueChanged += new System.EventHandler(this.cmbNoEchoMode_ValueChanged);
      // 
      // lblHeadlineNoEchoBehavior
      // 
      this.lblHeadlineNoEchoBehavior.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblHeadlineNoEchoBehavior.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblHeadlineNoEchoBehavior.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblHeadlineNoEchoBehavior.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblHeadlineNoEchoBehavior.Location = new System.Drawing.Point(12, 184);
      this.lblHeadlineNoEchoBehavior.Name = "lblHeadlineNoEchoBehavior";
      this.lblHeadlineNoEchoBehavior.Size = new System.Drawing.Size(528, 24);
      this.lblHeadlineNoEchoBehavior.Supplement = "";
      this.lblHeadlineNoEchoBehavior.TabIndex = 107;
      this.lblHeadlineNoEchoBehavior.Text = "#NoEchoBehavior#";
      this.lblHeadlineNoEchoBehavior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblHeadlineNoEchoBehavior.UseValidity = true;
      this.lblHeadlineNoEchoBehavior.VariableName = "";
      this.lblHeadlineNoEchoBehavior.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // panelEvalutionMethod1
      // 
      this.panelEvalutionMethod1.Controls.Add(this.lblCEvaluationMethod_P_CUnit);
      this.panelEvalutionMethod1.Controls.Add(this.lblCEvaluationMethod_P_WUnit);
      this.panelEvalutionMethod1.Controls.Add(this.lblCEvaluationMethod_P_DUnit);
      this.panelEvalutionMethod1.Controls.Add(this.txtEvaluationMethod_P_W);
      this.panelEvalutionMethod1.Controls.Add(this.txtEvaluationMethod_P_D);
      this.panelEvalutionMethod1.Controls.Add(this.txtEvaluationMethod_P_C);
      this.panelEvalutionMethod1.Controls.Add(this.lblCEvaluationMethod_P_C);
      this.panelEvalutionMethod1.Controls.Add(this.lblCEvaluationMethod_P_D);
      this.panelEvalutionMethod1.Controls.Add(this.lblCEvaluationMethod_P_W);
      this.panelEvalutionMethod1.Location = new System.Drawing.Point(320, 36);
      this.panelEvalutionMethod1.Name = "panelEvalutionMethod1";
      this.panelEvalutionMethod1.Size = new System.Drawing.Size(224, 76);
      this.panelEvalutionMethod1.TabIndex = 2;
      // 
      // lblCEvaluationMethod_P_CUnit
      // 
      this.lblCEvaluationMethod_P_CUnit.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCEvaluationMethod_P_CUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
      this.lblCEvaluationMethod_P_CUnit.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCEvaluationMethod_P_CUnit.Location = new System.Drawing.Point(188, 52);
      this.lblCEvaluationMethod_P_CUnit.Name = "lblCEvaluationMethod_P_CUnit";
      this.lblCEvaluationMethod_P_CUnit.Size = new System.Drawing.Size(30, 20);
      this.lblCEvaluationMethod_P_CUnit.Supplement = "";
      this.lblCEvaluationMethod_P_CUnit.TabIndex = 112;
      this.lblCEvaluationMethod_P_CUnit.Text = "#mm#";
      this.lblCEvaluationMethod_P_CUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblCEvaluationMethod_P_CUnit.UseValidity = true;
      this.lblCEvaluationMethod_P_CUnit.VariableName = "";
      this.lblCEvaluationMethod_P_CUnit.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // lblCEvaluationMethod_P_WUnit
      // 
      this.lblCEvaluationMethod_P_WUnit.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCEvaluationMethod_P_WUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
      this.lblCEvaluationMethod_P_WUnit.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCEvaluationMethod_P_WUnit.Location = new System.Drawing.Point(188, 4);
      this.lblCEvaluationMethod_P_WUnit.Name = "lblCEvaluationMethod_P_WUnit";
      this.lblCEvaluationMethod_P_WUnit.Size = new System.Drawing.Size(30, 20);
      this.lblCEvaluationMethod_P_WUnit.Supplement = "";
      this.lblCEvaluationMethod_P_WUnit.TabIndex = 111;
      this.lblCEvaluationMethod_P_WUnit.Text = "#mm#";
      this.lblCEvaluationMethod_P_WUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblCEvaluationMethod_P_WUnit.UseValidity = true;
      this.lblCEvaluationMethod_P_WUnit.VariableName = "";
      this.lblCEvaluationMethod_P_WUnit.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // lblCEvaluationMethod_P_DUnit
      // 
      this.lblCEvaluationMethod_P_DUnit.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCEvaluationMethod_P_DUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
      this.lblCEvaluationMethod_P_DUnit.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCEvaluationMethod_P_DUnit.Location = new System.Drawing.Point(188, 28);
      this.lblCEvaluationMethod_P_DUnit.Name = "lblCEvaluationMethod_P_DUnit";
      this.lblCEvaluationMethod_P_DUnit.Size = new System.Drawing.Size(30, 20);
      this.lblCEvaluationMethod_P_DUnit.Supplement = "";
      this.lblCEvaluationMethod_P_DUnit.TabIndex = 110;
      this.lblCEvaluationMethod_P_DUnit.Text = "#mm#";
      this.lblCEvaluationMethod_P_DUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblCEvaluationMethod_P_DUnit.UseValidity = true;
      this.lblCEvaluationMethod_P_DUnit.VariableName = "";
      this.lblCEvaluationMethod_P_DUnit.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // txtEvaluationMethod_P_W
      // 
      this.txtEvaluationMethod_P_W.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.txtEvaluationMethod_P_W.Location = new System.Drawing.Point(124, 4);
      this.txtEvaluationMethod_P_W.MaxLength = 4;
      this.txtEvaluationMethod_P_W.Name = "txtEvaluationMethod_P_W";
      this.txtEvaluationMethod_P_W.Size = new System.Drawing.Size(61, 20);
      this.txtEvaluationMethod_P_W.TabIndex = 4;
      this.txtEvaluationMethod_P_W.Text = "";
      this.txtEvaluationMethod_P_W.VariableName = "";
      // 
      // txtEvaluationMethod_P_D
      // 
      this.txtEvaluationMethod_P_D.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.txtEvaluationMethod_P_D.Location = new System.Drawing.Point(124, 28);
      this.txtEvaluationMethod_P_D.MaxLength = 3;
      this.txtEvaluationMethod_P_D.Name = "txtEvaluationMethod_P_D";
      this.txtEvaluationMethod_P_D.Size = new System.Drawing.Size(61, 20);
      this.txtEvaluationMethod_P_D.TabIndex = 5;
      this.txtEvaluationMethod_P_D.Text = "";
      this.txtEvaluationMethod_P_D.VariableName = "";
      // 
      // txtEvaluationMethod_P_C
      // 
      this.txtEvaluationMethod_P_C.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.txtEvaluationMethod_P_C.Location = new System.Drawing.Point(124, 52);
      this.txtEvaluationMethod_P_C.MaxLength = 3;
      this.txtEvaluationMethod_P_C.Name = "txtEvaluationMethod_P_C";
      this.txtEvaluationMethod_P_C.Size = new System.Drawing.Size(61, 20);
      this.txtEvaluationMethod_P_C.TabIndex = 6;
      this.txtEvaluationMethod_P_C.Text = "";
      this.txtEvaluationMethod_P_C.VariableName = "";
      // 
      // lblCEvaluationMethod_P_C
      // 
      this.lblCEvaluationMethod_P_C.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCEvaluationMethod_P_C.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCEvaluationMethod_P_C.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCEvaluationMethod_P_C.Location = new System.Drawing.Point(4, 52);
      this.lblCEvaluationMethod_P_C.Name = "lblCEvaluationMethod_P_C";
      this.lblCEvaluationMethod_P_C.Size = new System.Drawing.Size(116, 20);
      this.lblCEvaluationMethod_P_C.Supplement = "";
      this.lblCEvaluationMethod_P_C.TabIndex = 40;
      this.lblCEvaluationMethod_P_C.Text = "#EvaluationMethod_P_Z#";
      this.lblCEvaluationMethod_P_C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCEvaluationMethod_P_C.UseValidity = true;
      this.lblCEvaluationMethod_P_C.VariableName = "";
      this.lblCEvaluationMethod_P_C.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // lblCEvaluationMethod_P_D
      // 
      this.lblCEvaluationMethod_P_D.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCEvaluationMethod_P_D.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCEvaluationMethod_P_D.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCEvaluationMethod_P_D.Location = new System.Drawing.Point(4, 28);
      this.lblCEvaluationMethod_P_D.Name = "lblCEvaluationMethod_P_D";
      this.lblCEvaluationMethod_P_D.Size = new System.Drawing.Size(116, 20);
      this.lblCEvaluationMethod_P_D.Supplement = "";
      this.lblCEvaluationMethod_P_D.TabIndex = 39;
      this.lblCEvaluationMethod_P_D.Text = "#EvaluationMethod_P_P#";
      this.lblCEvaluationMethod_P_D.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCEvaluationMethod_P_D.UseValidity = true;
      this.lblCEvaluationMethod_P_D.VariableName = "";
      this.lblCEvaluationMethod_P_D.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // lblCEvaluationMethod_P_W
      // 
      this.lblCEvaluationMethod_P_W.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCEvaluationMethod_P_W.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCEvaluationMethod_P_W.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCEvaluationMethod_P_W.Location = new System.Drawing.Point(4, 4);
      this.lblCEvaluationMethod_P_W.Name = "lblCEvaluationMethod_P_W";
      this.lblCEvaluationMethod_P_W.Size = new System.Drawing.Size(116, 20);
      this.lblCEvaluationMethod_P_W.Supplement = "";
      this.lblCEvaluationMethod_P_W.TabIndex = 38;
      this.lblCEvaluationMethod_P_W.Text = "#EvaluationMethod_P_G#";
      this.lblCEvaluationMethod_P_W.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCEvaluationMethod_P_W.UseValidity = true;
      this.lblCEvaluationMethod_P_W.VariableName = "";
      this.lblCEvaluationMethod_P_W.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // panelEvalutionMethod2
      // 
      this.panelEvalutionMethod2.Controls.Add(this.txtEvaluationMethod_M_M);
      this.panelEvalutionMethod2.Controls.Add(this.txtEvaluationMethod_M_N);
      this.panelEvalutionMethod2.Controls.Add(this.lblCEvaluationMethod_M_N);
      this.panelEvalutionMethod2.Controls.Add(this.lblCEvaluationMethod_M_M);
      this.panelEvalutionMethod2.Location = new System.Drawing.Point(320, 36);
      this.panelEvalutionMethod2.Name = "panelEvalutionMethod2";
      this.panelEvalutionMethod2.Size = new System.Drawing.Size(224, 76);
      this.panelEvalutionMethod2.TabIndex = 3;
      // 
      // txtEvaluationMethod_M_M
      // 
      this.txtEvaluationMethod_M_M.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.txtEvaluationMethod_M_M.Location = new System.Drawing.Point(124, 4);
      this.txtEvaluationMethod_M_M.MaxLength = 3;
      this.txtEvaluationMethod_M_M.Name = "txtEvaluationMethod_M_M";
      this.txtEvaluationMethod_M_M.Size = new System.Drawing.Size(61, 20);
      this.txtEvaluationMethod_M_M.TabIndex = 7;
      this.txtEvaluationMethod_M_M.Text = "";
      this.txtEvaluationMethod_M_M.VariableName = "";
      // 
      // txtEvaluationMethod_M_N
      // 
      this.txtEvaluationMethod_M_N.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.txtEvaluationMethod_M_N.Location = new System.Drawing.Point(124, 28);
      this.txtEvaluationMethod_M_N.MaxLength = 3;
      this.txtEvaluationMethod_M_N.Name = "txtEvaluationMethod_M_N";
      this.txtEvaluationMethod_M_N.Size = new System.Drawing.Size(61, 20);
      this.txtEvaluationMethod_M_N.TabIndex = 8;
      this.txtEvaluationMethod_M_N.Text = "";
      this.txtEvaluationMethod_M_N.VariableName = "";
      // 
      // lblCEvaluationMethod_M_N
      // 
      this.lblCEvaluationMethod_M_N.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCEvaluationMethod_M_N.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCEvaluationMethod_M_N.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCEvaluationMethod_M_N.Location = new System.Drawing.Point(4, 28);
      this.lblCEvaluationMethod_M_N.Name = "lblCEvaluationMethod_M_N";
      this.lblCEvaluationMethod_M_N.Size = new System.Drawing.Size(116, 20);
      this.lblCEvaluationMethod_M_N.Supplement = "";
      this.lblCEvaluationMethod_M_N.TabIndex = 34;
      this.lblCEvaluationMethod_M_N.Text = "#EvaluationMethod_M_N#";
      this.lblCEvaluationMethod_M_N.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCEvaluationMethod_M_N.UseValidity = true;
      this.lblCEvaluationMethod_M_N.VariableName = "";
      this.lblCEvaluationMethod_M_N.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // lblCEvaluationMethod_M_M
      // 
      this.lblCEvaluationMethod_M_M.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCEvaluationMethod_M_M.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCEvaluationMethod_M_M.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCEvaluationMethod_M_M.Location = new System.Drawing.Point(4, 4);
      this.lblCEvaluationMethod_M_M.Name = "lblCEvaluationMethod_M_M";
      this.lblCEvaluationMethod_M_M.Size = new System.Drawing.Size(116, 20);
      this.lblCEvaluationMethod_M_M.Supplement = "";
      this.lblCEvaluationMethod_M_M.TabIndex = 33;
      this.lblCEvaluationMethod_M_M.Text = "#EvaluationMethod_M_M#";
      this.lblCEvaluationMethod_M_M.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCEvaluationMethod_M_M.UseValidity = true;
      this.lblCEvaluationMethod_M_M.VariableName = "";
      this.lblCEvaluationMethod_M_M.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // panelEvalutionMethod0
      // 
      this.panelEvalutionMethod0.Location = new System.Drawing.Point(320, 36);
      this.panelEvalutionMethod0.Name = "panelEvalutionMethod0";
      this.panelEvalutionMethod0.Size = new System.Drawing.Size(224, 76);
      this.panelEvalutionMethod0.TabIndex = 1;
      // 
      // lblCOutputAnalogVoltageErrorState
      // 
      this.lblCOutputAnalogVoltageErrorState.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCOutputAnalogVoltageErrorState.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCOutputAnalogVoltageErrorState.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCOutputAnalogVoltageErrorState.Location = new System.Drawing.Point(0, 360);
      this.lblCOutputAnalogVoltageErrorState.Name = "lblCOutputAnalogVoltageErrorState";
      this.lblCOutputAnalogVoltageErrorState.Size = new System.Drawing.Size(164, 28);
      this.lblCOutputAnalogVoltageErrorState.Supplement = "";
      this.lblCOutputAnalogVoltageErrorState.TabIndex = 165;
      this.lblCOutputAnalogVoltageErrorState.Text = "#OutputAnalogErrorState#";
      this.lblCOutputAnalogVoltageErrorState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCOutputAnalogVoltageErrorState.UseValidity = true;
      this.lblCOutputAnalogVoltageErrorState.VariableName = "";
      this.lblCOutputAnalogVoltageErrorState.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // cmbOutputAnalogVoltageErrorState
      // 
      this.cmbOutputAnalogVoltageErrorState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbOutputAnalogVoltageErrorState.ItemHeight = 13;
      this.cmbOutputAnalogVoltageErrorState.ItemVariable = "";
      this.cmbOutputAnalogVoltageErrorState.Location = new System.Drawing.Point(168, 364);
      this.cmbOutputAnalogVoltageErrorState.Name = "cmbOutputAnalogVoltageErrorState";
      this.cmbOutputAnalogVoltageErrorState.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbOutputAnalogVoltageErrorState.Scope = "GLOBAL";
      this.cmbOutputAnalogVoltageErrorState.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_INDEX_AND_TEXT;
      this.cmbOutputAnalogVoltageErrorState.Size = new System.Drawing.Size(132, 21);
      this.cmbOutputAnalogVoltageErrorState.TabIndex = 17;
      // 
      // cmbOutput1ErrorState
      // 
      this.cmbOutput1ErrorState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbOutput1ErrorState.ItemHeight = 13;
      this.cmbOutput1ErrorState.ItemVariable = "";
      this.cmbOutput1ErrorState.Location = new System.Drawing.Point(168, 308);
      this.cmbOutput1ErrorState.Name = "cmbOutput1ErrorState";
      this.cmbOutput1ErrorState.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbOutput1ErrorState.Scope = "GLOBAL";
      this.cmbOutput1ErrorState.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_INDEX_AND_TEXT;
      this.cmbOutput1ErrorState.Size = new System.Drawing.Size(132, 21);
      this.cmbOutput1ErrorState.TabIndex = 15;
      // 
      // lblCOutput1ErrorState
      // 
      this.lblCOutput1ErrorState.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCOutput1ErrorState.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCOutput1ErrorState.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCOutput1ErrorState.Location = new System.Drawing.Point(0, 304);
      this.lblCOutput1ErrorState.Name = "lblCOutput1ErrorState";
      this.lblCOutput1ErrorState.Size = new System.Drawing.Size(164, 28);
      this.lblCOutput1ErrorState.Supplement = "";
      this.lblCOutput1ErrorState.TabIndex = 163;
      this.lblCOutput1ErrorState.Text = "#Output1ErrorState#";
      this.lblCOutput1ErrorState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCOutput1ErrorState.UseValidity = true;
      this.lblCOutput1ErrorState.VariableName = "";
      this.lblCOutput1ErrorState.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // cmbOutputAnalogCurrentErrorState
      // 
      this.cmbOutputAnalogCurrentErrorState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbOutputAnalogCurrentErrorState.ItemHeight = 13;
      this.cmbOutputAnalogCurrentErrorState.ItemVariable = "";
      this.cmbOutputAnalogCurrentErrorState.Location = new System.Drawing.Point(168, 364);
      this.cmbOutputAnalogCurrentErrorState.Name = "cmbOutputAnalogCurrentErrorState";
      this.cmbOutputAnalogCurrentErrorState.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbOutputAnalogCurrentErrorState.Scope = "GLOBAL";
      this.cmbOutputAnalogCurrentErrorState.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_INDEX_AND_TEXT;
      this.cmbOutputAnalogCurrentErrorState.Size = new System.Drawing.Size(132, 21);
      this.cmbOutputAnalogCurrentErrorState.TabIndex = 18;
      // 
      // lblCOutputAnalogCurrentErrorState
      // 
      this.lblCOutputAnalogCurrentErrorState.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCOutputAnalogCurrentErrorState.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCOutputAnalogCurrentErrorState.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCOutputAnalogCurrentErrorState.Location = new System.Drawing.Point(4, 360);
      this.lblCOutputAnalogCurrentErrorState.Name = "lblCOutputAnalogCurrentErrorState";
      this.lblCOutputAnalogCurrentErrorState.Size = new System.Drawing.Size(160, 28);
      this.lblCOutputAnalogCurrentErrorState.Supplement = "";
      this.lblCOutputAnalogCurrentErrorState.TabIndex = 162;
      this.lblCOutputAnalogCurrentErrorState.Text = "#OutputAnalogErrorState#";
      this.lblCOutputAnalogCurrentErrorState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCOutputAnalogCurrentErrorState.UseValidity = true;
      this.lblCOutputAnalogCurrentErrorState.VariableName = "";
      this.lblCOutputAnalogCurrentErrorState.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // cmbOutput2ErrorState
      // 
      this.cmbOutput2ErrorState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbOutput2ErrorState.ItemHeight = 13;
      this.cmbOutput2ErrorState.ItemVariable = "";
      this.cmbOutput2ErrorState.Location = new System.Drawing.Point(168, 336);
      this.cmbOutput2ErrorState.Name = "cmbOutput2ErrorState";
      this.cmbOutput2ErrorState.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbOutput2ErrorState.Scope = "GLOBAL";
      this.cmbOutput2ErrorState.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_INDEX_AND_TEXT;
      this.cmbOutput2ErrorState.Size = new System.Drawing.Size(132, 21);
      this.cmbOutput2ErrorState.TabIndex = 16;
      // 
      // lblCOutput2ErrorState
      // 
      this.lblCOutput2ErrorState.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCOutput2ErrorState.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCOutput2ErrorState.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCOutput2ErrorState.Location = new System.Drawing.Point(0, 332);
      this.lblCOutput2ErrorState.Name = "lblCOutput2ErrorState";
      this.lblCOutput2ErrorState.Size = new System.Drawing.Size(164, 28);
      this.lblCOutput2ErrorState.Supplement = "";
      this.lblCOutput2ErrorState.TabIndex = 161;
      this.lblCOutput2ErrorState.Text = "#Output2ErrorState#";
      this.lblCOutput2ErrorState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCOutput2ErrorState.UseValidity = true;
      this.lblCOutput2ErrorState.VariableName = "";
      this.lblCOutput2ErrorState.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // panelEvalutionMethod3
      // 
      this.panelEvalutionMethod3.Controls.Add(this.lblCAmplitudeWeakeningUnit);
      this.panelEvalutionMethod3.Controls.Add(this.cmbFirstEcho);
      this.panelEvalutionMethod3.Controls.Add(this.cmbThreshold2);
      this.panelEvalutionMethod3.Controls.Add(this.lblCThreshold2);
      this.panelEvalutionMethod3.Controls.Add(this.cmbThreshold1);
      this.panelEvalutionMethod3.Controls.Add(this.lblCThreshold1);
      this.panelEvalutionMethod3.Controls.Add(this.lblCFirstEcho);
      this.panelEvalutionMethod3.Controls.Add(this.txtFilterSetup);
      this.panelEvalutionMethod3.Controls.Add(this.lblCFilterSetup);
      this.panelEvalutionMethod3.Controls.Add(this.txtFilterAcceptanceWidth);
      this.panelEvalutionMethod3.Controls.Add(this.lblCFilterAcceptanceWidth);
      this.panelEvalutionMethod3.Controls.Add(this.txtEchoMeasureCount);
      this.panelEvalutionMethod3.Controls.Add(this.txtAmplitudeWeakening);
      this.panelEvalutionMethod3.Controls.Add(this.lblCAmplitudeWeakening);
      this.panelEvalutionMethod3.Controls.Add(this.lblCEchoMeasureCount);
      this.panelEvalutionMethod3.Location = new System.Drawing.Point(8, 68);
      this.panelEvalutionMethod3.Name = "panelEvalutionMethod3";
      this.panelEvalutionMethod3.Size = new System.Drawing.Size(580, 100);
      this.panelEvalutionMethod3.TabIndex = 166;
      this.panelEvalutionMethod3.Visible = false;
      // 
      // lblCAmplitudeWeakeningUnit
      // 
      this.lblCAmplitudeWeakeningUnit.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCAmplitudeWeakeningUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
      this.lblCAmplitudeWeakeningUnit.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCAmplitudeWeakeningUnit.Location = new System.Drawing.Point(224, 28);
      this.lblCAmplitudeWeakeningUnit.Name = "lblCAmplitudeWeakeningUnit";
      this.lblCAmplitudeWeakeningUnit.Size = new System.Drawing.Size(24, 20);
      this.lblCAmplitudeWeakeningUnit.Supplement = "";
      this.lblCAmplitudeWeakeningUnit.TabIndex = 169;
      this.lblCAmplitudeWeakeningUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblCAmplitudeWeakeningUnit.UseValidity = true;
      this.lblCAmplitudeWeakeningUnit.VariableName = "";
      this.lblCAmplitudeWeakeningUnit.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // cmbFirstEcho
      // 
      this.cmbFirstEcho.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbFirstEcho.ItemHeight = 13;
      this.cmbFirstEcho.ItemVariable = "";
      this.cmbFirstEcho.Location = new System.Drawing.Point(440, 72);
      this.cmbFirstEcho.Name = "cmbFirstEcho";
      this.cmbFirstEcho.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbFirstEcho.Scope = "GLOBAL";
      this.cmbFirstEcho.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_INDEX_AND_TEXT;
      this.cmbFirstEcho.Size = new System.Drawing.Size(132, 21);
      this.cmbFirstEcho.TabIndex = 8;
      // 
      // cmbThreshold2
      // 
      this.cmbThreshold2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbThreshold2.ItemHeight = 13;
      this.cmbThreshold2.ItemVariable = "";
      this.cmbThreshold2.Location = new System.Drawing.Point(440, 28);
      this.cmbThreshold2.Name = "cmbThreshold2";
      this.cmbThreshold2.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbThreshold2.Scope = "GLOBAL";
      this.cmbThreshold2.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_INDEX_AND_TEXT;
      this.cmbThreshold2.Size = new System.Drawing.Size(132, 21);
      this.cmbThreshold2.TabIndex = 7;
      // 
      // lblCThreshold2
      // 
      this.lblCThreshold2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCThreshold2.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCThreshold2.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCThreshold2.Location = new System.Drawing.Point(260, 28);
      this.lblCThreshold2.Name = "lblCThreshold2";
      this.lblCThreshold2.Size = new System.Drawing.Size(176, 20);
      this.lblCThreshold2.Supplement = "";
      this.lblCThreshold2.TabIndex = 167;
      this.lblCThreshold2.Text = "#Output1ErrorState#";
      this.lblCThreshold2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCThreshold2.UseValidity = true;
      this.lblCThreshold2.VariableName = "";
      this.lblCThreshold2.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // cmbThreshold1
      // 
      this.cmbThreshold1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbThreshold1.ItemHeight = 13;
      this.cmbThreshold1.ItemVariable = "";
      this.cmbThreshold1.Location = new System.Drawing.Point(440, 4);
      this.cmbThreshold1.Name = "cmbThreshold1";
      this.cmbThreshold1.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbThreshold1.Scope = "GLOBAL";
      this.cmbThreshold1.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_INDEX_AND_TEXT;
      this.cmbThreshold1.Size = new System.Drawing.Size(132, 21);
      this.cmbThreshold1.TabIndex = 6;
      // 
      // lblCThreshold1
      // 
      this.lblCThreshold1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCThreshold1.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCThreshold1.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCThreshold1.Location = new System.Drawing.Point(260, 4);
      this.lblCThreshold1.Name = "lblCThreshold1";
      this.lblCThreshold1.Size = new System.Drawing.Size(176, 20);
      this.lblCThreshold1.Supplement = "";
      this.lblCThreshold1.TabIndex = 165;
      this.lblCThreshold1.Text = "#Output1ErrorState#";
      this.lblCThreshold1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCThreshold1.UseValidity = true;
      this.lblCThreshold1.VariableName = "";
      this.lblCThreshold1.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // lblCFirstEcho
      // 
      this.lblCFirstEcho.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCFirstEcho.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCFirstEcho.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCFirstEcho.Location = new System.Drawing.Point(260, 72);
      this.lblCFirstEcho.Name = "lblCFirstEcho";
      this.lblCFirstEcho.Size = new System.Drawing.Size(176, 20);
      this.lblCFirstEcho.Supplement = "";
      this.lblCFirstEcho.TabIndex = 123;
      this.lblCFirstEcho.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCFirstEcho.UseValidity = true;
      this.lblCFirstEcho.VariableName = "";
      this.lblCFirstEcho.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // txtFilterSetup
      // 
      this.txtFilterSetup.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.txtFilterSetup.Location = new System.Drawing.Point(160, 76);
      this.txtFilterSetup.MaxLength = 3;
      this.txtFilterSetup.Name = "txtFilterSetup";
      this.txtFilterSetup.Size = new System.Drawing.Size(61, 20);
      this.txtFilterSetup.TabIndex = 5;
      this.txtFilterSetup.Text = "";
      this.txtFilterSetup.VariableName = "";
      // 
      // lblCFilterSetup
      // 
      this.lblCFilterSetup.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCFilterSetup.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCFilterSetup.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCFilterSetup.Location = new System.Drawing.Point(4, 76);
      this.lblCFilterSetup.Name = "lblCFilterSetup";
      this.lblCFilterSetup.Size = new System.Drawing.Size(152, 20);
      this.lblCFilterSetup.Supplement = "";
      this.lblCFilterSetup.TabIndex = 120;
      this.lblCFilterSetup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCFilterSetup.UseValidity = true;
      this.lblCFilterSetup.VariableName = "";
      this.lblCFilterSetup.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // txtFilterAcceptanceWidth
      // 
      this.txtFilterAcceptanceWidth.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.txtFilterAcceptanceWidth.Location = new System.Drawing.Point(160, 52);
      this.txtFilterAcceptanceWidth.MaxLength = 3;
      this.txtFilterAcceptanceWidth.Name = "txtFilterAcceptanceWidth";
      this.txtFilterAcceptanceWidth.Size = new System.Drawing.Size(61, 20);
      this.txtFilterAcceptanceWidth.TabIndex = 4;
      this.txtFilterAcceptanceWidth.Text = "";
      this.txtFilterAcceptanceWidth.VariableName = "";
      // 
      // lblCFilterAcceptanceWidth
      // 
      this.lblCFilterAcceptanceWidth.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCFilterAcceptanceWidth.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCFilterAcceptanceWidth.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCFilterAcceptanceWidth.Location = new System.Drawing.Point(4, 52);
      this.lblCFilterAcceptanceWidth.Name = "lblCFilterAcceptanceWidth";
      this.lblCFilterAcceptanceWidth.Size = new System.Drawing.Size(152, 20);
      this.lblCFilterAcceptanceWidth.Supplement = "";
      this.lblCFilterAcceptanceWidth.TabIndex = 117;
      this.lblCFilterAcceptanceWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCFilterAcceptanceWidth.UseValidity = true;
      this.lblCFilterAcceptanceWidth.VariableName = "";
      this.lblCFilterAcceptanceWidth.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // txtEchoMeasureCount
      // 
      this.txtEchoMeasureCount.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.txtEchoMeasureCount.Location = new System.Drawing.Point(160, 4);
      this.txtEchoMeasureCount.MaxLength = 3;
      this.txtEchoMeasureCount.Name = "txtEchoMeasureCount";
      this.txtEchoMeasureCount.Size = new System.Drawing.Size(61, 20);
      this.txtEchoMeasureCount.TabIndex = 2;
      this.txtEchoMeasureCount.Text = "";
      this.txtEchoMeasureCount.VariableName = "";
      // 
      // txtAmplitudeWeakening
      // 
      this.txtAmplitudeWeakening.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.txtAmplitudeWeakening.Location = new System.Drawing.Point(160, 28);
      this.txtAmplitudeWeakening.MaxLength = 3;
      this.txtAmplitudeWeakening.Name = "txtAmplitudeWeakening";
      this.txtAmplitudeWeakening.Size = new System.Drawing.Size(61, 20);
      this.txtAmplitudeWeakening.TabIndex = 3;
      this.txtAmplitudeWeakening.Text = "";
      this.txtAmplitudeWeakening.VariableName = "";
      // 
      // lblCAmplitudeWeakening
      // 
      this.lblCAmplitudeWeakening.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCAmplitudeWeakening.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCAmplitudeWeakening.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCAmplitudeWeakening.Location = new System.Drawing.Point(4, 28);
      this.lblCAmplitudeWeakening.Name = "lblCAmplitudeWeakening";
      this.lblCAmplitudeWeakening.Size = new System.Drawing.Size(152, 20);
      this.lblCAmplitudeWeakening.Supplement = "";
      this.lblCAmplitudeWeakening.TabIndex = 39;
      this.lblCAmplitudeWeakening.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCAmplitudeWeakening.UseValidity = true;
      this.lblCAmplitudeWeakening.VariableName = "";
      this.lblCAmplitudeWeakening.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // lblCEchoMeasureCount
      // 
      this.lblCEchoMeasureCount.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
      this.lblCEchoMeasureCount.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCEchoMeasureCount.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCEchoMeasureCount.Location = new System.Drawing.Point(4, 4);
      this.lblCEchoMeasureCount.Name = "lblCEchoMeasureCount";
      this.lblCEchoMeasureCount.Size = new System.Drawing.Size(152, 20);
      this.lblCEchoMeasureCount.Supplement = "";
      this.lblCEchoMeasureCount.TabIndex = 38;
      this.lblCEchoMeasureCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCEchoMeasureCount.UseValidity = true;
      this.lblCEchoMeasureCount.VariableName = "";
      this.lblCEchoMeasureCount.WriteValueMode = CWGuiControls.enumWriteValueMode.WriteValueMode_NORMAL;
      // 
      // ctrlDisplayEvaluation
      // 
      this.AutoScroll = true;
      this.Controls.Add(this.panelEvalutionMethod3);
      this.Controls.Add(this.txtNoEchoOffDelay);
      this.Controls.Add(this.txtNoEchoOnDelay);
      this.Controls.Add(this.cmbOutput1ErrorState);
      this.Controls.Add(this.lblCOutput1ErrorState);
      this.Controls.Add(this.cmbOutputAnalogCurrentErrorState);
      this.Controls.Add(this.cmbOutput2ErrorState);
      this.Controls.Add(this.lblCOutput2ErrorState);
      this.Controls.Add(this.cmbNoEchoMode);
      this.Controls.Add(this.lblHeadlineNoEchoBehavior);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.lblCNoEchoOffDelayUnit);
      this.Controls.Add(this.lblCNoEchoOnDelayUnit);
      this.Controls.Add(this.lblCNoEchoOffDelay);
      this.Controls.Add(this.lblCNoEchoOnDelay);
      this.Controls.Add(this.lblCNoEchoMode);
      this.Controls.Add(this.cmbEvaluationMethod);
      this.Controls.Add(this.lblCEvaluationMethod);
      this.Controls.Add(this.lblHeadlineEvaluation);
      this.Controls.Add(this.panelEvalutionMethod2);
      this.Controls.Add(this.panelEvalutionMethod1);
      this.Controls.Add(this.panelEvalutionMethod0);
      this.Controls.Add(this.cmbOutputAnalogVoltageErrorState);
      this.Controls.Add(this.lblCOutputAnalogCurrentErrorState);
      this.Controls.Add(this.lblCOutputAnalogVoltageErrorState);
      this.Name = "ctrlDisplayEvaluation";
      this.Size = new System.Drawing.Size(658, 396);
      this.panelEvalutionMethod1.ResumeLayout(false);
      this.panelEvalutionMethod2.ResumeLayout(false);
      this.panelEvalutionMethod3.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion

    /// <summary>
    /// Reads the current method value through the control's GetValue rather than SelectedIndex,
    /// then converts it to a long for the range check.
    /// </summary>
    private void cmbEvaluationMethod_ValueChanged(object sender, System.EventArgs e)
    {
      // Starts the boxed value as a long zero before it is passed by reference to GetValue.
      object value = 0L;
      this.cmbEvaluationMethod.GetValue(ref value);
      long EvaluationMethod = System.Convert.ToInt64(value);

      // Accepts only values from PM_M through AF, with both ends included. A value in this range
      // that matches none of the three cases below leaves every panel's visibility as it was.
      if(EvaluationMethod <= (int)VARIKONTL.enumEvaluationMethodVal.AF && EvaluationMethod >= (int)VARIKONTL.enumEvaluationMethodVal.PM_M)
      {
        switch(EvaluationMethod)
        {
          case (int)VARIKONTL.enumEvaluationMethodVal.PM_M:
          {
            // Each case sets all four panels. Panels 0 to 2 share one spot and panel 3 overlaps
            // that spot, so leaving any extra panel visible would draw it over or under the chosen
            // one.
            this.panelEvalutionMethod0.Visible = false;
            // PM_M shows the three P_* fields in panel 1.
            this.panelEvalutionMethod1.Visible = true;
            this.panelEvalutionMethod2.Visible = false;
            this.panelEvalutionMethod3.Visible = false;
            break;
          }
          case (int)VARIKONTL.enumEvaluationMethodVal.PM_MM:
          {
            this.panelEvalutionMethod0.Visible = false;
            this.panelEvalutionMethod1.Visible = false;
            // PM_MM shows the M_M and M_N pair in panel 2.
            this.panelEvalutionMethod2.Visible = true;
            this.panelEvalutionMethod3.Visible = false;
            break;
          }
          case (int)VARIKONTL.enumEvaluationMethodVal.AF:
          {
            this.panelEvalutionMethod0.Visible = false;
            this.panelEvalutionMethod1.Visible = false;
            this.panelEvalutionMethod2.Visible = false;
            // AF shows panel 3 with the echo-count, filter, threshold and first-echo settings.
            this.panelEvalutionMethod3.Visible = true;
            break;
          }
        }
      }
      else
      {
        // Undefined method
        this.panelEvalutionMethod0.Visible = true;
        // Panel 1 is hidden explicitly because it shares panel 0's position and would otherwise
        // remain showing.
        this.panelEvalutionMethod1.Visible = false;
        this.panelEvalutionMethod2.Visible = false;
        this.panelEvalutionMethod3.Visible = false;
      }
    }

    /// <summary>
    /// Derives two Handling modes from the selected index, one for the delay boxes and one for the
    /// error-state combos. Index -1 or 0 gives SetZero for both groups. Index 1 gives
    /// AllPresettings for the delays but SetZero for the outputs. Index 2 or higher gives
    /// AllPresettings for both groups.
    /// </summary>
    private void cmbNoEchoMode_ValueChanged(object sender, System.EventArgs e)
    {
      // The delay boxes change at the first threshold, SelectedIndex > 0.
      enumHandling handling = (this.cmbNoEchoMode.SelectedIndex > 0 ? enumHandling.Handling_AllPresettings : enumHandling.Handling_SetZero);
      this.txtNoEchoOffDelay.Handling = handling;
      this.txtNoEchoOnDelay.Handling  = handling;
      // The error-state combos use a stricter test, SelectedIndex > 1. For example, index 1 leaves
      // the outputs on SetZero while the delays already use AllPresettings.
      handling = (this.cmbNoEchoMode.SelectedIndex > 1 ? enumHandling.Handling_AllPresettings : enumHandling.Handling_SetZero);
      this.cmbOutput1ErrorState.Handling  = handling;
      this.cmbOutput2ErrorState.Handling  = handling;
      // Both analog combos receive the same mode as the two digital output combos.
      this.cmbOutputAnalogCurrentErrorState.Handling = handling;
      this.cmbOutputAnalogVoltageErrorState.Handling = handling;
    }
  }
}
