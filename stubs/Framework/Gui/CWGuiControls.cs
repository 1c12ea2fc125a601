// Stand-in for the DTM framework: CWGuiControls – shared delegates, enumerations and interfaces of the GUI controls.
using CWGenericBase;
using CWGenericSDKModule;
using CWGuiControls.Container;

namespace CWGuiControls
{
	/// <summary>Raised by a control after the user changed its variable's value.</summary>
	public delegate void DelegateOnChanged(object sender, string variableName, object value);

	/// <summary>How the label of a control is used (kept for the designers).</summary>
	public enum enumSDKLabelUsage
	{
		slUsageDefault = 0,
		Usage_NORMALLABEL = slUsageDefault,
		eLabelUsageS = slUsageDefault,
		enumSDKLabelUsageForApplication = slUsageDefault,
		SDKLUNOLABEL = 1
	}

	/// <summary>Write mode; a container with wvmWithConfirmation keeps the edits until ApplyValues.</summary>
	public enum enumWriteValueMode
	{
		WriteValueMode_NORMAL = 0,
		eWriteValueModeSTM = WriteValueMode_NORMAL,
		Asynch = 1,
		enumSDKWriteValueOnTextChange = 2,
		NoValue = 3,
		wvmWithConfirmation = 4
	}

	/// <summary>Controls that want the container's managers once it knows its DTM.</summary>
	public interface IBaseVariableManager
	{
		void InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter);
	}

	/// <summary>Shows one display (page) of a container by its name.</summary>
	public interface IBaseDisplayManager
	{
		void ShowDisplay(string displayName);
	}

	/// <summary>A display (page) that the display manager can show by name.</summary>
	public interface IBaseDisplay
	{
		string DisplayName { get; }
	}

	/// <summary>Where controls write their values (directly into the BO or into the container's pending edits).</summary>
	public interface IBaseVariableWriter
	{
		bool WriteValue(CWGenericDataType variable, object value);
		/// <summary>The pending value of the variable, else its value.</summary>
		object GetValue(CWGenericDataType variable);
	}

	/// <summary>A control the container binds to the DTM when it is initialised.</summary>
	public interface IBaseGuiControl
	{
		void Bind(CWFDTGuiControlContainer container);
		void Unbind();
		/// <summary>Shows the variable's current (or pending) value again.</summary>
		void RefreshValue();
	}
}
