/*
 * Covers the communication path of a device instance: the adapter check in SetCommunication,
 * Connect with its device-id check and device-information read, upload, download, the cyclic
 * display read and a device request. TestHost.Connected yields a host that is already connected;
 * the other tests call SetCommunication and Connect themselves. These calls finish asynchronously,
 * so the tests wait on the frame log or on a variable, and fixed sleeps give a cyclic read time in
 * which it would have changed a value.
 */
using System;
using System.Windows.Forms;
using CWBaseDefinitions;
using Xunit;

namespace SELBERODTM.Tests
{
	/// <summary>Channel check, connect, upload, download, cyclic read, device requests.</summary>
	public class CommunicationTests
	{
		[Fact]
		public void CommunicationIsRefusedForAnAdapterOlderThanOnePointTwo()
		{
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			{
				// An adapter version of 1.1 is refused and the not-compatible message is logged as
				// an error, while 1.2 is accepted.
				host.Frame.Parent.Version = "1.1";
				Assert.False(host.Frame.SetCommunication());
				Assert.True(host.LogHas("Error: " + host.Bo.GetLangStringMsg("MsgUCPROG1NotCompatible")));
				host.Frame.Parent.Version = "1.2";
				Assert.True(host.Frame.SetCommunication());
			}
		}

		[Fact]
		public void ConnectChecksTheDeviceIdThenReadsTheDeviceInformation()
		{
			using (TestHost host = TestHost.Connected(TestHost.SwitchCurrent))
			{
				Assert.Equal(FDT_STATE.CS_CONNECTED, host.Frame.Dtm.State);
				// Connect fills serial, part number and firmware name, version and date, while the
				// analog range arrives later, hence the wait: switch-current reads 4 to 20 and
				// voltage 0 to 20.
				Assert.Equal("12345678", host.Obj("VarDeviceSerial").String);
				Assert.Equal("1000001", host.Obj("VarDevicePartNumber").String);
				Assert.Equal("VKL", host.Obj("VarFirmware").String);
				Assert.Equal("1.0.0", host.Obj("VarFirmwareVersion").String);
				Assert.Equal("2026-01-01", host.Obj("VarFirmwareDate").String);
				Assert.True(TestHost.WaitFor(() => host.Obj("VarAnalogHigh").Int == 20));
				Assert.Equal(4, host.Obj("VarAnalogLow").Int);
			}
			using (TestHost host = TestHost.Connected(TestHost.Voltage))
			{
				Assert.True(TestHost.WaitFor(() => host.Obj("VarAnalogHigh").Int == 20));
				Assert.Equal(0, host.Obj("VarAnalogLow").Int);
			}
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			{
				// A device id that does not fit the entry makes Connect fail and log the
				// not-compatible message, and the serial keeps "-/-".
				host.Frame.Sensor.DeviceId = "VKL-U";
				host.Frame.SetCommunication();
				host.Frame.Connect();
				Assert.True(host.WaitLog("Connect finished: False"));
				Assert.NotEqual(FDT_STATE.CS_CONNECTED, host.Frame.Dtm.State);
				Assert.True(host.LogHas(host.Bo.GetLangStringMsg("MsgDeviceNotCompatible")));
				Assert.Equal("-/-", host.Obj("VarDeviceSerial").String);
			}
		}

		[Fact]
		public void UploadReadsEveryCommandAndDerivesNoEchoAndFailureOutputModes()
		{
			using (TestHost host = TestHost.Connected(TestHost.TwoSwitch))
			{
				// With FOD "2;0;0", ELD "0;5" and equal FODH and FODS, upload gives no-echo mode 1
				// with off-delay 5, failure-output mode 1 and no FOD read error.
				host.Frame.Sensor["SD11"] = "777";
				host.Frame.Sensor["FOD"] = "2;0;0";
				host.Frame.Sensor["ELD"] = "0;5";
				host.Frame.Sensor["FODH"] = "0;3;4";
				host.Frame.Sensor["FODS"] = "0;3;4";
				Assert.True(host.Frame.Upload());
				Assert.True(host.WaitLog("Upload finished: True"));
				Assert.Equal(777f, host.Obj("VarSwitchDistance11").Float);
				Assert.Equal(1, host.Obj("VarNoEchoMode").Int);
				Assert.Equal(5, host.Obj("VarNoEchoOffDelay").Int);
				Assert.Equal(1, host.Obj("VarFailureOutputMode").Int);
				Assert.False(host.LogHas(host.Bo.GetLangStringMsg("MsgReadFODError")));

				// With FODS no longer equal to FODH and FOD "0;6;8", upload gives no-echo mode 2
				// with delays 6 and 8 taken from FOD.
				host.Frame.Sensor["FODS"] = "2;3;4";
				host.Frame.Sensor["FOM2S"] = "O";
				host.Frame.Sensor["FOD"] = "0;6;8";
				host.Frame.Upload();
				// Counting exact success lines waits for this second upload, since the first one
				// already left such a line.
				Assert.True(TestHost.WaitFor(() => host.Frame.Log.FindAll(l => l == "Upload finished: True").Count == 2));
				Assert.Equal(2, host.Obj("VarNoEchoMode").Int);
				Assert.Equal(6, host.Obj("VarNoEchoOnDelay").Int);
				Assert.Equal(8, host.Obj("VarNoEchoOffDelay").Int);
				// The read-error message is matched by its text before any placeholder, and two
				// log lines carry it.
				Assert.Equal(2, host.Frame.Log.FindAll(l => l.Contains(host.Bo.GetLangStringMsg("MsgReadFODError").Split('%')[0].Split('{')[0])).Count);
			}
		}

		[Fact]
		public void DownloadWritesTheInstanceIntoTheSensor()
		{
			using (TestHost host = TestHost.Connected(TestHost.TwoSwitch))
			{
				// The downloaded values appear in the sensor tokens: distance as integer text,
				// beam width 2 as W, and no-echo mode 2 with on-delay 7 in FOD and ELD.
				host.Write("VarSwitchDistance11", 1500f);
				host.Write("VarBeamWidth", 2);
				host.Write("VarNoEchoMode", 2);
				host.Write("VarNoEchoOnDelay", 7);
				Assert.True(host.Frame.Download());
				Assert.True(host.WaitLog("Download finished: True"));
				Assert.Equal("1500", host.Frame.Sensor["SD11"]);
				Assert.Equal("W", host.Frame.Sensor["BW"]);
				Assert.StartsWith("0;7", host.Frame.Sensor["FOD"]);
				Assert.Equal("7;0", host.Frame.Sensor["ELD"]);
			}
		}

		[Fact]
		public void DisplayIsReadWhileConnectedAndAScreenIsOpen()
		{
			using (TestHost host = TestHost.Connected(TestHost.SwitchCurrent))
			{
				host.Frame.Sensor.Distance = 1234.5;
				host.Frame.Sensor.AnalogOut = 8.25;
				host.Frame.Sensor.Switch1 = true;
				// Connected but with no screen open, no cyclic read runs, so after 600 ms the
				// distance is still 0.
				System.Threading.Thread.Sleep(600);
				Assert.Equal(0f, host.Obj("VarDistanceFloat").Float);

				// Opening function 120 starts the cyclic read; once the analog text changes from
				// "-/-", one cycle has filled distance, analog text in mA, switch, echo and
				// temperature.
				Form form = host.Frame.OpenFunction(120);
				Assert.True(TestHost.WaitFor(() => host.Obj("VarAnalogOutText").String != "-/-"));
				Assert.Equal(1234.5f.ToString("0.00"), host.Obj("VarDistance").String);
				Assert.Equal(8.25f.ToString("0.00") + " mA", host.Obj("VarAnalogOutText").String);
				Assert.Equal(1, host.Obj("VarSwitch1").Int);
				Assert.Equal(1, host.Obj("VarEchoReceived").Int);
				Assert.Equal(20f, host.Obj("VarTemperature").Float);

				// Closing the form and pumping messages stops the read, so the later distance of
				// 600 is not taken.
				form.Close();
				Application.DoEvents();
				System.Threading.Thread.Sleep(400);
				host.Frame.Sensor.Distance = 600;
				System.Threading.Thread.Sleep(600);
				Assert.Equal(1234.5f, host.Obj("VarDistanceFloat").Float);

				// Reopening resumes the read, and Disconnect stops it even while the form is open,
				// so 900 never arrives.
				form = host.Frame.OpenFunction(120);
				Assert.True(TestHost.WaitFor(() => host.Obj("VarDistanceFloat").Float == 600f));
				host.Frame.Disconnect();
				Assert.True(host.WaitLog("Disconnect finished: True"));
				host.Frame.Sensor.Distance = 900;
				System.Threading.Thread.Sleep(600);
				Assert.Equal(600f, host.Obj("VarDistanceFloat").Float);
			}
		}

		[Fact]
		public void LocatorIndicationIsSentToTheSensor()
		{
			using (TestHost host = TestHost.Connected(TestHost.TwoSwitch))
			{
				// Writing VarLocatorIndication sends LI to the sensor asynchronously, hence the
				// wait for the token to change from "-".
				host.Frame.Sensor["LI"] = "-";
				Assert.True(host.Write("VarLocatorIndication", 1));
				Assert.True(TestHost.WaitFor(() => host.Frame.Sensor["LI"] == "0"));
			}
		}
	}
}
