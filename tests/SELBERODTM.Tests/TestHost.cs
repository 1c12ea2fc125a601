using System;
using System.Collections;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CWBaseDefinitions;
using CWGenericBase;
using Frame;
using SELBERO.DTM.VARIKONTL;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SELBERODTM.Tests
{
	/// <summary>The frame stand-in with a new instance of one catalogue entry, and short ways to its variables.</summary>
	public sealed class TestHost : IDisposable
	{
		public const string TwoSwitch = "Varikont-L 2 Switch";
		public const string SwitchCurrent = "Varikont-L Switch Current";
		public const string Voltage = "Varikont-L Voltage";
		public const string RainBlanking = "Varikont-L Rain Blanking";

		public readonly FrameHost Frame = new FrameHost();

		public TestHost(string device)
		{
			if (!Frame.NewInstance(device)) throw new InvalidOperationException("no instance of " + device);
		}

		/// <summary>A new instance, handed the channel and connected.</summary>
		public static TestHost Connected(string device)
		{
			TestHost host = new TestHost(device);
			Xunit.Assert.True(host.Frame.SetCommunication());
			Xunit.Assert.True(host.Frame.Connect());
			Xunit.Assert.True(host.WaitLog("Connect finished: True"));
			Xunit.Assert.True(host.WaitDeviceInformation());
			return host;
		}

		/// <summary>Waits until the device information that the connect reads has come in (the part number comes last, before the analog range).</summary>
		public bool WaitDeviceInformation()
		{
			return WaitFor(() => Obj("VarDevicePartNumber").String == Frame.Sensor["PN"]);
		}

		public DtmBo Bo { get { return (DtmBo)Frame.Dtm.BOModule; } }

		public CWGenericDataType Obj(string name) { return Bo.GetObjectByName(name); }

		public bool Write(string name, object value) { return Bo.WriteGUIValue(DATASET.DS_MAIN, Obj(name).Id, value); }

		public Hashtable Commands { get { return (Hashtable)typeof(DtmBo).GetProperty("CmdList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Bo); } }

		public bool LogHas(string text)
		{
			lock (Frame.Log) return Frame.Log.Exists(l => l.Contains(text));
		}

		/// <summary>Waits for the log line, letting the UI thread run meanwhile.</summary>
		public bool WaitLog(string text, int ms = 5000)
		{
			return WaitFor(() => LogHas(text), ms);
		}

		public static bool WaitFor(Func<bool> condition, int ms = 5000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (!condition())
			{
				if (DateTime.Now > end) return false;
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return true;
		}

		/// <summary>Acts on the first shown window that matches, from inside the modal loop that shows it.</summary>
		public static void OnDialog(Func<Form, bool> match, Action<Form> act)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.Visible && match(form))
					{
						timer.Stop();
						timer.Dispose();
						act(form);
						return;
					}
				}
			};
			timer.Start();
		}

		public static Func<Form, bool> Named(string typeName)
		{
			return form => form.GetType().Name == typeName;
		}

		public static void Click(Form form, string button)
		{
			((Button)form.Controls.Find(button, true)[0]).PerformClick();
		}

		/// <summary>Answers the next save dialog with the path, or cancels it when the path is null.</summary>
		public static void SaveAs(string path)
		{
			OnDialog(form => form.Text == "Save As", form =>
			{
				if (path != null) form.Controls.OfType<ComboBox>().ElementAt(1).Text = path;
				form.Controls.OfType<Button>().First(b => b.Text == (path != null ? "Save" : "Cancel")).PerformClick();
			});
		}

		public void Dispose() { Frame.Dispose(); }
	}
}
