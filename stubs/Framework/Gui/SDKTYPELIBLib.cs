// Stand-in for the DTM framework: SDKTYPELIBLib enumerations of the SDK type library (access types and observer kinds).
namespace SDKTYPELIBLib
{
	/// <summary>Access a control or observer asks for. Several names per value as the callers use them.</summary>
	public enum enumSDKAccessType
	{
		READ = 0,
		SDKREADONLYACCESS = READ,
		accSDKOperator0 = READ,
		SDK_READWRITE = 1,
		eUserUser = SDK_READWRITE,
		enumSDKActualValueWriteWriteValue = SDK_READWRITE
	}

	/// <summary>What an observer reports: the variable's value (on change and once at start) or its validity.</summary>
	public enum enumSDKStdAttributeObserver
	{
		SYNCHRONIZED = 0,
		enumSDKStdAttributeObserverValue = SYNCHRONIZED,
		enumSDKStdOnUpdate = SYNCHRONIZED,
		READRESULT = 1
	}
}
