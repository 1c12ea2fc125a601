// Stand-in for the DTM framework: SDKTYPELIBLib enumerations of the SDK type library (access types and observer kinds).
namespace SDKTYPELIBLib
{
	/// <summary>Access a control or observer asks for.</summary>
	public enum enumSDKAccessType
	{
		SDKREADONLYACCESS = 0,
		SDK_READWRITE = 1
	}

	/// <summary>What an observer reports: the variable's value (on change and once at start) or its validity.</summary>
	public enum enumSDKStdAttributeObserver
	{
		enumSDKStdAttributeObserverValue = 0,
		READRESULT = 1
	}
}
