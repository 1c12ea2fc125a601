/*
 * Exercises the business object of one device instance through TestHost, built from a device-type
 * constant and disposed at the end of each using block. Reads go through host.Obj, and writes
 * through host.Write, which returns whether the value was accepted. Tag, parameters, functions,
 * save and load, and documentation go through host.Frame. The tests check which variables and
 * commands each entry creates, how change handlers recompute validity and text variables, and how
 * validation, padding, teach-in and reset shape written values. The registry test writes to the
 * current user's hive and removes the value again in a finally block.
 */
using System;
using System.Linq;
using System.Xml;
using CWBaseDefinitions;
using Microsoft.Win32;
using Xunit;

namespace SELBERODTM.Tests
{
	/// <summary>New instance, parameters and tag, functions, persistence, documentation; the rules of WriteGUIValue.</summary>
	public class BusinessObjectTests
	{
		[Fact]
		public void NewInstanceHoldsWhatItsEntryCallsFor()
		{
			// Four hosts, one per device type, stay open together so the same names can be
			// compared across entries: whether a variable or command exists depends on the entry.
			using (TestHost two = new TestHost(TestHost.TwoSwitch))
			using (TestHost current = new TestHost(TestHost.SwitchCurrent))
			using (TestHost voltage = new TestHost(TestHost.Voltage))
			using (TestHost rain = new TestHost(TestHost.RainBlanking))
			{
				Assert.NotNull(two.Obj("VarOutputFunction2"));
				Assert.Null(two.Obj("VarOutputFunctionAnalog"));
				Assert.True(two.Commands.ContainsKey("Hysteresis22"));
				Assert.Null(two.Obj("VarEchoMeasureCount"));

				Assert.NotNull(current.Obj("VarOutputFunction1"));
				Assert.Null(current.Obj("VarOutputFunction2"));
				Assert.NotNull(current.Obj("VarOutputFunctionAnalog"));
				Assert.True(current.Commands.ContainsKey("FailureOutputAnalogCurrentHardwareMode"));
				Assert.False(current.Commands.ContainsKey("FailureOutputAnalogVoltageHardwareMode"));

				Assert.Null(voltage.Obj("VarOutputFunction1"));
				Assert.True(voltage.Commands.ContainsKey("FailureOutputAnalogVoltageHardwareMode"));
				Assert.False(voltage.Commands.ContainsKey("OutputFunction1"));

				Assert.NotNull(rain.Obj("VarEchoMeasureCount"));
				Assert.True(rain.Commands.ContainsKey("AFC"));
				// ValidEnums lists the allowed evaluation methods, so method 3 is offered to rain
				// blanking (0 and 3) but not to the two-switch entry (0, 1 and 2).
				Assert.Equal(new[] { 0, 3 }, rain.Obj("VarEvaluationMethod").ValidEnums);
				Assert.Equal(new[] { 0, 1, 2 }, two.Obj("VarEvaluationMethod").ValidEnums);

				// Defaults come from the entry's DefValues file.
				Assert.Equal(1166f, two.Obj("VarSwitchDistance11").Float);
				Assert.Equal(TestHost.TwoSwitch, two.Obj("VarDeviceName").String);
				// Documentation follows both the entry and the current values: the second output's
				// menu appears for the two-switch entry but not for switch-current, and the
				// echo-count variable appears for rain blanking once the method is 3.
				string doc = two.Frame.GetDocumentation();
				Assert.Contains("MenuOutput2", doc);
				Assert.DoesNotContain("MenuOutput2", current.Frame.GetDocumentation());
				Assert.DoesNotContain("VarEchoMeasureCount", doc);
				rain.Write("VarEvaluationMethod", 3);
				Assert.Contains("VarEchoMeasureCount", rain.Frame.GetDocumentation());
			}
		}

		[Fact]
		public void ParametersReportNameVendorVersionAndTheTagTheFrameSet()
		{
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			{
				// SetTag writes VarTag and marks it mandatory-changed, and GetParameters("FDT")
				// then carries the same tag in the DtmDevice tag attribute, read through
				// XmlSeeker's x and fdt prefixes.
				Assert.True(host.Frame.SetTag("LT-101"));
				Assert.Equal("LT-101", host.Obj("VarTag").String);
				Assert.Equal(OBJECT_STATUS.OS_MANDATORY_CHANGED, host.Obj("VarTag").Status);
				CWEncodeDecodeType.XmlSeeker seeker = new CWEncodeDecodeType.XmlSeeker(host.Frame.Dtm.GetParameters("FDT"));
				Assert.Equal("LT-101", seeker.SelectSingleNode("//x:FDT/x:DtmDevice/@fdt:tag").Value);
				// Version, name and vendor of the device type are read back from the same
				// parameter document, and the name equals the entry's device-type constant.
				Assert.Equal("1.3.0.0", seeker.SelectSingleNode("//x:FDT/fdt:DtmDeviceType/fdt:VersionInformation/@version").Value);
				Assert.Equal(TestHost.TwoSwitch, seeker.SelectSingleNode("//x:FDT/fdt:DtmDeviceType/@fdt:name").Value);
				Assert.Equal("DORDEVEL+QUADALIO", seeker.SelectSingleNode("//x:FDT/fdt:DtmDeviceType/@fdt:vendor").Value);
			}
		}

		[Fact]
		public void FunctionListShowsExportOfDownloadCommandsOnlyWhileTheRegistryValueIsYes()
		{
			// Per-user key the function list reads for its export switch; the value is deleted
			// first so that a leftover from an earlier run cannot add function 201.
			const string key = @"SOFTWARE\DORDEVEL+QUADALIO\DTMS\GarriLio";
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			{
				Registry.CurrentUser.CreateSubKey(key).DeleteValue("ExportDownloadCmdsFunction", false);
				var functions = host.Frame.GetFunctions();
				// With the value absent the list holds these eight ids in this order (150 comes
				// after 200), and function 190 has an empty ProgId.
				Assert.Equal(new long[] { 100, 120, 130, 140, 190, 200, 150, 300 }, functions.Select(f => f.Id).ToArray());
				Assert.Equal("GarriLio.ConfigurationControl", functions[0].ProgId);
				Assert.Equal("", functions.Single(f => f.Id == 190).ProgId);
				Assert.Equal("GarriLio.AboutControl", functions.Single(f => f.Id == 300).ProgId);
				try
				{
					// Setting "yes" adds function 201 on the next GetFunctions call on the same
					// host, so the registry is read on every call rather than once.
					Registry.CurrentUser.CreateSubKey(key).SetValue("ExportDownloadCmdsFunction", "yes");
					Assert.Contains(201L, host.Frame.GetFunctions().Select(f => f.Id));
				}
				finally
				{
					// Deleting in finally keeps the value from reaching other tests even when an
					// assert fails, and the last check shows that 201 is gone again.
					Registry.CurrentUser.CreateSubKey(key).DeleteValue("ExportDownloadCmdsFunction", false);
				}
				Assert.DoesNotContain(201L, host.Frame.GetFunctions().Select(f => f.Id));
			}
		}

		[Fact]
		public void SavedInstanceLoadsBackWithValuesAndValidity()
		{
			string xml;
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			{
				host.Frame.SetTag("LT-7");
				Assert.True(host.Write("VarSwitchHysteresisUnit11", 1));
				Assert.True(host.Write("VarEvaluationMethod", 2));
				Assert.True(host.Write("VarSwitchDistance12", 2345.5f));
				xml = host.Frame.Save();
			}
			// Loading two-switch data into a host created as Voltage switches DtmDeviceName to the
			// saved type, so the saved data, not the loading host, decides the entry.
			using (TestHost loaded = new TestHost(TestHost.Voltage))
			{
				Assert.True(loaded.Frame.Load(xml));
				Assert.Equal(TestHost.TwoSwitch, loaded.Frame.Dtm.DtmDeviceName);
				Assert.Equal("LT-7", loaded.Obj("VarTag").String);
				Assert.Equal(2345.5f, loaded.Obj("VarSwitchDistance12").Float);
				// Validity comes back matching the saved selectors: hysteresis unit 1 leaves the
				// absolute hysteresis invalid and the percent one valid, and method 2 leaves _M_M
				// valid and _P_W invalid.
				Assert.False(loaded.Obj("VarSwitchHysteresis11").Validity);
				Assert.True(loaded.Obj("VarSwitchHysteresisPercent11").Validity);
				Assert.True(loaded.Obj("VarEvaluationMethod_M_M").Validity);
				Assert.False(loaded.Obj("VarEvaluationMethod_P_W").Validity);
			}
		}

		[Fact]
		public void DocumentationOfParametersListsLabelValueAndUnitAndOtherIdsFail()
		{
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			{
				XmlDocument doc = new XmlDocument();
				// LoadXml throws unless the documentation is well-formed XML; its text holds the
				// default 1166, the unit mm and the label that the business object gives the
				// variable.
				doc.LoadXml(host.Frame.GetDocumentation());
				string text = doc.OuterXml;
				Assert.Contains("1166", text);
				Assert.Contains("mm", text);
				Assert.Contains(host.Bo.GetLabel("VarSwitchDistance11"), text);
				// The DTM's GetDocumentation returns null for function id 120.
				Assert.Null(host.Frame.Dtm.GetDocumentation(120));
			}
		}

		[Fact]
		public void UserCodesArePaddedToTheirWidth()
		{
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			{
				// User codes are zero-padded on the left: code 1 to eight digits ("12" becomes
				// "00000012") and code 2 to four, where an empty string becomes all zeros.
				Assert.True(host.Write("VarUserCode1", "12"));
				Assert.Equal("00000012", host.Obj("VarUserCode1").String);
				Assert.True(host.Write("VarUserCode2", ""));
				Assert.Equal("0000", host.Obj("VarUserCode2").String);
			}
		}

		[Fact]
		public void TeachInTakesTheMeasuredDistanceOnlyAboveZero()
		{
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			{
				// The teach-in button copies VarDistanceFloat into the determine variable with the
				// same index only when the distance is above zero: 0 leaves 0, 812.5 is taken, and
				// index 21 stays 0 because only button 11 was written.
				host.Obj("VarDistanceFloat").Value = 0f;
				host.Write("ButtonSwitchDistanceDetermine11", 1);
				Assert.Equal(0f, host.Obj("VarSwitchDistanceDetermine11").Float);
				host.Obj("VarDistanceFloat").Value = 812.5f;
				host.Write("ButtonSwitchDistanceDetermine11", 1);
				Assert.Equal(812.5f, host.Obj("VarSwitchDistanceDetermine11").Float);
				Assert.Equal(0f, host.Obj("VarSwitchDistanceDetermine21").Float);
			}
		}

		[Fact]
		public void ResetToDefaultsRestoresTheEntrysDefaults()
		{
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			{
				// Reset brings back the default 1166 but keeps the tag written before it.
				host.Write("VarSwitchDistance11", 900f);
				host.Write("VarTag", "KEEP");
				Assert.True(host.Write("VarResetDtmToDefaults", 1));
				Assert.Equal(1166f, host.Obj("VarSwitchDistance11").Float);
				Assert.Equal("KEEP", host.Obj("VarTag").String);
			}
		}

		[Fact]
		public void ChangeHandlersSetValidityAndTexts()
		{
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			using (TestHost rain = new TestHost(TestHost.RainBlanking))
			using (TestHost voltage = new TestHost(TestHost.Voltage))
			using (TestHost current = new TestHost(TestHost.SwitchCurrent))
			{
				// The hysteresis unit selects which hysteresis variable is valid: unit 1
				// invalidates the absolute one, and unit 0 validates it and invalidates the
				// percent one.
				host.Write("VarSwitchHysteresisUnit22", 1);
				Assert.False(host.Obj("VarSwitchHysteresis22").Validity);
				host.Write("VarSwitchHysteresisUnit22", 0);
				Assert.True(host.Obj("VarSwitchHysteresis22").Validity);
				Assert.False(host.Obj("VarSwitchHysteresisPercent22").Validity);

				// Method 1 validates the _P_C variant and invalidates _M_N; for rain blanking,
				// method 3 validates VarFirstEcho and method 0 invalidates it again.
				host.Write("VarEvaluationMethod", 1);
				Assert.True(host.Obj("VarEvaluationMethod_P_C").Validity);
				Assert.False(host.Obj("VarEvaluationMethod_M_N").Validity);
				rain.Write("VarEvaluationMethod", 3);
				Assert.True(rain.Obj("VarFirstEcho").Validity);
				rain.Write("VarEvaluationMethod", 0);
				Assert.False(rain.Obj("VarFirstEcho").Validity);

				// Assigning Value directly, not through Write, still runs the change handlers:
				// VarDistance is the float with two decimals in the current culture, and 0 gives
				// an empty text.
				host.Obj("VarDistanceFloat").Value = 1234.5f;
				Assert.Equal(1234.5f.ToString("0.00"), host.Obj("VarDistance").String);
				host.Obj("VarDistanceFloat").Value = 0f;
				Assert.Equal("", host.Obj("VarDistance").String);

				// The analog output text ends in V for the voltage entry and in mA for
				// switch-current, so the unit follows the entry.
				voltage.Obj("VarAnalogOut").Value = 4.5f;
				Assert.Equal(4.5f.ToString("0.00") + " V", voltage.Obj("VarAnalogOutText").String);
				current.Obj("VarAnalogOut").Value = 12f;
				Assert.Equal(12f.ToString("0.00") + " mA", current.Obj("VarAnalogOutText").String);

				// The display temperature uses the plain float text, without the two fixed
				// decimals used for distance.
				host.Obj("VarTemperature").Value = 21.5f;
				Assert.Equal(21.5f.ToString(), host.Obj("VarDisplayTemperature").String);
			}
		}

		[Fact]
		public void ValidationRefusesOutOfRangeAndUnknownValuesWithTheirText()
		{
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			{
				// VarValidateVariable takes "name=value", and Write returns whether the value
				// passes: 500 passes, 99999 fails and leaves a failure text containing 3500, and a
				// non-number fails.
				Assert.True(host.Write("VarValidateVariable", "VarSwitchDistance11=500"));
				Assert.False(host.Write("VarValidateVariable", "VarSwitchDistance11=99999"));
				Assert.Contains("3500", host.Obj("VarLastValidationFail").String);
				Assert.False(host.Write("VarValidateVariable", "VarSwitchDistance11=abc"));
			}
		}
	}
}
