/*
 * Opens the instance's screens by function id through the frame and checks them through their
 * controls, which are looked up by name. The parameter-page tests use unconnected instances and
 * check results through the instance's variables. The measurement, diagnosis, about and trend
 * tests need a connected instance whose sensor values the test sets first. Modal file dialogs are
 * answered by TestHost handlers set up before the click that opens them. After a variable write,
 * Application.DoEvents lets the screen react before its controls are inspected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CWGuiControls.GenericControl;
using SELBERO.DTM.UI.Display;
using Xunit;

namespace SELBERODTM.Tests
{
	/// <summary>The screens opened from the function list by their ProgIds.</summary>
	public class ScreenTests
	{
		private static T Find<T>(Control root, string name) where T : Control
		{
			// Searches all descendants and returns the first match; First throws when no control
			// has the name, so a renamed control fails the test at once.
			return (T)root.Controls.Find(name, true).First();
		}

		/// <summary>True while the LED shows a colour at its centre (an unlit one is grey).</summary>
		private static bool Lit(Control root, string name)
		{
			Control led = Find<Control>(root, name);
			using (Bitmap bitmap = new Bitmap(led.Width, led.Height))
			{
				led.DrawToBitmap(bitmap, new Rectangle(Point.Empty, led.Size));
				Color center = bitmap.GetPixel(led.Width / 2, led.Height / 2);
				// Only the centre pixel is sampled, and equal channels mean grey: (128,128,128)
				// gives false, while (0,200,0) gives true.
				return center.R != center.G || center.G != center.B;
			}
		}

		private static List<string> TreeTexts(Form form)
		{
			List<string> texts = new List<string>();
			// Walks the menu tree depth-first with a stack, so the list holds every node's text in
			// no fixed order; callers only test membership.
			Stack<TreeNode> nodes = new Stack<TreeNode>(Find<TreeView>(form, "tvMenu").Nodes.Cast<TreeNode>());
			while (nodes.Count > 0)
			{
				TreeNode node = nodes.Pop();
				texts.Add(node.Text);
				foreach (TreeNode child in node.Nodes) nodes.Push(child);
			}
			return texts;
		}

		private static Form Open(TestHost host, int functionId)
		{
			Form form = host.Frame.OpenFunction(functionId);
			// Lets the new form process its pending messages before the test looks at it.
			Application.DoEvents();
			return form;
		}

		[Fact]
		public void ParameterTreeHoldsThePagesOfTheDevice()
		{
			using (TestHost two = new TestHost(TestHost.TwoSwitch))
			using (TestHost current = new TestHost(TestHost.SwitchCurrent))
			{
				List<string> twoTree = TreeTexts(Open(two, 100));
				List<string> currentTree = TreeTexts(Open(current, 100));
				// The two-switch device has a second output page and local controls but no analog
				// page; the switch-current device has the analog page and only the first output.
				Assert.Contains(two.Bo.GetLabel("MenuOutput2"), twoTree);
				Assert.Contains(two.Bo.GetLabel("MenuLocalControls"), twoTree);
				Assert.DoesNotContain(two.Bo.GetLabel("MenuOutputAnalog"), twoTree);
				Assert.Contains(current.Bo.GetLabel("MenuOutputAnalog"), currentTree);
				Assert.Contains(current.Bo.GetLabel("MenuOutput1"), currentTree);
				Assert.DoesNotContain(current.Bo.GetLabel("MenuOutput2"), currentTree);
			}
		}

		[Fact]
		public void EditsAreCheckedHeldUntilApplyAndDefaultResets()
		{
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			{
				Form form = Open(host, 100);
				ctrlDisplayOutput output1 = Find<ctrlDisplayOutput>(form, "ctrlDisplayOutput1");
				BaseTextBox text = Find<BaseTextBox>(output1, "txtSwitchPoint1");

				text.Text = "1500";
				// Confirming holds the edit in the screen, so the variable keeps 1166 until Apply
				// writes it.
				text.ConfirmValue();
				Assert.Equal(1166f, host.Obj("VarSwitchDistance11").Float);
				Find<Button>(form, "btApply").PerformClick();
				Assert.Equal(1500f, host.Obj("VarSwitchDistance11").Float);

				text.Text = "99999";
				text.ConfirmValue();
				Find<Button>(form, "btApply").PerformClick();
				Assert.Equal(1500f, host.Obj("VarSwitchDistance11").Float);
				// An out-of-range entry is refused at Apply: the variable keeps 1500, the log
				// holds 3500, and the text box returns to 1500.
				Assert.True(host.LogHas("3500"));
				Assert.Equal("1500", text.Text);

				// Default writes the default straight to the variable, with no Apply.
				Find<Button>(form, "btDefault").PerformClick();
				Assert.Equal(1166f, host.Obj("VarSwitchDistance11").Float);
			}
		}

		[Fact]
		public void ChoicesSwitchTheFields()
		{
			using (TestHost host = new TestHost(TestHost.TwoSwitch))
			{
				Form form = Open(host, 100);
				// Shows the output page so that the Visible checks below reflect the hysteresis
				// unit just written.
				form.Controls.OfType<CWGuiControls.Container.CWFDTGuiControlContainer>().First().ShowDisplay("MenuOutput1");
				ctrlDisplayOutput output1 = Find<ctrlDisplayOutput>(form, "ctrlDisplayOutput1");
				host.Write("VarSwitchHysteresisUnit11", 1);
				Application.DoEvents();
				Assert.False(Find<BaseTextBox>(output1, "txtHysteresis1").Visible);
				Assert.True(Find<BaseTextBox>(output1, "txtHysteresisPercent1").Visible);

				host.Obj("VarDistanceFloat").Value = 812.5f;
				// btSwitchPoint1 copies the current distance into the switch point field; it
				// reaches the variable only on Apply.
				Find<BaseButton>(output1, "btSwitchPoint1").PerformClick();
				Application.DoEvents();
				Assert.Equal(812.5f.ToString(), Find<BaseTextBox>(output1, "txtSwitchPoint1").Text);
				Find<Button>(form, "btApply").PerformClick();
				Assert.Equal(812.5f, host.Obj("VarSwitchDistance11").Float);

				form.Controls.OfType<CWGuiControls.Container.CWFDTGuiControlContainer>().First().ShowDisplay("MenuEvaluation");
				host.Write("VarEvaluationMethod", 2);
				Application.DoEvents();
				ctrlDisplayEvaluation evaluation = Find<ctrlDisplayEvaluation>(form, "ctrlDisplayEvaluation");
				Assert.True(Find<Panel>(evaluation, "panelEvalutionMethod2").Visible);
				Assert.False(Find<Panel>(evaluation, "panelEvalutionMethod1").Visible);
			}
			using (TestHost current = new TestHost(TestHost.SwitchCurrent))
			{
				Form form = Open(current, 100);
				ctrlDisplayEvaluation evaluation = Find<ctrlDisplayEvaluation>(form, "ctrlDisplayEvaluation");
				List<string> changed = new List<string>();
				// Records each variable name the evaluation page reports as changed; picking the
				// second error-state entry must report the echo-mode variable.
				evaluation.OnChanged += (sender, name, value) => changed.Add(name);
				Find<ComboBox>(evaluation, "cmbOutputAnalogCurrentErrorState").SelectedIndex = 1;
				Assert.Contains("VarFailureOutputAnalogCurrentEchoMode", changed);

				// The no-echo switch point going off and back on lets "NE" be entered again.
				foreach (int flag in new[] { 1, 0, 1 })
				{
					current.Obj("VarNoEchoSwitchPoint").Value = flag;
					// DoEvents after each write lets the page handle every change before the next
					// one.
					Application.DoEvents();
				}
				BaseTextBox text = Find<BaseTextBox>(Find<ctrlDisplayOutputAnalog>(form, "ctrlDisplayOutputAnalog"), "txtSwitchPoint1");
				text.Text = "NE";
				text.ConfirmValue();
				Find<Button>(form, "btApply").PerformClick();
				// The entry NE is stored as 0 in the analog switch distance.
				Assert.Equal(0f, current.Obj("VarSwitchDistance1Analog").Float);
			}
		}

		[Fact]
		public void MeasurementDiagnosisAndAboutShowTheSensorsValues()
		{
			using (TestHost host = TestHost.Connected(TestHost.SwitchCurrent))
			{
				host.Frame.Sensor.Distance = 1234.5;
				host.Frame.Sensor.Switch1 = true;
				host.Frame.Sensor.HardwareError = true;
				Form measurement = Open(host, 120);
				// The value is polled until the label shows it with two decimals in the current
				// culture, such as 1234.50.
				Assert.True(TestHost.WaitFor(() => Find<BaseLabel>(measurement, "lblDistance").Text == 1234.5f.ToString("0.00")));
				// With Switch1 on, its LED must show colour; below, the hardware-error LED lights
				// while the signal-error LED stays grey.
				Assert.True(Lit(measurement, "ctrlLEDSwitch1"));

				Form diagnosis = Open(host, 140);
				Assert.Equal("VKL", Find<Control>(diagnosis, "txtFirmware").Text);
				Assert.True(TestHost.WaitFor(() => Lit(diagnosis, "ctrlLEDHardwareError")));
				Assert.False(Lit(diagnosis, "ctrlLEDSignalError"));

				Form about = Open(host, 300);
				// The about screen names the device the instance was created for.
				Assert.Equal(TestHost.SwitchCurrent, Find<BaseLabel>(about, "lblDevice").Text);
				Assert.Equal("1.3.0.0", Find<BaseLabel>(about, "lblVersion").Text);

				// One switch output: the trend's legend shows no second one.
				Form trend = Open(host, 130);
				Assert.True(Find<BaseLabel>(trend, "lblTrendSS1").Visible);
				Assert.False(Find<BaseLabel>(trend, "lblTrendSS2").Visible);
			}
		}

		[Fact]
		public void TrendRecordsSavesAndLoadsTheSamples()
		{
			using (TestHost host = TestHost.Connected(TestHost.TwoSwitch))
			{
				host.Frame.Sensor.Distance = 700;
				Form form = Open(host, 130);
				ctrlDisplayTrend trend = Find<ctrlDisplayTrend>(form, "ctrlDisplayTrend");
				Label count = Find<Label>(trend, "lblTrendData");
				// Waits until the trend has recorded at least three samples at a distance of 700.
				Assert.True(TestHost.WaitFor(() => int.Parse(count.Text) >= 3));

				string file = Path.Combine(Path.GetTempPath(), "trend" + Guid.NewGuid().ToString("N") + ".csv");
				string again = file + ".again.csv";
				TestHost.SaveAs(file);
				// The save dialog is answered by the handler set just before; the test then
				// disconnects and waits for the log line before reading the file.
				Find<BaseButton>(trend, "btTrendSave").PerformClick();
				host.Frame.Disconnect();
				Assert.True(host.WaitLog("Disconnect finished: True"));
				string[] saved = File.ReadAllLines(file);
				// The second column of the last row holds the recorded distance, 700.
				Assert.Equal("700", saved.Last().Split(',')[1]);

				// This handler is set up before the load click, since the Open dialog is modal
				// too; the path goes into the second combo box, as in SaveAs.
				TestHost.OnDialog(f => f.Text == "Open", f =>
				{
					f.Controls.OfType<ComboBox>().ElementAt(1).Text = file;
					f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
				});
				Find<BaseButton>(trend, "btTrendLoad").PerformClick();
				// After loading, the sample count is one less than the file's line count, and the
				// follow-mode button is back at the default control colour.
				Assert.Equal((saved.Length - 1).ToString(), count.Text);
				Assert.Equal(SystemColors.Control, Find<BaseButton>(trend, "btTrendFollowMode").BackColor);
				TestHost.SaveAs(again);
				Find<BaseButton>(trend, "btTrendSave").PerformClick();
				// Saving the loaded samples again must reproduce the first file line for line.
				Assert.Equal(saved, File.ReadAllLines(again));
			}
		}
	}
}
