// Stand-in for the DTM framework: the resources read from the DTM's language file, the SDK component manager
// and the label module that loads that file for the DTM.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CWGenericBase;

namespace CWComponentsBase
{
	/// <summary>Texts of an INI-like language file: "[Section]" lines, then "Key=Text" lines.</summary>
	public partial class PacResource
	{
		private readonly Dictionary<string, string> m_Texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public PacResource(string file)
		{
			string section = "";
			foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
			{
				string line = raw.Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					section = line.Substring(1, line.Length - 2);
				}
				else if (line.Length > 0 && !line.StartsWith(";") && line.IndexOf('=') > 0)
				{
					int pos = line.IndexOf('=');
					m_Texts[section + "\n" + line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim().Replace("\\n", "\n");
				}
			}
		}

		public string GetString(string section, string key, string defaultValue)
		{
			string text;
			return m_Texts.TryGetValue(section + "\n" + key, out text) ? text : defaultValue;
		}
	}
}

namespace XPComponent.CustomSDK1Manager
{
	/// <summary>Starts SDK modules for the DTM it was added to.</summary>
	public partial class XPCustomManager : IComponent, ICompModuleProvider2
	{
		/// <summary>Set by ComponentList.AddComponent when the manager is added to a DTM.</summary>
		internal CWBaseDTM Dtm { get; set; }
		private readonly Dictionary<string, object> m_Modules = new Dictionary<string, object>();

		public bool StartModule(string name, Type type, string param, long flags)
		{
			m_Modules[name] = Activator.CreateInstance(type, Dtm);
			return true;
		}
	}
}

namespace CodeWrights.SDKModule.LabelModule
{
	/// <summary>Loads the DTM's language file (Language_&lt;LCID hex&gt;.lng, else the English one) into its Resource.</summary>
	public partial class LabelModuleBase
	{
		public LabelModuleBase(CWBaseDTM dtm)
		{
			dtm.Resource = LoadResource(dtm);
		}

		internal static CWComponentsBase.PacResource LoadResource(CWBaseDTM dtm)
		{
			string file = Path.Combine(dtm.DtmDataPath, "Language_" + dtm.LanguageId.ToString("X") + ".lng");
			if (!File.Exists(file)) file = Path.Combine(dtm.DtmDataPath, "Language_409.lng");
			return File.Exists(file) ? new CWComponentsBase.PacResource(file) : null;
		}
	}
}
