// Stand-in for the DTM framework: the DTM base class that turns the frame's calls into the Handle… and Calculate…
// overrides, and holds the state machine, persistence, topology, events, components and registration.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using System.Xml;
using CWBaseDefinitions;
using CWComponentsBase;
using CWDeviceCTypes;
using Microsoft.Win32;

namespace CWGenericBase
{
	public interface IComponent { }

	public interface ICompModuleProvider2
	{
		bool StartModule(string name, Type type, string param, long flags);
	}

	public delegate void DelegateStateChangedHandler(FDT_STATE oldState, FDT_STATE newState);
	public delegate void ActiveXChangeHandler(bool bOpened, int functionId, string instanceId, int nInstances);

	public partial class DtmDelegates
	{
		public event DelegateStateChangedHandler DelegateStateChanged;

		internal void Raise(FDT_STATE oldState, FDT_STATE newState)
		{
			DelegateStateChangedHandler handler = DelegateStateChanged;
			if (handler != null) handler(oldState, newState);
		}
	}

	/// <summary>Counts the open GUI controls and tells the subscribers when one opens or closes.</summary>
	public partial class ActiveXManager
	{
		private readonly List<ActiveXChangeHandler> m_Handlers = new List<ActiveXChangeHandler>();
		private int m_Open;

		public void AddDelegate(ActiveXChangeHandler handler) { lock (m_Handlers) m_Handlers.Add(handler); }
		public void RemoveDelegate(ActiveXChangeHandler handler) { lock (m_Handlers) m_Handlers.Remove(handler); }

		public void NotifyChange(bool opened, int functionId, string instanceId)
		{
			ActiveXChangeHandler[] handlers;
			int open;
			lock (m_Handlers)
			{
				m_Open = Math.Max(0, m_Open + (opened ? 1 : -1));
				open = m_Open;
				handlers = m_Handlers.ToArray();
			}
			foreach (ActiveXChangeHandler h in handlers) h(opened, functionId, instanceId, open);
		}
	}

	public partial class DtmEvents
	{
		public event Action<string> ErrorMessage;
		public event Action<string, bool> InvokedFunctionFinished;
		public event Action<string> ProgressMessage;

		public void OnErrorMessage(string text)
		{
			Action<string> handler = ErrorMessage;
			if (handler != null) handler(text); else System.Diagnostics.Trace.WriteLine("DTM error: " + text);
		}

		public void OnInvokedFunctionFinished(string invokeId, bool result)
		{
			Action<string, bool> handler = InvokedFunctionFinished;
			if (handler != null) handler(invokeId, result);
		}

		public void OnProgressMessage(string text)
		{
			Action<string> handler = ProgressMessage;
			if (handler != null) handler(text);
		}
	}

	public partial class ComponentList
	{
		private readonly Dictionary<string, object> m_Components = new Dictionary<string, object>();
		private readonly CWBaseDTM m_Dtm;

		public ComponentList(CWBaseDTM dtm) { m_Dtm = dtm; }

		public void AddComponent(string name, object comp)
		{
			XPComponent.CustomSDK1Manager.XPCustomManager manager = comp as XPComponent.CustomSDK1Manager.XPCustomManager;
			if (manager != null) manager.Dtm = m_Dtm;
			m_Components[name] = comp;
		}

		public IComponent GetComponent(string name)
		{
			object comp;
			return m_Components.TryGetValue(name, out comp) ? comp as IComponent : null;
		}
	}

	public partial class DtmConfiguration
	{
		/// <summary>Set by the DTM (its exports run as its own functions); nothing in the stand-in reads it.</summary>
		public EXPORT ExportMode;
	}

	/// <summary>The project topology as far as this DTM sees it: its parent (the communication DTM).</summary>
	public partial class Topology
	{
		private string m_ParentTag;
		private object m_ParentDtm;

		public void SetParent(string parentSystemTag, object parentDtm)
		{
			m_ParentTag = parentSystemTag;
			m_ParentDtm = parentDtm;
		}

		public bool GetParentNodes(string systemTag, ref string parentSystemTag, ref string[] childSystemTags)
		{
			if (m_ParentTag == null) return false;
			parentSystemTag = m_ParentTag;
			childSystemTags = new string[0];
			return true;
		}

		public object GetDtmForSystemTag(string systemTag) { return systemTag == m_ParentTag ? m_ParentDtm : null; }
		/// <summary>The frame keeps its parent DTM alive itself: nothing is held for the caller.</summary>
		public void ReleaseDtmForSystemTag(string systemTag) { }
	}

	public abstract partial class CWBaseDTM : Jigfdt.Fdt100.IDtmParameter
	{
		/// <summary>Component category that marks a registered class as a DTM.</summary>
		public const string CATID_DTM = "{6C1E5F0A-7B2D-4C9E-9E43-1D2A6F3B8C01}";

		private readonly CWTracer m_Tracer = new CWTracer();
		private FDT_STATE m_State = FDT_STATE.CS_OFFLINE;

		protected CWBaseDTM()
		{
			Components = new ComponentList(this);
			Configuration = new DtmConfiguration();
			Events = new DtmEvents();
			Delegates = new DtmDelegates();
			ActiveX = new ActiveXManager();
			Topology = new Topology();
			LanguageId = (int)LANGUAGE_ID.CEDD_E_ENGLISH;
			SystemTag = "";
			DtmDeviceName = "";
			DtmDataPath = Path.Combine(Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath), "Data");
		}

		public CWTracer Tracer { get { return m_Tracer; } }
		public CWBaseBO BOModule { get; private set; }
		public CWBaseComm CommModule { get; private set; }
		public ComponentList Components { get; private set; }
		public DtmConfiguration Configuration { get; private set; }
		public DtmEvents Events { get; private set; }
		public DtmDelegates Delegates { get; private set; }
		public ActiveXManager ActiveX { get; private set; }
		public Topology Topology { get; private set; }
		public PacResource Resource { get; internal set; }
		public string DtmDataPath { get; private set; }
		public string DtmDeviceName { get; private set; }
		public string SystemTag { get; private set; }
		public int LanguageId { get; private set; }
		public FDT_STATE State { get { return m_State; } }
		public FunctionInfo Functions { get; private set; }
		public InformationInfo Information { get; private set; }

		#region Registration
		public static void RegisterAll(string key, string clsid)
		{
			using (RegistryKey k = OpenClassKey(key, true))
			{
				k.CreateSubKey("Implemented Categories\\" + CATID_DTM).Close();
			}
		}

		public static void UnregisterAll(string key, string clsid)
		{
			using (RegistryKey k = OpenClassKey(key, true))
			{
				k.DeleteSubKeyTree("Implemented Categories\\" + CATID_DTM, false);
			}
		}

		/// <summary>Opens a key given as "HKEY_CURRENT_USER\path" or "HKEY_CLASSES_ROOT\path" (the user's Software\Classes).</summary>
		public static RegistryKey OpenClassKey(string key, bool create)
		{
			int pos = key.IndexOf('\\');
			string path = key.Substring(pos + 1);
			if (key.Substring(0, pos).ToUpperInvariant() == "HKEY_CLASSES_ROOT") path = "Software\\Classes\\" + path;
			return create ? Registry.CurrentUser.CreateSubKey(path) : Registry.CurrentUser.OpenSubKey(path);
		}
		#endregion

		protected bool InitializeComponents(CWBaseComm comm, CWBaseBO bo)
		{
			BOModule = bo;
			CommModule = comm;
			bo.Initialize(this, comm);
			comm.Initialize(this, bo);
			return true;
		}

		/// <summary>Moves the state and tells DelegateStateChanged (the communication module reports connects here).</summary>
		internal void SetState(FDT_STATE newState)
		{
			FDT_STATE oldState = m_State;
			m_State = newState;
			Delegates.Raise(oldState, newState);
		}

		#region Overridables
		protected virtual bool CalculateParameters(ref ParameterInfo ParameterInfo) { return true; }
		protected virtual bool CalculateFunctions(ref FunctionInfo FuncInfo) { return true; }
		protected virtual bool CheckLicense(string DtmDeviceName) { return false; }
		protected virtual void UncheckLicense() { }
		protected virtual bool HandleIDtm_SetCommunication(Jigfdt.Fdt100.IFdtCommunication communication) { return true; }
		protected virtual bool HandleIDtm_InvokeFunctionRequest(string invokeId, long functionId, string functionCall) { return false; }
		protected virtual void HandleIDtmInformation_GetInformation(ref InformationInfo DtmInfo) { }
		protected virtual bool HandleIDtmDocumentation_GetDocumentation(string strXMLFDTFunctionCall, int functionId, ref string strXMLFDTDocumentation) { return false; }
		protected virtual bool HandleIDtmParameter_SetParameters(string parameterPath, string FdtXmlDocument) { return true; }

		protected virtual void Handle_LoadPersistentData(Hashtable xmlres)
		{
			BOModule.SetPersistentData(xmlres);
		}

		protected virtual bool HandleIDtm_GetFunctions(string operationState, ref string FktInfo)
		{
			if (Functions == null) RecalculateFunctions(false);
			FktInfo = Functions.ToXml();
			return true;
		}
		#endregion

		protected void RecalculateFunctions(bool notify)
		{
			FunctionInfo info = new FunctionInfo();
			if (CalculateFunctions(ref info)) Functions = info;
		}

		#region Calls of the frame
		public string GetInformation()
		{
			InformationInfo info = new InformationInfo();
			HandleIDtmInformation_GetInformation(ref info);
			Information = info;
			return info.ToXml();
		}

		/// <summary>Makes this DTM a new instance of the named device type.</summary>
		public bool InitNew(string deviceTypeName)
		{
			if (!CheckLicense(deviceTypeName) || !BOModule.InitNew(deviceTypeName)) return false;
			DtmDeviceName = deviceTypeName;
			RecalculateFunctions(false);
			SetState(FDT_STATE.CS_READ_FROM_FILE);
			return true;
		}

		public string GetParameters(string parameterPath)
		{
			ParameterInfo info = new ParameterInfo();
			return CalculateParameters(ref info) ? info.ToXml() : null;
		}

		public bool SetParameters(string parameterPath, string xml)
		{
			return HandleIDtmParameter_SetParameters(parameterPath, xml);
		}

		public string GetFunctions(string operationState)
		{
			string xml = "";
			return HandleIDtm_GetFunctions(operationState, ref xml) ? xml : null;
		}

		public bool InvokeFunctionRequest(string invokeId, int functionId)
		{
			return HandleIDtm_InvokeFunctionRequest(invokeId, functionId, "");
		}

		public string GetDocumentation(int functionId)
		{
			string doc = "";
			return HandleIDtmDocumentation_GetDocumentation("", functionId, ref doc) ? doc : null;
		}

		public bool SetCommunication(Jigfdt.Fdt100.IFdtCommunication channel)
		{
			return HandleIDtm_SetCommunication(channel) && CommModule.SetChannel(channel);
		}

		public bool Connect() { return CommModule.Connect(); }
		public bool Disconnect() { return CommModule.Disconnect(); }
		public bool Upload() { return CommModule.Upload(); }
		public bool Download() { return CommModule.Download(); }

		public void SetSystemTag(string tag) { SystemTag = tag; }

		public void SetLanguage(int lcid)
		{
			LanguageId = lcid;
			if (Resource != null) Resource = CodeWrights.SDKModule.LabelModule.LabelModuleBase.LoadResource(this);
		}

		/// <summary>The instance as XML: device type and every persistent value.</summary>
		public string Save()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("<DtmInstance deviceType=\"{0}\">", SecurityElement.Escape(DtmDeviceName));
			foreach (DictionaryEntry e in BOModule.GetPersistentData())
			{
				sb.AppendFormat("<Value name=\"{0}\">{1}</Value>", SecurityElement.Escape((string)e.Key), SecurityElement.Escape((string)e.Value));
			}
			return sb.Append("</DtmInstance>").ToString();
		}

		public bool Load(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			if (!InitNew(doc.DocumentElement.GetAttribute("deviceType"))) return false;
			Hashtable table = new Hashtable();
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("Value"))
			{
				table[e.GetAttribute("name")] = e.InnerText;
			}
			Handle_LoadPersistentData(table);
			return true;
		}

		public void Release()
		{
			UncheckLicense();
			if (CommModule != null) CommModule.Dispose();
			if (BOModule != null) BOModule.Release();
		}
		#endregion
	}
}
