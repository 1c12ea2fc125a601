/*
 * Drives upload and download against host.Frame.Sensor, whose indexer holds the raw answer text
 * for each command token, and checks how tokens map to and from variables. Upload and Download
 * start a transfer that ends asynchronously, so both helpers wait for the matching line in the
 * frame log. The last test covers a refused connection, a garbled answer and a missing answer,
 * each of which must be reported in the log.
 */
using System;
using Xunit;

namespace SELBERODTM.Tests
{
	/// <summary>The UC-PROG1 commands: each kind's request and answer, through upload and download with the sensor stand-in.</summary>
	public class CommandTests
	{
		private static void Upload(TestHost host)
		{
			// Counting earlier finish lines first lets the wait tell this upload's line from those
			// of previous uploads, whatever their result.
			int before = host.Frame.Log.FindAll(l => l.StartsWith("Upload finished")).Count;
			Assert.True(host.Frame.Upload());
			Assert.True(TestHost.WaitFor(() => host.Frame.Log.FindAll(l => l.StartsWith("Upload finished")).Count > before));
		}

		private static void Download(TestHost host)
		{
			Assert.True(host.Frame.Download());
			// Unlike Upload, this helper requires a successful finish.
			Assert.True(host.WaitLog("Download finished: True"));
		}

		[Fact]
		public void AnswersAreParsedPerCommandKind()
		{
			using (TestHost host = TestHost.Connected(TestHost.RainBlanking))
			{
				var sensor = host.Frame.Sensor;
				// Single letters map to enum indexes (BW "M" gives 1), and ';' separates the
				// fields of one command, as BR gives blind range 250 and range reduction 3000.
				sensor["BW"] = "M";
				sensor["UC1"] = "00000345";
				sensor["BR"] = "250;3000";
				sensor["FODH"] = "0;3;4";
				sensor["FODS"] = "0;3;4";
				// A trailing % selects percent hysteresis: HY11 "5%" sets unit 1 and percent 5,
				// while HY21 "35" sets unit 0 and absolute 35.
				sensor["HY11"] = "5%";
				sensor["HY21"] = "35";
				// The first EM field sets VarEvaluationMethod, the second _P_W and the last _M_N.
				sensor["EM"] = "3;11;12;13;4;6";
				// SD11 "NE" is read as distance 0.
				sensor["SD11"] = "NE";
				sensor["SD21"] = "1234.5";
				sensor["TC"] = "1;30";
				sensor["AFES"] = "H";
				sensor["AFC"] = "7";
				Upload(host);
				Assert.Equal(1, host.Obj("VarBeamWidth").Int);
				Assert.Equal("00000345", host.Obj("VarUserCode1").String);
				Assert.Equal(250, host.Obj("VarBlindRange").Int);
				Assert.Equal(3000, host.Obj("VarRangeReduction").Int);
				Assert.Equal(3, host.Obj("VarFailureOutputHardwareOnDelay").Int);
				Assert.Equal(4, host.Obj("VarFailureOutputHardwareOffDelay").Int);
				Assert.Equal(1, host.Obj("VarSwitchHysteresisUnit11").Int);
				Assert.Equal(5f, host.Obj("VarSwitchHysteresisPercent11").Float);
				Assert.Equal(0, host.Obj("VarSwitchHysteresisUnit21").Int);
				Assert.Equal(35f, host.Obj("VarSwitchHysteresis21").Float);
				Assert.Equal(3, host.Obj("VarEvaluationMethod").Int);
				Assert.Equal(11, host.Obj("VarEvaluationMethod_P_W").Int);
				Assert.Equal(6, host.Obj("VarEvaluationMethod_M_N").Int);
				Assert.Equal(0f, host.Obj("VarSwitchDistance11").Float);
				Assert.Equal(1234.5f, host.Obj("VarSwitchDistance21").Float);
				Assert.Equal(1, host.Obj("VarTemperatureCompensation").Int);
				Assert.Equal(30f, host.Obj("VarWorkingTemperature").Float);
				Assert.Equal(2, host.Obj("VarAmplitudeThreshold1").Int);
				Assert.Equal(7, host.Obj("VarEchoMeasureCount").Int);
			}
		}

		[Fact]
		public void RequestsCarryTheTokensAndFormatsOfEachCommandKind()
		{
			using (TestHost host = TestHost.Connected(TestHost.TwoSwitch))
			{
				var sensor = host.Frame.Sensor;
				// Distinct values let each request format be read back: user code 2 padded to four
				// digits, percent hysteresis with %, zero distance sent as NE, method and variant
				// leading EM, and letters for synchronisation and echo mode.
				host.Write("VarUserCode2", "7");
				host.Write("VarBlindRange", 300);
				host.Write("VarSwitchHysteresisUnit12", 1);
				host.Write("VarSwitchHysteresisPercent12", 12f);
				host.Write("VarEvaluationMethod", 1);
				host.Write("VarEvaluationMethod_P_W", 20);
				host.Write("VarSwitchDistance12", 0f);
				host.Write("VarSynchronisation", 5);
				host.Write("VarFailureOutput1EchoMode", 2);
				host.Write("VarFailureOutputMode", 1);
				Download(host);
				Assert.Equal("0007", sensor["UC2"]);
				Assert.StartsWith("300;", sensor["BR"]);
				Assert.Equal("12%", sensor["HY12"]);
				Assert.StartsWith("1;20;", sensor["EM"]);
				Assert.Equal("NE", sensor["SD12"]);
				Assert.Equal("S", sensor["SY"]);
				Assert.Equal("C", sensor["FOM1E"]);
				Assert.StartsWith("0;", sensor["FODH"]);
				// Both failure-output delay commands are sent with the same text.
				Assert.Equal(sensor["FODH"], sensor["FODS"]);
				Assert.Equal("20", sensor["TE"]);
			}
		}

		[Fact]
		public void NoEchoAndFailureOutputSettingsSurviveDownloadAndUpload()
		{
			using (TestHost host = TestHost.Connected(TestHost.TwoSwitch))
			{
				// Each round downloads one mode, overwrites the variables with values the upload
				// must replace, and uploads again; the on-delay is checked only for modes 1 and 2.
				foreach (int mode in new[] { 0, 1, 2 })
				{
					host.Write("VarNoEchoMode", mode);
					host.Write("VarNoEchoOnDelay", 4 + mode);
					host.Write("VarNoEchoOffDelay", 9);
					host.Write("VarFailureOutputMode", mode % 2);
					Download(host);
					host.Write("VarNoEchoMode", 5);
					host.Write("VarFailureOutputMode", 7);
					Upload(host);
					Assert.Equal(mode, host.Obj("VarNoEchoMode").Int);
					Assert.Equal(mode % 2, host.Obj("VarFailureOutputMode").Int);
					if (mode != 0) Assert.Equal(4 + mode, host.Obj("VarNoEchoOnDelay").Int);
				}
			}
		}

		[Fact]
		public void RefusedConnectionTimeoutAndMalformedAnswersAreReported()
		{
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			{
				// SetCommunication comes before Connect; with a refuse reason set, Connect
				// finishes false and logs both the connect-error message and the reason text.
				host.Frame.SetCommunication();
				host.Frame.Channel.RefuseReason = "adapter busy";
				host.Frame.Connect();
				Assert.True(host.WaitLog("Connect finished: False"));
				Assert.True(host.LogHas(host.Bo.GetLangStringMsg("MsgConnectError")));
				Assert.True(host.LogHas("adapter busy"));

				host.Frame.Channel.RefuseReason = null;
				host.Frame.Connect();
				Assert.True(host.WaitLog("Connect finished: True"));
				Assert.True(host.WaitDeviceInformation());

				// A garbled answer fails the upload and keeps the distance at its default 1166
				// instead of the sensor's 800.
				host.Frame.Sensor.Garbage = true;
				host.Frame.Sensor["SD11"] = "800";
				Upload(host);
				Assert.True(host.LogHas("Upload finished: False"));
				Assert.True(host.LogHas(host.Bo.GetLangStringMsg("MsgUploadError")));
				Assert.Equal(1166f, host.Obj("VarSwitchDistance11").Float);

				host.Frame.Sensor.Garbage = false;
				// With no answer the download still starts and returns true, but its failed finish
				// is logged late, so the wait here is raised to 15000.
				host.Frame.Sensor.NoAnswer = true;
				Assert.True(host.Frame.Download());
				Assert.True(host.WaitLog("Download finished: False", 15000));
				Assert.True(host.LogHas(host.Bo.GetLangStringMsg("MsgDownloadError")));
			}
		}
	}
}
