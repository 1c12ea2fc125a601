// Stand-in for the DTM framework: the device DTM base and the parameter and information descriptions it reports.
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using CWBaseDefinitions;

namespace CWDeviceCTypes
{
	public abstract partial class CWDeviceDTM : CWGenericBase.CWBaseDTM
	{
	}

	/// <summary>The parameters of the instance: its device type and its tag.</summary>
	public partial class ParameterInfo
	{
		public string Description = "", Tag = "";
		private string m_Name = "", m_Vendor = "", m_Version = "";
		private DateTime m_Date;
		private readonly List<LANGUAGE_ID> m_Languages = new List<LANGUAGE_ID>();
		private readonly List<string> m_BusCategories = new List<string>();

		public void Initialize(string name, string vendor, DTMACCESS access, string version, DateTime date)
		{
			m_Name = name; m_Vendor = vendor; m_Version = version; m_Date = date;
		}

		public void AddLanguage(LANGUAGE_ID id) { m_Languages.Add(id); }
		public void AddBusCategory(string guid, string name, COMMTYPE type) { m_BusCategories.Add(name); }

		public string ToXml()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("<FDT xmlns=\"x-schema:FDTSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><fdt:DtmDeviceType fdt:name=\"{0}\" fdt:vendor=\"{1}\" fdt:description=\"{2}\">",
				SecurityElement.Escape(m_Name), SecurityElement.Escape(m_Vendor), SecurityElement.Escape(Description));
			DeviceTypeInfo.AppendVersionAndSupport(sb, m_Version, m_Date, m_Languages, m_BusCategories);
			return sb.AppendFormat("</fdt:DtmDeviceType><DtmDevice fdt:tag=\"{0}\"/></FDT>", SecurityElement.Escape(Tag)).ToString();
		}
	}

	/// <summary>The DTM and the device types it offers.</summary>
	public partial class InformationInfo
	{
		private string m_Name = "", m_Vendor = "", m_Version = "";
		private DateTime m_Date;
		public readonly List<DeviceTypeInfo> DeviceTypes = new List<DeviceTypeInfo>();

		public void Initialize(string name, string vendor, DTMACCESS access, string version, DateTime date)
		{
			m_Name = name; m_Vendor = vendor; m_Version = version; m_Date = date;
		}

		public void AddDeviceType(DeviceTypeInfo info) { DeviceTypes.Add(info); }

		public string ToXml()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("<FDT xmlns=\"x-schema:FDTSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><fdt:DtmInfo fdt:name=\"{0}\" fdt:vendor=\"{1}\" fdt:version=\"{2}\" fdt:date=\"{3:yyyy-MM-dd}\"/><fdt:DtmDeviceTypes>",
				SecurityElement.Escape(m_Name), SecurityElement.Escape(m_Vendor), SecurityElement.Escape(m_Version), m_Date);
			foreach (DeviceTypeInfo d in DeviceTypes)
			{
				sb.Append(d.ToXml());
			}
			return sb.Append("</fdt:DtmDeviceTypes></FDT>").ToString();
		}
	}
}

namespace Jigfdt.Fdt100
{
	public partial interface IDtmParameter
	{
		string GetParameters(string parameterPath);
		bool SetParameters(string parameterPath, string xml);
	}
}

namespace CWEncodeDecodeType
{
	/// <summary>XPath over an FDT document with the prefixes x (FDT schema) and fdt (FDT data types).</summary>
	public partial class XmlSeeker
	{
		private readonly System.Xml.XmlDocument m_Doc = new System.Xml.XmlDocument();
		private readonly System.Xml.XmlNamespaceManager m_Ns;

		public XmlSeeker(string xml)
		{
			m_Doc.LoadXml(xml);
			m_Ns = new System.Xml.XmlNamespaceManager(m_Doc.NameTable);
			m_Ns.AddNamespace("x", "x-schema:FDTSchema.xml");
			m_Ns.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
		}

		public System.Xml.XmlNode SelectSingleNode(string xpath)
		{
			return m_Doc.SelectSingleNode(xpath, m_Ns);
		}
	}
}
