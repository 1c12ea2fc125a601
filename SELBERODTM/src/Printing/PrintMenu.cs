using System;
using System.Collections;
using System.Xml;

using CWGenericBase;
using SELBERO.DTM.BusinessObject;

namespace SELBERO.DTM.Printing
{
	/// <summary>
	/// One entry of a print menu, named by the variable or label it shows.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public abstract class PrintNode : BaseClass
	{
		private string m_Name = "";

		protected PrintNode(CWTracer tracer, string name)
			: base(tracer)
		{
			m_Name = name;
		}

		public string Name
		{
			get { return m_Name; }
		}

		/// <summary>
		/// Adds the entry below parent; false when there is nothing to show.
		/// </summary>
		internal abstract bool AppendXml(XmlElement parent, BaseBo bo);

		protected override bool Dispose(bool disposing)
		{
			return true;
		}
	}

	/// <summary>
	/// A section of the print: a label and the entries below it. A section without anything to
	/// show is left out.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class PrintMenu : PrintNode
	{
		private ArrayList m_SubNodes = new ArrayList();

		public PrintMenu(CWTracer tracer, string name)
			: base(tracer, name)
		{
		}

		protected ArrayList SubNodes
		{
			get { return m_SubNodes; }
		}

		public void AddSubNode(PrintNode node)
		{
			m_SubNodes.Add(node);
		}

		internal override bool AppendXml(XmlElement parent, BaseBo bo)
		{
			XmlElement element = parent.OwnerDocument.CreateElement("Menu");
			bool filled = false;

			element.SetAttribute("name", Name);
			element.SetAttribute("label", bo.GetLabel(Name));
			foreach (PrintNode node in m_SubNodes)
			{
				filled |= node.AppendXml(element, bo);
			}
			if (filled)
			{
				parent.AppendChild(element);
			}
			return filled;
		}

		protected override bool Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (PrintNode node in m_SubNodes)
				{
					node.Dispose();
				}
				m_SubNodes.Clear();
			}
			return true;
		}
	}

	/// <summary>
	/// The top of a print: GetPrintXml gives the document of the DTM's values.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class PrintRootMenu : PrintMenu
	{
		public PrintRootMenu(CWTracer tracer, string name)
			: base(tracer, name)
		{
		}

		/// <summary>
		/// &lt;Documentation device="..." name="..." label="..."&gt; with the nested &lt;Menu&gt;
		/// sections and a &lt;Variable name label value unit/&gt; per valid variable. Empty when
		/// the print fails.
		/// </summary>
		public string GetPrintXml(CWBaseDTM dtm)
		{
			string result = "";

			try
			{
				Tracer.TraceIn();

				BaseBo bo = (BaseBo)dtm.BOModule;
				XmlDocument doc = new XmlDocument();
				XmlElement root = doc.CreateElement("Documentation");
				doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
				doc.AppendChild(root);
				root.SetAttribute("device", dtm.DtmDeviceName);
				root.SetAttribute("name", Name);
				root.SetAttribute("label", bo.GetLabel(Name));

				// The root's own entries go directly below the document element.
				foreach (PrintNode node in SubNodes)
				{
					node.AppendXml(root, bo);
				}
				result = doc.OuterXml;

				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.MODULE_COMMON, ex);
			}
			return result;
		}
	}

	/// <summary>
	/// A variable of the print: label, value (the enumeration text where there is one) and unit.
	/// Variables that are missing or invalid for the device are left out.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class PrintVariable : PrintNode
	{
		public PrintVariable(CWTracer tracer, string name)
			: base(tracer, name)
		{
		}

		internal override bool AppendXml(XmlElement parent, BaseBo bo)
		{
			CWGenericDataType obj = bo.GetObjectByName(Name);

			if (obj == null || !obj.Validity)
			{
				return false;
			}

			XmlElement element = parent.OwnerDocument.CreateElement("Variable");
			element.SetAttribute("name", Name);
			element.SetAttribute("label", bo.GetLabel(Name));
			element.SetAttribute("value", bo.GetValueText(obj));
			element.SetAttribute("unit", obj.Unit);
			parent.AppendChild(element);
			return true;
		}
	}
}
