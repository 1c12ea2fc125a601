// Stand-in for the UC-PROG1 adapter's communication DTM, the parent of the device DTM: answers GetParameters("FDT")
// with its device type and version (settable; default 1.2), which the device DTM checks in SetCommunication.
using System.Security;

namespace Frame
{
	public class ParentDtm : Jigfdt.Fdt100.IDtmParameter
	{
		public ParentDtm()
		{
			Version = "1.2";
		}

		public string Version { get; set; }

		public string GetParameters(string parameterPath)
		{
			return "<FDT xmlns=\"x-schema:FDTSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\">"
				+ "<fdt:DtmDeviceType fdt:name=\"UC-PROG1\"><fdt:VersionInformation name=\"UC-PROG1\" version=\""
				+ SecurityElement.Escape(Version) + "\"/></fdt:DtmDeviceType></FDT>";
		}

		/// <summary>The adapter's parameters are not set from here.</summary>
		public bool SetParameters(string parameterPath, string xml)
		{
			return false;
		}
	}
}
