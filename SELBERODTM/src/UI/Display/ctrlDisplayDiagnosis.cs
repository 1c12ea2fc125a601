/*
 * Builds a diagnosis panel whose controls each show a named device variable: firmware text, status
 * and error LEDs, and two state labels. The constructor first lets InitializeComponent create and
 * place the controls. It then binds each control by writing a VAR name into its VariableName.
 * Every caption label and its value control get the same VAR name.
 */
using SELBERO.DTM.UI.Controls;
using SELBERO.DTM.VARIKONTL;

namespace SELBERO.DTM.UI.Display
{
	public partial class ctrlDisplayDiagnosis : ctrlBaseDisplayControl
	{
		public ctrlDisplayDiagnosis() : base(VAR.MenuDiagnosis.ToString(), false)
		{
			// Must run before the bindings below. It creates the controls and sets each
			// VariableName to an empty string, which would overwrite any earlier assignment.
			InitializeComponent();

			lblMenuDiagnosis.VariableName = VAR.MenuDiagnosis.ToString();

			lblCFirmware.VariableName = VAR.VarFirmware.ToString();
			txtFirmware.VariableName = VAR.VarFirmware.ToString();
			lblCFirmwareVersion.VariableName = VAR.VarFirmwareVersion.ToString();
			txtFirmwareVersion.VariableName = VAR.VarFirmwareVersion.ToString();
			lblCFirmwareDate.VariableName = VAR.VarFirmwareDate.ToString();
			txtFirmwareDate.VariableName = VAR.VarFirmwareDate.ToString();

			lblMenuStatus.VariableName = VAR.LabelDiagnosisState.ToString();

			lblCEchoReceived.VariableName = VAR.VarEchoReceived.ToString();
			ctrlLEDEchoReceived.VariableName = VAR.VarEchoReceived.ToString();
			// The designer leaves FixColor at eLEDColorNone. The state LEDs get green here, and
			// the error LEDs further down get red.
			ctrlLEDEchoReceived.FixColor = enumLEDColor.eLEDColorGreen;

			lblCResultValid.VariableName = VAR.VarResultValid.ToString();
			ctrlLEDResultValid.VariableName = VAR.VarResultValid.ToString();
			ctrlLEDResultValid.FixColor = enumLEDColor.eLEDColorGreen;

			lblCSwitchState1.VariableName = VAR.VarSwitch1.ToString();
			ctrlLEDSwitchState1.VariableName = VAR.VarSwitch1.ToString();
			ctrlLEDSwitchState1.FixColor = enumLEDColor.eLEDColorGreen;

			lblCSwitchState2.VariableName = VAR.VarSwitch2.ToString();
			ctrlLEDSwitchState2.VariableName = VAR.VarSwitch2.ToString();
			ctrlLEDSwitchState2.FixColor = enumLEDColor.eLEDColorGreen;

			lblCLocalControlState.VariableName = VAR.VarLocalControlState.ToString();
			lblLocalControlState.VariableName = VAR.VarLocalControlState.ToString();
			// Replaces the designer's note label type with the value type. The caption label
			// lblCLocalControlState keeps the note type.
			lblLocalControlState.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeValue;

			lblCTeachInputState.VariableName = VAR.VarTeachInputState.ToString();
			lblTeachInputState.VariableName = VAR.VarTeachInputState.ToString();
			lblTeachInputState.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeValue;

			lblMenuErrors.VariableName = VAR.LabelDiagnosisErrors.ToString();

			lblCNoEchoError.VariableName = VAR.VarNoEchoError.ToString();
			ctrlLEDNoEchoError.VariableName = VAR.VarNoEchoError.ToString();
			ctrlLEDNoEchoError.FixColor = enumLEDColor.eLEDColorRed;

			lblCSignalError.VariableName = VAR.VarSignalError.ToString();
			ctrlLEDSignalError.VariableName = VAR.VarSignalError.ToString();
			ctrlLEDSignalError.FixColor = enumLEDColor.eLEDColorRed;

			lblCHardwareError.VariableName = VAR.VarHardwareError.ToString();
			ctrlLEDHardwareError.VariableName = VAR.VarHardwareError.ToString();
			ctrlLEDHardwareError.FixColor = enumLEDColor.eLEDColorRed;
		}
	}
}
