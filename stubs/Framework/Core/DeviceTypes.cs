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

	public partial class ParameterInfo
	{
		public string Name = "", Vendor = "", Version = "", Description = "", Tag = "";
		public DateTime Date;
		public readonly List<LANGUAGE_ID> Languages = new List<LANGUAGE_ID>();
		public readonly List<string> BusCategories = new List<string>();

		public void Initialize(string name, string vendor, DTMACCESS access, string version, DateTime date)
		{
			Name = name; Vendor = vendor; Version = version; Date = date;
		}

		public void AddLanguage(LANGUAGE_ID id) { Languages.Add(id); }
		public void AddBusCategory(string guid, string name, COMMTYPE type) { BusCategories.Add(name); }

		public string ToXml()
		{
			return string.Format("<FDT xmlns=\"x-schema:FDTSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><fdt:DtmDeviceType fdt:name=\"{0}\" fdt:vendor=\"{1}\" fdt:description=\"{2}\"><fdt:VersionInformation version=\"{3}\" date=\"{4:yyyy-MM-dd}\"/></fdt:DtmDeviceType><DtmDevice fdt:tag=\"{5}\"/></FDT>",
				SecurityElement.Escape(Name), SecurityElement.Escape(Vendor), SecurityElement.Escape(Description), SecurityElement.Escape(Version), Date, SecurityElement.Escape(Tag ?? ""));
		}
	}

	public partial class InformationInfo
	{
		public string Name = "", Vendor = "", Version = "";
		public DateTime Date;
		public readonly List<DeviceTypeInfo> DeviceTypes = new List<DeviceTypeInfo>();

		public void Initialize(string name, string vendor, DTMACCESS access, string version, DateTime date)
		{
			Name = name; Vendor = vendor; Version = version; Date = date;
		}

		public void AddDeviceType(DeviceTypeInfo info) { DeviceTypes.Add(info); }

		public string ToXml()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("<FDT xmlns=\"x-schema:FDTSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><fdt:DtmInfo fdt:name=\"{0}\" fdt:vendor=\"{1}\" fdt:version=\"{2}\"/><fdt:DtmDeviceTypes>", SecurityElement.Escape(Name), SecurityElement.Escape(Vendor), Version);
			foreach (DeviceTypeInfo d in DeviceTypes)
			{
				sb.AppendFormat("<fdt:DtmDeviceType fdt:name=\"{0}\" fdt:vendor=\"{1}\" fdt:version=\"{2}\" fdt:icon=\"{3}\"/>", SecurityElement.Escape(d.Name), SecurityElement.Escape(d.Vendor), d.Version, SecurityElement.Escape(d.Icon));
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
