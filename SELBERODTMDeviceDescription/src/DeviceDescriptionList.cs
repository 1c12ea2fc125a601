using System;
using System.Collections;
using System.IO;
using System.Xml;
using CWGenericBase;

namespace SELBERO.DTM.DeviceDescription
{
	/// <summary>
	/// The sensor catalogue: every Device element of the catalogue file, in file order. The file
	/// is taken from the alternative path when one is there, else from the data path.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DeviceDescriptionList : BaseClass
	{
		/// <summary>
		/// File name of the catalogue in the data path.
		/// </summary>
		public const string CDEVICELIST_FILE = "DeviceList.xml";

		private ArrayList m_DeviceList = new ArrayList();

		/// <summary>
		/// A missing or unreadable catalogue gives an empty list; the error is traced. The files
		/// are opened with the system's separator, the entries keep the catalogue's backslashes.
		/// </summary>
		public DeviceDescriptionList(CWTracer tracer, string datapath, string alternativepath)
			: base(tracer)
		{
			try
			{
				Tracer.TraceIn();

				string path = WithSeparator(datapath);
				if (alternativepath != null && alternativepath != "" && File.Exists((WithSeparator(alternativepath) + CDEVICELIST_FILE).Replace('\\', Path.DirectorySeparatorChar)))
				{
					path = WithSeparator(alternativepath);
				}

				XmlDocument doc = new XmlDocument();
				doc.Load((path + CDEVICELIST_FILE).Replace('\\', Path.DirectorySeparatorChar));
				foreach (XmlNode node in doc.DocumentElement.SelectNodes("Device"))
				{
					m_DeviceList.Add(new DeviceDesription(Tracer, (XmlElement)node, path));
				}

				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_BO, ex);
			}
		}

		// DeviceDesription joins the data path and the file names without a separator.
		private static string WithSeparator(string path)
		{
			if (path.EndsWith("\\") || path.EndsWith("/"))
			{
				return path;
			}
			return path + "\\";
		}

		/// <summary>
		/// The active entries, in catalogue order.
		/// </summary>
		public DeviceDesription[] GetDeviceDescriptionList()
		{
			ArrayList activeList = new ArrayList();

			foreach (DeviceDesription devdesc in m_DeviceList)
			{
				if (devdesc.Active)
				{
					activeList.Add(devdesc);
				}
			}
			return (DeviceDesription[])activeList.ToArray(typeof(DeviceDesription));
		}

		/// <summary>
		/// The entry with that name, active or not, so that saved instances of a retired entry
		/// still open. An unknown name gives an entry that has only the name.
		/// </summary>
		public DeviceDesription GetDeviceDescription(string devicename)
		{
			foreach (DeviceDesription devdesc in m_DeviceList)
			{
				if (devdesc.DeviceName == devicename)
				{
					return devdesc;
				}
			}
			return new DeviceDesription(Tracer, devicename);
		}

		protected override bool Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (DeviceDesription devdesc in m_DeviceList)
				{
					devdesc.Dispose();
				}
				m_DeviceList.Clear();
			}
			return true;
		}
	}
}
