// Stand-in for the FDT frame application: the frame's work without its window (register the DTM, create it
// by ProgId, create instances, hand it the UC-PROG1 channel and parent DTM, open function controls by ProgId).
using System;
using System.Collections.Generic;
using System.Security;
using System.Windows.Forms;
using CWBaseDefinitions;
using CWGenericBase;

namespace Frame
{
	public class FrameHost : IDisposable
	{
		public const string DtmProgId = "GarriLio.DtmMain";
		public const string DtmSystemTag = "DTM1";
		public const string ParentSystemTag = "UCPROG1";

		private readonly List<Form> m_Windows = new List<Form>();
		private bool m_HasInstance;

		public CWBaseDTM Dtm { get; private set; }
		public Sensor Sensor { get; private set; }
		public ParentDtm Parent { get; private set; }
		public Channel Channel { get; private set; }
		public readonly List<string> Log = new List<string>();
		/// <summary>Raised for each log line, possibly on the communication worker's thread.</summary>
		public event Action<string> LogAdded;
		/// <summary>Raised when the DTM changes its state (old, new), possibly on a worker thread.</summary>
		public event Action<FDT_STATE, FDT_STATE> StateChanged;

		/// <summary>Registers the DTM assembly and creates the DTM by its ProgId, with the adapter and sensor stand-ins.</summary>
		public FrameHost()
		{
			Register();
			Sensor = new Sensor();
			Parent = new ParentDtm();
			Channel = new Channel(Sensor);
			CreateDtm();
		}

		public static void Register()
		{
			Registration.Register(typeof(SELBERO.DTM.VARIKONTL.DtmMain).Assembly);
		}

		public static void Unregister()
		{
			Registration.Unregister(typeof(SELBERO.DTM.VARIKONTL.DtmMain).Assembly);
		}

		/// <summary>The device types the DTM offers (GetInformation).</summary>
		public List<DeviceTypeInfo> DeviceTypes
		{
			get
			{
				Dtm.GetInformation();
				return Dtm.Information.DeviceTypes;
			}
		}

		/// <summary>A new instance of the device type; the sensor then answers with that type's device ID.</summary>
		public bool NewInstance(string deviceType)
		{
			FreshDtm();
			bool result = Dtm.InitNew(deviceType);
			AddLog("New instance '" + deviceType + "': " + result);
			if (result) SensorFollowsInstance();
			return result;
		}

		public bool Load(string xml)
		{
			FreshDtm();
			bool result = Dtm.Load(xml);
			AddLog("Load: " + result);
			if (result) SensorFollowsInstance();
			return result;
		}

		public string Save()
		{
			return Dtm.Save();
		}

		public bool SetTag(string tag)
		{
			string xml = "<FDT xmlns=\"x-schema:FDTSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><DtmDevice fdt:tag=\""
				+ SecurityElement.Escape(tag) + "\"/></FDT>";
			bool result = Dtm.SetParameters("FDT", xml);
			AddLog("Set tag '" + tag + "': " + result);
			return result;
		}

		/// <summary>Places the DTM below the UC-PROG1 parent (with Parent.Version) and hands it the channel.</summary>
		public bool SetCommunication()
		{
			Dtm.SetSystemTag(DtmSystemTag);
			Dtm.Topology.SetParent(ParentSystemTag, Parent);
			bool result = Dtm.SetCommunication(Channel);
			AddLog("Set communication (UC-PROG1 " + Parent.Version + "): " + result);
			return result;
		}

		public bool Connect() { return Logged("Connect", Dtm.Connect()); }
		public bool Disconnect() { return Logged("Disconnect", Dtm.Disconnect()); }
		public bool Upload() { return Logged("Upload", Dtm.Upload()); }
		public bool Download() { return Logged("Download", Dtm.Download()); }

		/// <summary>The functions of a USER_DEMAND query, groups left out.</summary>
		public List<FunctionInfo> GetFunctions()
		{
			Dtm.GetFunctions("USER_DEMAND");
			return Dtm.Functions.AllFunctions();
		}

		public FunctionInfo FindFunction(int functionId)
		{
			return GetFunctions().Find(f => f.Id == functionId);
		}

		/// <summary>Creates the function's control by its ProgId and initialises it with the DTM.</summary>
		public Control CreateControl(int functionId)
		{
			FunctionInfo function = FindFunction(functionId);
			Control ctrl = (Control)Registration.CreateByProgId(function.ProgId);
			((CWGuiControls.Container.CWFDTGuiControlContainer)ctrl).InitializeGui(Dtm, functionId);
			return ctrl;
		}

		/// <summary>Opens the function's control in a shown window (disposed on close), or invokes the function
		/// when it names no control; then null is returned.</summary>
		public Form OpenFunction(int functionId)
		{
			FunctionInfo function = FindFunction(functionId);
			if (function == null) return null;
			if (function.ProgId == "")
			{
				InvokeFunction(functionId);
				return null;
			}
			Control ctrl = CreateControl(functionId);
			Form form = new Form();
			form.Text = function.Name;
			form.ClientSize = new System.Drawing.Size(Math.Max(ctrl.Width, 300), Math.Max(ctrl.Height, 200));
			ctrl.Dock = DockStyle.Fill;
			form.Controls.Add(ctrl);
			form.FormClosed += (s, e) => { m_Windows.Remove(form); ctrl.Dispose(); form.Dispose(); };
			m_Windows.Add(form);
			form.Show();
			return form;
		}

		/// <summary>InvokeFunctionRequest with a new invoke id; the result arrives in the log.</summary>
		public bool InvokeFunction(int functionId)
		{
			string invokeId = Guid.NewGuid().ToString();
			bool result = Dtm.InvokeFunctionRequest(invokeId, functionId);
			AddLog("Invoke " + functionId + " (" + invokeId + "): " + result);
			return result;
		}

		public string GetDocumentation()
		{
			return Dtm.GetDocumentation(100);
		}

		public void CloseWindows()
		{
			foreach (Form form in m_Windows.ToArray()) form.Close();
		}

		public void Dispose()
		{
			CloseWindows();
			Dtm.Release();
		}

		public void AddLog(string text)
		{
			lock (Log) Log.Add(text);
			Action<string> handler = LogAdded;
			if (handler != null) handler(text);
		}

		private bool Logged(string action, bool result)
		{
			AddLog(action + ": " + result);
			return result;
		}

		private void CreateDtm()
		{
			Dtm = (CWBaseDTM)Registration.CreateByProgId(DtmProgId);
			Dtm.Events.ErrorMessage += text => AddLog("Error: " + text);
			Dtm.Events.ProgressMessage += text => AddLog("Progress: " + text);
			Dtm.Events.InvokedFunctionFinished += (id, ok) => AddLog("Function finished (" + id + "): " + ok);
			Dtm.Events.CommunicationFinished += (operation, ok) => AddLog(operation + " finished: " + ok);
			Dtm.Delegates.DelegateStateChanged += (oldState, newState) =>
			{
				AddLog("State: " + newState);
				Action<FDT_STATE, FDT_STATE> handler = StateChanged;
				if (handler != null) handler(oldState, newState);
			};
			m_HasInstance = false;
		}

		/// <summary>One DTM object holds one instance: a second New/Load gets a new object.</summary>
		private void FreshDtm()
		{
			if (m_HasInstance)
			{
				CloseWindows();
				Dtm.Release();
				CreateDtm();
			}
			m_HasInstance = true;
		}

		private void SensorFollowsInstance()
		{
			Sensor.DeviceId = ((SELBERO.DTM.VARIKONTL.DtmBo)Dtm.BOModule).DeviceDesription.DeviceId;
		}
	}
}
