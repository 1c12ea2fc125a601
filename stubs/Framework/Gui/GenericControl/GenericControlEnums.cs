// Stand-in for the DTM framework: CWGuiControls.GenericControl enumerations (label types, enumeration display, handling).
namespace CWGuiControls.GenericControl
{
	/// <summary>What a BaseLabel shows: the variable's label text, its value or its unit.</summary>
	public enum EnumBaseLabelType
	{
		eLabelTypeNote = 0,
		eLabelTypeValue = 1,
		eLabelTypeUnit = 2
	}

	/// <summary>How a BaseComboBox lists the enumeration: the texts, or "value: text".</summary>
	public enum enumSDKShowEnumItems
	{
		ShowEnums_TEXT = 0,
		ShowEnums_INDEX_AND_TEXT = 1
	}

	/// <summary>Handling of an input control: AllPresettings = editable; SetZero = not applicable (disabled).</summary>
	public enum enumHandling
	{
		Handling_AllPresettings = 0,
		Handling_SetZero = 1
	}
}
