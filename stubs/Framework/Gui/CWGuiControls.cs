// Stand-in for the DTM framework: CWGuiControls – shared delegates, enumerations and interfaces of the GUI controls.
using CWGenericSDKModule;
using CWGuiControls.Container;

namespace CWGuiControls
{
	/// <summary>Raised by a control after the user changed its variable's value.</summary>
	public delegate void DelegateOnChanged(object sender, string variableName, object value);

	/// <summary>How the label of a control is used (kept for the designers).</summary>
	public enum enumSDKLabelUsage
	{
		Usage_NORMALLABEL = 0,
		SDKLUNOLABEL = 1
	}

	/// <summary>Write mode; a container with wvmWithConfirmation keeps the edits until ApplyValues.</summary>
	public enum enumWriteValueMode
	{
		WriteValueMode_NORMAL = 0,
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

	/// <summary>The container as shower of its displays (pages); handed to the variable managers.</summary>
	public interface IBaseDisplayManager
	{
	}

	/// <summary>A display (page) that the display manager can show by name.</summary>
	public interface IBaseDisplay
	{
		string DisplayName { get; }
	}

	/// <summary>The container as writer of its controls' values; handed to the variable managers.</summary>
	public interface IBaseVariableWriter
	{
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
