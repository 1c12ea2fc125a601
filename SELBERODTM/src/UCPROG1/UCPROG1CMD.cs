using System;
using System.Runtime.InteropServices;

namespace SELBERO.DTM.UCPROG1
{
	/// <summary>
	/// The sensor's command code on the wire, given to each member of UCPROG1CMD.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field), ComVisible(false)]
	public class UCPROG1CodeAttribute : Attribute
	{
		private string m_Code;

		public UCPROG1CodeAttribute(string code)
		{
			m_Code = code;
		}

		public string Code
		{
			get { return m_Code; }
		}
	}

	/// <summary>
	/// The sensor commands, one per command the business object registers. The member name is the
	/// command's hashkey and its name in the exported command file; the attribute gives the code
	/// sent to the sensor. Commands known only by their text (the AF commands) are CMD_UNKNOWN and
	/// carry that text as their code.
	/// </summary>
	[ComVisible(false)]
	public enum UCPROG1CMD
	{
		CMD_UNKNOWN,
		[UCPROG1Code("FR")] FactoryReset,
		[UCPROG1Code("PN")] DevicePartnumber,
		[UCPROG1Code("SN")] DeviceSerial,
		[UCPROG1Code("FW")] DeviceFirmware,
		[UCPROG1Code("FV")] DeviceFirmwareVersion,
		[UCPROG1Code("FD")] DeviceFirmwareDate,
		[UCPROG1Code("LI")] LocatorIndication,
		[UCPROG1Code("AL")] AnalogLow,
		[UCPROG1Code("AH")] AnalogHigh,
		[UCPROG1Code("TG")] DeviceTag,
		[UCPROG1Code("UC1")] UserCode1,
		[UCPROG1Code("UC2")] UserCode2,
		[UCPROG1Code("BW")] BeamWidth,
		[UCPROG1Code("CB")] ConstantBurstTime,
		[UCPROG1Code("CT")] SensorCycleTime,
		[UCPROG1Code("BR")] BlindRange,
		[UCPROG1Code("MM")] MeasurementMode,
		[UCPROG1Code("TE")] Temperature,
		[UCPROG1Code("TC")] FixTemperature,
		[UCPROG1Code("EM")] EvaluationMethod,
		[UCPROG1Code("FOD")] FailureOutputDelayMode,
		[UCPROG1Code("ELD")] EchoLossDelay,
		[UCPROG1Code("OF1")] OutputFunction1,
		[UCPROG1Code("ST1")] SwitchType1,
		[UCPROG1Code("SD11")] SwitchDistance11,
		[UCPROG1Code("SD21")] SwitchDistance21,
		[UCPROG1Code("HY11")] Hysteresis11,
		[UCPROG1Code("HY21")] Hysteresis21,
		[UCPROG1Code("BO1")] BarrierOffset1,
		[UCPROG1Code("SOD1")] SwitchOnOffDelay1,
		[UCPROG1Code("OF2")] OutputFunction2,
		[UCPROG1Code("ST2")] SwitchType2,
		[UCPROG1Code("SD12")] SwitchDistance12,
		[UCPROG1Code("SD22")] SwitchDistance22,
		[UCPROG1Code("HY12")] Hysteresis12,
		[UCPROG1Code("HY22")] Hysteresis22,
		[UCPROG1Code("BO2")] BarrierOffset2,
		[UCPROG1Code("SOD2")] SwitchOnOffDelay2,
		[UCPROG1Code("OFA")] OutputFunctionAnalog,
		[UCPROG1Code("SD1A")] SwitchDistance1Analog,
		[UCPROG1Code("SD2A")] SwitchDistance2Analog,
		[UCPROG1Code("SY")] Synchronisation,
		[UCPROG1Code("SYN")] SynchronisationAmountOfDevices,
		[UCPROG1Code("KY")] Keys,
		[UCPROG1Code("TI")] TeachRangeTI,
		[UCPROG1Code("FODH")] FailureOutputHardwareMode,
		[UCPROG1Code("FODS")] FailureOutputSignalMode,
		[UCPROG1Code("FOM1H")] FailureOutput1HardwareMode,
		[UCPROG1Code("FOM1S")] FailureOutput1SignalMode,
		[UCPROG1Code("FOM1E")] FailureOutput1EchoMode,
		[UCPROG1Code("FOM2H")] FailureOutput2HardwareMode,
		[UCPROG1Code("FOM2S")] FailureOutput2SignalMode,
		[UCPROG1Code("FOM2E")] FailureOutput2EchoMode,
		[UCPROG1Code("FOMCH")] FailureOutputAnalogCurrentHardwareMode,
		[UCPROG1Code("FOMCS")] FailureOutputAnalogCurrentSignalMode,
		[UCPROG1Code("FOMCE")] FailureOutputAnalogCurrentEchoMode,
		[UCPROG1Code("FOMVH")] FailureOutputAnalogVoltageHardwareMode,
		[UCPROG1Code("FOMVS")] FailureOutputAnalogVoltageSignalMode,
		[UCPROG1Code("FOMVE")] FailureOutputAnalogVoltageEchoMode,
		[UCPROG1Code("RD")] RDDISP,
	}
}
