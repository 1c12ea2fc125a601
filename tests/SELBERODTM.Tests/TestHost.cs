using System;
using System.Collections;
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

		public void Dispose() { Frame.Dispose(); }
	}
}
