/*
 * Drives the instance's dialog-backed functions end to end. Each test sets up a TestHost.OnDialog
 * handler before the call that opens a modal window, because that call returns only after the
 * window closes, and the handler's timer fires inside the window's modal loop. Factory reset and
 * ambient temperature run on a connected instance, whose sensor values are read back through
 * host.Frame.Sensor. The export and help tests need no connection: save dialogs are answered or
 * cancelled through TestHost.SaveAs, and help is observed through a script placed first on PATH.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SELBERODTM.Tests
{
	/// <summary>What goes through a dialog: factory reset, ambient temperature, help, export, export of download commands.</summary>
	public class DialogTests
	{
		private static string TempFile()
		{
			// A new GUID per call gives each export its own file name: dtm, then 32 hex digits,
			// then .txt.
			return Path.Combine(Path.GetTempPath(), "dtm" + Guid.NewGuid().ToString("N") + ".txt");
		}

		[Fact]
		public void FactoryResetRestoresTheSensorAndUploadsOnlyWhenAsked()
		{
			using (TestHost host = TestHost.Connected(TestHost.TwoSwitch))
			{
				// The sensor is set away from its default so that a reset to 500 can be seen.
				host.Frame.Sensor["SD11"] = "999";
				TestHost.OnDialog(TestHost.Named("frmFactorySettings"), f =>
				{
					((CheckBox)f.Controls.Find("chkLoadSensorData", true)[0]).Checked = false;
					TestHost.Click(f, "btYes");
				});
				Assert.True(host.Write("ButtonFactorySettings", 1));
				Assert.True(TestHost.WaitFor(() => host.Frame.Sensor["SD11"] == "500"));
				Assert.False(TestHost.WaitFor(() => host.Obj("VarSwitchDistance11").Float != 1166f, 1000));

				host.Frame.Sensor["SD11"] = "999";
				TestHost.OnDialog(TestHost.Named("frmFactorySettings"), f => TestHost.Click(f, "btYes"));
				Assert.True(host.Write("ButtonFactorySettings", 1));
				// With the checkbox left as the dialog shows it, the reset also loads the sensor
				// values back, so the variable follows to 500.
				Assert.True(TestHost.WaitFor(() => host.Obj("VarSwitchDistance11").Float == 500f));

				host.Frame.Sensor["SD11"] = "999";
				TestHost.OnDialog(TestHost.Named("frmFactorySettings"), f => TestHost.Click(f, "btNo"));
				host.Write("ButtonFactorySettings", 1);
				// Answering No must leave the sensor at 999 for the full second.
				Assert.False(TestHost.WaitFor(() => host.Frame.Sensor["SD11"] != "999", 1000));
			}
		}

		[Fact]
		public void AmbientTemperatureOutsideItsRangeIsRefusedAndAValidOneIsWritten()
		{
			using (TestHost host = TestHost.Connected(TestHost.TwoSwitch))
			{
				bool refused = false;
				TestHost.OnDialog(TestHost.Named("frmSetAmbientTemperature"), f =>
				{
					f.Controls.Find("txtAmbientTemperature", true)[0].Text = "99";
					// This handler is set up before OK is clicked, so its timer finds the refusal
					// window that OK opens. It matches any visible form other than the dialog
					// itself, closes it, and then waits for the temperature dialog to be shown
					// again.
					TestHost.OnDialog(m => m != f, m =>
					{
						refused = true;
						m.Close();
						TestHost.OnDialog(TestHost.Named("frmSetAmbientTemperature"), g =>
						{
							// The value is formatted with the current culture, as a user would
							// type it; where the decimal separator is a comma, this gives 30,5.
							g.Controls.Find("txtAmbientTemperature", true)[0].Text = (30.5f).ToString();
							TestHost.Click(g, "btOK");
						});
					});
					TestHost.Click(f, "btOK");
				});
				Assert.True(host.Write("ButtonSetAmbientTemperature", 1));
				Assert.True(refused);
				// Write returns only after the second dialog closes, so the variable already holds
				// 30.5; the sensor's copy is waited for.
				Assert.Equal(30.5f, host.Obj("VarTemperature").Float);
				Assert.True(TestHost.WaitFor(() => host.Frame.Sensor["TE"] == "30.5"));
			}
		}

		[Fact]
		public void ExportOfDownloadCommandsWritesOneLinePerUploadCommand()
		{
			using (TestHost host = new TestHost(TestHost.RainBlanking))
			{
				string file = TempFile();
				host.Write("VarSwitchDistance11", 1500f);
				TestHost.SaveAs(file);
				Assert.True(host.Frame.InvokeFunction(201));
				string[] lines = File.ReadAllLines(file);
				// The file holds the device and time lines, then one line per upload command, so
				// it has that list's size plus two lines; the list is read by reflection because
				// it is not public.
				Assert.Equal("#DEVICE#=" + TestHost.RainBlanking, lines[0]);
				Assert.StartsWith("#TIME#=" + DateTime.Now.ToString("yyyy/MM/dd"), lines[1]);
				Assert.Contains("SwitchDistance11=1500", lines);
				Assert.Contains(lines, l => l.StartsWith("AFC"));
				Assert.Equal(((System.Collections.ArrayList)typeof(SELBERO.DTM.VARIKONTL.DtmBo).GetProperty("UploadCmdList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(host.Bo)).Count + 2, lines.Length);

				// Cancelling the save makes the function return false and log a result ending in
				// False.
				TestHost.SaveAs(null);
				Assert.False(host.Frame.InvokeFunction(201));
				Assert.True(host.LogHas("): False"));

				// A file that can't be written fails the export.
				TestHost.SaveAs(Path.Combine(TempFile(), "missing.txt"));
				Assert.False(host.Frame.InvokeFunction(201));
			}
		}

		[Fact]
		public void ExportWritesLabelValueAndUnitOfTheInstanceOrNothingWhenCancelled()
		{
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			{
				string file = TempFile();
				TestHost.SaveAs(file);
				Assert.True(host.Frame.InvokeFunction(200));
				string text = File.ReadAllText(file);
				// The export holds label, value and unit; 1166 and mm are the switch distance the
				// new instance starts with and its unit.
				Assert.Contains(host.Bo.GetLabel("VarSwitchDistance11"), text);
				Assert.Contains("1166", text);
				Assert.Contains("mm", text);

				TestHost.SaveAs(null);
				Assert.False(host.Frame.InvokeFunction(200));
			}
		}

		[Fact]
		public void HelpOpensTheFileOfTheLanguageElseTheDefaultOne()
		{
			// A private directory placed first on PATH holds an executable xdg-open script, so the
			// path the help function opens is appended to opened.txt instead of being launched.
			string bin = Path.Combine(Path.GetTempPath(), "opener" + Guid.NewGuid().ToString("N"));
			string opened = Path.Combine(bin, "opened.txt");
			Directory.CreateDirectory(bin);
			File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
			System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
			try
			{
				using (TestHost host = new TestHost(TestHost.TwoSwitch))
				{
					Assert.True(host.Frame.InvokeFunction(190));
					Assert.True(TestHost.WaitFor(() => File.Exists(opened)));
					// The first call must open Help_409.htm under VKL2S; after switching to
					// German, the plain Help.htm is expected as the second line.
					Assert.EndsWith("VKL2S/Help_409.htm", File.ReadAllLines(opened).Last());
					Assert.True(host.LogHas("): True"));

					host.Frame.Dtm.SetLanguage((int)CWBaseDefinitions.LANGUAGE_ID.CEDD_E_GERMAN);
					Assert.True(host.Frame.InvokeFunction(190));
					Assert.True(TestHost.WaitFor(() => File.ReadAllLines(opened).Length == 2));
					Assert.EndsWith("VKL2S/Help.htm", File.ReadAllLines(opened).Last());
				}
			}
			finally
			{
				// PATH is restored even when an assertion fails, because later tests in the same
				// process see the same environment.
				Environment.SetEnvironmentVariable("PATH", path);
			}
		}
	}
}
