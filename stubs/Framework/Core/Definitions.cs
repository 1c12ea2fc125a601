// Stand-in for the DTM framework: the shared definitions (enumerations, function and device-type descriptions).
using System;
using System.Collections.Generic;
using System.Text;
using System.Security;

namespace CWBaseDefinitions
{
	public enum DATASET { DS_MAIN = 0, PDS = 0, PAC_DATASET = 1, DATASET_2 = 2 }
	public enum PERSISTENT { TRANSIENT, VOLATILE }
	public enum OBJECT_STATUS { OS_UNCHANGED, OS_CHANGED, OS_MANDATORY_CHANGED, OS_TO_BE_WRITTEN }
	public enum FDT_STATE { CS_OFFLINE, CS_SIMULATION, CS_ONLINE, CS_READ_FROM_FILE, CS_CONNECTED, CS_DISCONNECTED }
	public enum TBLOCK_STATE { STATE_STARTED, STATE_FINISHED, STATE_ABORTED }
	public enum TRANSACTION_TYPE { DATA_READ, DATA_WRITE, VALIDATION, ACTION }
	public enum TRANSACTION_PRIORITY { NORMAL }
	public enum TBLOCK_ATTRIBUTES { NONE }
	public enum COMM_ERROR { OK, TIMEOUT, NOT_CONNECTED, INVALID_RESPONSE, DEVICE_ERROR }
	public enum DTMACCESS { DTM_ACCESS_GUI, DTMAC_CLIENT_SERVER }
	public enum COMMTYPE { CPT_SERIAL, CT_HARDWARE }
	public enum LANGUAGE_ID { CEDD_E_ENGLISH = 1033, CEDD_E_GERMAN = 1031 }
	public enum APPLIDS { APPLID_NONE, APPLID_MAIN_PARAMETER, APPLID_SETTINGS_OVERVIEW, APPLID_DIAGNOSIS_STATUS }
	public enum STATUS { DOWNLOAD_STATUS_0 }
	public enum FEATURE { FEATURE_NONE, FEATURE_MODAL, FEATURE_NONMODAL }
	public enum EXPORT { EXPORT_NONE }
	public enum DS_ID : uint { DSID_PARAMETER_ACTIVE_INSTANCE_MODE = 1 }

	/// <summary>One function of the DTM, or a group of functions, as the frame lists them.</summary>
	public partial class FunctionInfo
	{
		public string Name = "";
		public long Id;
		private APPLIDS m_ApplicationId = APPLIDS.APPLID_NONE;
		public string ProgId = "";
		private readonly List<FunctionInfo> m_Children = new List<FunctionInfo>();

		public void AddStandardFunction(APPLIDS applid, string help, string icon, long id, STATUS status, FEATURE feature, string p1, string p2, DATASET ds, string progid)
		{
			m_Children.Add(new FunctionInfo { Name = StandardName(applid), m_ApplicationId = applid, Id = id, ProgId = progid });
		}

		public void AddUserFunction(string name, string help, string icon, long id, STATUS status, FEATURE feature, string p1, string p2, DATASET ds)
		{
			AddUserFunction(name, help, icon, id, status, feature, p1, p2, ds, "");
		}

		public void AddUserFunction(string name, string help, string icon, long id, STATUS status, FEATURE feature, string p1, string p2, DATASET ds, string progid)
		{
			m_Children.Add(new FunctionInfo { Name = name, Id = id, ProgId = progid });
		}

		public FunctionInfo CreateFunctionGroup(APPLIDS applid, string help, string icon, STATUS status)
		{
			FunctionInfo group = new FunctionInfo { Name = StandardName(applid), m_ApplicationId = applid, Id = -1 };
			m_Children.Add(group);
			return group;
		}

		/// <summary>The name a frame shows for a standard function or group, which the DTM adds without a name.</summary>
		private static string StandardName(APPLIDS applid)
		{
			switch (applid)
			{
				case APPLIDS.APPLID_MAIN_PARAMETER: return "Parameter";
				case APPLIDS.APPLID_SETTINGS_OVERVIEW: return "Settings overview";
				case APPLIDS.APPLID_DIAGNOSIS_STATUS: return "Diagnosis";
				default: return applid.ToString();
			}
		}

		/// <summary>Every function below this node, groups left out.</summary>
		public List<FunctionInfo> AllFunctions()
		{
			List<FunctionInfo> list = new List<FunctionInfo>();
			foreach (FunctionInfo f in m_Children)
			{
				if (f.Id >= 0) list.Add(f);
				list.AddRange(f.AllFunctions());
			}
			return list;
		}

		public string ToXml()
		{
			StringBuilder sb = new StringBuilder("<FDT xmlns=\"x-schema:FDTSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><fdt:Functions>");
			AppendXml(sb);
			return sb.Append("</fdt:Functions></FDT>").ToString();
		}

		private void AppendXml(StringBuilder sb)
		{
			foreach (FunctionInfo f in m_Children)
			{
				sb.AppendFormat("<fdt:Function fdt:name=\"{0}\" fdt:id=\"{1}\" fdt:applicationId=\"{2}\" fdt:progId=\"{3}\">", SecurityElement.Escape(f.Name), f.Id, f.m_ApplicationId, f.ProgId);
				f.AppendXml(sb);
				sb.Append("</fdt:Function>");
			}
		}
	}

	/// <summary>One device type that the DTM offers.</summary>
	public partial class DeviceTypeInfo
	{
		public string Name, Vendor, Icon = "";
		private readonly string m_Version;
		private readonly DateTime m_Date;
		private readonly List<string> m_BusCategories = new List<string>();
		private readonly List<LANGUAGE_ID> m_Languages = new List<LANGUAGE_ID>();

		public DeviceTypeInfo(string name, string vendor, string p1, string p2, string p3, DTMACCESS access, string version, DateTime date)
		{
			Name = name; Vendor = vendor; m_Version = version; m_Date = date;
		}

		public void AddBusCategory(string guid, string name, COMMTYPE type) { m_BusCategories.Add(name); }
		public void AddLanguage(LANGUAGE_ID id) { m_Languages.Add(id); }
		public void SetIcon(string icon) { Icon = icon; }

		internal string ToXml()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("<fdt:DtmDeviceType fdt:name=\"{0}\" fdt:vendor=\"{1}\" fdt:icon=\"{2}\">", SecurityElement.Escape(Name), SecurityElement.Escape(Vendor), SecurityElement.Escape(Icon));
			AppendVersionAndSupport(sb, m_Version, m_Date, m_Languages, m_BusCategories);
			return sb.Append("</fdt:DtmDeviceType>").ToString();
		}

		/// <summary>The version, the supported languages and the bus categories of a device type, as FDT XML.</summary>
		internal static void AppendVersionAndSupport(StringBuilder sb, string version, DateTime date, List<LANGUAGE_ID> languages, List<string> busCategories)
		{
			sb.AppendFormat("<fdt:VersionInformation version=\"{0}\" date=\"{1:yyyy-MM-dd}\"/><fdt:SupportedLanguages>", SecurityElement.Escape(version), date);
			foreach (LANGUAGE_ID id in languages) sb.AppendFormat("<fdt:LanguageId fdt:id=\"{0}\"/>", (int)id);
			sb.Append("</fdt:SupportedLanguages><fdt:BusCategories>");
			foreach (string bus in busCategories) sb.AppendFormat("<fdt:BusCategory fdt:name=\"{0}\"/>", SecurityElement.Escape(bus));
			sb.Append("</fdt:BusCategories>");
		}
	}
}

namespace CWBaseIdentDefinitions
{
	/// <summary>Ids of the header values in DATASET_2.</summary>
	public enum CDIM { CDIM_SENSORTYPE = 1, CDIM_HEADLINE = 2 }
}
