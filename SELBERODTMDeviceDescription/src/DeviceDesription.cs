/*
 * Builds one device's description from the attributes of an XML element and exposes each value
 * through a read-only property. Every attribute is optional. A missing attribute leaves its field
 * at the initializer value: an empty string, zero, false, Active true, Standard evaluation, or the
 * CDEV_ constants for the IO-Link bytes. File attributes go through ResolvePath, which depends on
 * m_ID, so the XML constructor reads ID before anything else. The name-only constructor sets just
 * the device name and leaves everything else at these defaults.
 */
using System;
using System.Xml;
using CWGenericBase;
using SELBERO.DTM.General;

namespace SELBERO.DTM.DeviceDescription
{
    /// <summary>
    /// The attribute keeps this type out of COM exposure even when the rest of the assembly is
    /// COM-visible.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DeviceDesription : BaseClass
    {
        /// <summary>
        /// Only the text RAINBLANKING in the XML selects RainBlanking. Any other text, or no
        /// attribute, leaves Standard.
        /// </summary>
        public enum enumEvaluationSupport
        {
            Standard = 0,
            RainBlanking = 1,
        }

        /// <summary>
        /// These are the starting values of the IO-Link identifier bytes. Each one is replaced only
        /// when its matching IOLink attribute is present. IoLinkDeviceId3 has no constant and
        /// starts at 0.
        /// </summary>
        private const byte CDEV_VENDORID1 = 0;
        private const byte CDEV_VENDORID2 = 1;
        private const byte CDEV_DEVICEID1 = 48;
        private const byte CDEV_DEVICEID2 = 1;

        private string m_DeviceName = "";
        private string m_DeviceId = "";
        private string m_DeviceFamily = "";
        private string m_DefFilename = "";
        private string m_RangeFilename = "";
        private string m_HelpFilename = "";
        private string m_DefHelpFilename = "";
        private string m_DevicePicture = "";
        private string m_ServicePicture = "";
        private string m_DeviceIcon = "";
        private int m_NumDigitalOutput = 0;
        private string m_AnalogOutputType = "";
        private byte m_IoLinkVendorId1 = CDEV_VENDORID1;
        private byte m_IoLinkVendorId2 = CDEV_VENDORID2;
        private byte m_IoLinkDeviceId1 = CDEV_DEVICEID1;
        private byte m_IoLinkDeviceId2 = CDEV_DEVICEID2;
        private byte m_IoLinkDeviceId3 = 0;
        private int m_MeasurementDistance = 0;
        private string m_DevicePartnumber = "";
        private bool m_TeachInputAvailable = false;
        private bool m_InputKeysAvailable = false;
        private bool m_NoEchoSwitchPoint = false;
        private bool m_SwitchNegativ = false;
        private bool m_Active = true;
        private enumEvaluationSupport m_EvaluationSupport = enumEvaluationSupport.Standard;
        private string m_Vendor = "";
        private string m_ID = "";

        /// <summary>
        /// Reads each attribute only when HasAttribute reports it, so a field is never overwritten
        /// by an absent value. For example, with ID="A1", DefValues="def.xml" and a datapath ending
        /// in a backslash, DefFilename becomes datapath + "A1\def.xml".
        /// </summary>
        internal DeviceDesription(CWTracer tracer, XmlElement deviceelement, string datapath)
            : base(tracer)
        {
            // This must run first, because every ResolvePath call below reads m_ID to choose the
            // device subfolder.
            if (deviceelement.HasAttribute("ID"))
            {
                m_ID = deviceelement.GetAttribute("ID");
            }
            // Active defaults to true, so only an attribute that ReadFlag evaluates as zero
            // disables the device.
            if (deviceelement.HasAttribute("Active"))
            {
                m_Active = ReadFlag(deviceelement, "Active");
            }
            // The text is upper-cased before the compare, so "rainblanking" and "RainBlanking"
            // both match.
            if (deviceelement.HasAttribute("EvaluationSupport") && deviceelement.GetAttribute("EvaluationSupport").ToUpper() == "RAINBLANKING")
            {
                m_EvaluationSupport = enumEvaluationSupport.RainBlanking;
            }
            if (deviceelement.HasAttribute("Name"))
            {
                m_DeviceName = deviceelement.GetAttribute("Name");
            }
            if (deviceelement.HasAttribute("DeviceId"))
            {
                m_DeviceId = deviceelement.GetAttribute("DeviceId");
            }
            if (deviceelement.HasAttribute("DeviceFamily"))
            {
                m_DeviceFamily = deviceelement.GetAttribute("DeviceFamily");
            }
            if (deviceelement.HasAttribute("DevicePartnumber"))
            {
                m_DevicePartnumber = deviceelement.GetAttribute("DevicePartnumber");
            }
            if (deviceelement.HasAttribute("DefValues"))
            {
                m_DefFilename = ResolvePath(deviceelement.GetAttribute("DefValues"), datapath);
            }
            if (deviceelement.HasAttribute("RangeValues"))
            {
                m_RangeFilename = ResolvePath(deviceelement.GetAttribute("RangeValues"), datapath);
            }
            if (deviceelement.HasAttribute("HelpFile"))
            {
                m_HelpFilename = ResolvePath(deviceelement.GetAttribute("HelpFile"), datapath);
            }
            if (deviceelement.HasAttribute("DefaultHelpFile"))
            {
                m_DefHelpFilename = ResolvePath(deviceelement.GetAttribute("DefaultHelpFile"), datapath);
            }
            if (deviceelement.HasAttribute("MeasurementDistance"))
            {
                // The number is converted by ToolFunctions.ToInt with no range check here.
                m_MeasurementDistance = ToolFunctions.ToInt(deviceelement.GetAttribute("MeasurementDistance"));
            }
            if (deviceelement.HasAttribute("IOLinkVendorId1"))
            {
                m_IoLinkVendorId1 = ToolFunctions.ToByte(deviceelement.GetAttribute("IOLinkVendorId1"));
            }
            if (deviceelement.HasAttribute("IOLinkVendorId2"))
            {
                m_IoLinkVendorId2 = ToolFunctions.ToByte(deviceelement.GetAttribute("IOLinkVendorId2"));
            }
            if (deviceelement.HasAttribute("IOLinkDeviceId1"))
            {
                m_IoLinkDeviceId1 = ToolFunctions.ToByte(deviceelement.GetAttribute("IOLinkDeviceId1"));
            }
            if (deviceelement.HasAttribute("IOLinkDeviceId2"))
            {
                m_IoLinkDeviceId2 = ToolFunctions.ToByte(deviceelement.GetAttribute("IOLinkDeviceId2"));
            }
            if (deviceelement.HasAttribute("IOLinkDeviceId3"))
            {
                m_IoLinkDeviceId3 = ToolFunctions.ToByte(deviceelement.GetAttribute("IOLinkDeviceId3"));
            }
            if (deviceelement.HasAttribute("DevicePicture"))
            {
                m_DevicePicture = ResolvePath(deviceelement.GetAttribute("DevicePicture"), datapath);
            }
            if (deviceelement.HasAttribute("DeviceIcon"))
            {
                m_DeviceIcon = ResolvePath(deviceelement.GetAttribute("DeviceIcon"), datapath);
            }
            if (deviceelement.HasAttribute("ServicePicture"))
            {
                m_ServicePicture = ResolvePath(deviceelement.GetAttribute("ServicePicture"), datapath);
            }
            if (deviceelement.HasAttribute("NumDigitalOutput"))
            {
                // The count is converted through ToByte and stored in an int field.
                m_NumDigitalOutput = ToolFunctions.ToByte(deviceelement.GetAttribute("NumDigitalOutput"));
            }
            if (deviceelement.HasAttribute("AnalogOutputType"))
            {
                // The value is normalised to upper case. Only "I" or "U" survive, so "u" becomes
                // "U" and any other text becomes "", the same as a missing attribute.
                m_AnalogOutputType = deviceelement.GetAttribute("AnalogOutputType").ToUpper();
                if (m_AnalogOutputType != "I" && m_AnalogOutputType != "U")
                {
                    m_AnalogOutputType = "";
                }
            }
            // All four capability flags default to false and use the same nonzero test in
            // ReadFlag.
            if (deviceelement.HasAttribute("TeachInputAvailable"))
            {
                m_TeachInputAvailable = ReadFlag(deviceelement, "TeachInputAvailable");
            }
            if (deviceelement.HasAttribute("InputKeysAvailable"))
            {
                m_InputKeysAvailable = ReadFlag(deviceelement, "InputKeysAvailable");
            }
            if (deviceelement.HasAttribute("NoEchoSwitchPoint"))
            {
                m_NoEchoSwitchPoint = ReadFlag(deviceelement, "NoEchoSwitchPoint");
            }
            if (deviceelement.HasAttribute("SwitchNegativ"))
            {
                m_SwitchNegativ = ReadFlag(deviceelement, "SwitchNegativ");
            }
            if (deviceelement.HasAttribute("Vendor"))
            {
                m_Vendor = deviceelement.GetAttribute("Vendor");
            }
        }

        /// <summary>
        /// Used when only a name is known. All file paths stay empty, Active stays true, and the
        /// IO-Link bytes keep the CDEV_ defaults.
        /// </summary>
        internal DeviceDesription(CWTracer tracer, string devicename)
            : base(tracer)
        {
            m_DeviceName = devicename;
        }

        // Relative file names are placed in the device's own subfolder below the data path.
        private string ResolvePath(string filename, string datapath)
        {
            // An empty name is returned unchanged, with no datapath in front, so callers can treat
            // "" as meaning no file.
            if (filename == "")
            {
                return filename;
            }
            // A folder is added only when an ID exists and the name does not already start with
            // the ID text. For ID "A1", "pic.bmp" becomes "A1\pic.bmp", while "A1\pic.bmp" is left
            // as it is. With an empty ID, no folder is added.
            if (m_ID != "" && !filename.StartsWith(m_ID))
            {
                filename = m_ID + "\\" + filename;
            }
            // The datapath is joined by plain string concatenation with no separator inserted, so
            // it needs a trailing backslash.
            return datapath + filename;
        }

        /// <summary>
        /// Any value that ToInt turns into a nonzero number is true, so "1" is true and "0" is
        /// false. Callers check HasAttribute first and only then ask for the value.
        /// </summary>
        private static bool ReadFlag(XmlElement element, string attributename)
        {
            return ToolFunctions.ToInt(element.GetAttribute(attributename)) != 0;
        }

        /// <summary>
        /// The instance holds only strings and value fields, so nothing is released. It returns
        /// true whatever the disposing argument is.
        /// </summary>
        protected override bool Dispose(bool disposing)
        {
            return true;
        }

        /// <summary>
        /// This is false only when the XML supplied an Active value that evaluates to zero.
        /// </summary>
        public bool Active
        {
            get { return m_Active; }
        }

        /// <summary>
        /// This is RainBlanking only after a matching XML attribute; otherwise it is Standard.
        /// </summary>
        public enumEvaluationSupport EvaluationSupport
        {
            get { return m_EvaluationSupport; }
        }

        public string DeviceName
        {
            get { return m_DeviceName; }
        }

        public string DeviceId
        {
            get { return m_DeviceId; }
        }

        public string DeviceFamily
        {
            get { return m_DeviceFamily; }
        }

        /// <summary>
        /// This is a full path built by ResolvePath, or "" when the attribute was absent or empty.
        /// The same holds for the other file and picture properties.
        /// </summary>
        public string DefFilename
        {
            get { return m_DefFilename; }
        }

        public string RangeFilename
        {
            get { return m_RangeFilename; }
        }

        public string HelpFilename
        {
            get { return m_HelpFilename; }
        }

        public string DefHelpFilename
        {
            get { return m_DefHelpFilename; }
        }

        public int MeasurementDistance
        {
            get { return m_MeasurementDistance; }
        }

        /// <summary>
        /// This returns CDEV_VENDORID1 unless IOLinkVendorId1 was present in the XML.
        /// </summary>
        public byte IoLinkVendorId1
        {
            get { return m_IoLinkVendorId1; }
        }

        public byte IoLinkVendorId2
        {
            get { return m_IoLinkVendorId2; }
        }

        public byte IoLinkDeviceId1
        {
            get { return m_IoLinkDeviceId1; }
        }

        public byte IoLinkDeviceId2
        {
            get { return m_IoLinkDeviceId2; }
        }

        /// <summary>
        /// This is 0 unless IOLinkDeviceId3 was given, because it has no CDEV_ default.
        /// </summary>
        public byte IoLinkDeviceId3
        {
            get { return m_IoLinkDeviceId3; }
        }

        public string DevicePicture
        {
            get { return m_DevicePicture; }
        }

        public string DevicePartnumber
        {
            get { return m_DevicePartnumber; }
        }

        public bool TeachInputAvailable
        {
            get { return m_TeachInputAvailable; }
        }

        public bool InputKeysAvailable
        {
            get { return m_InputKeysAvailable; }
        }

        public bool NoEchoSwitchPoint
        {
            get { return m_NoEchoSwitchPoint; }
        }

        public bool SwitchNegativ
        {
            get { return m_SwitchNegativ; }
        }

        /// <summary>
        /// This is 0 when the XML gave no NumDigitalOutput attribute.
        /// </summary>
        public int NumDigitalOutput
        {
            get { return m_NumDigitalOutput; }
        }

        /// <summary>
        /// This is always "I", "U" or "".
        /// </summary>
        public string AnalogOutputType
        {
            get { return m_AnalogOutputType; }
        }

        public string DeviceIcon
        {
            get { return m_DeviceIcon; }
        }

        public string ServicePicture
        {
            get { return m_ServicePicture; }
        }

        /// <summary>
        /// This is the attribute text unchanged, with no case change, or "" when the attribute is
        /// missing.
        /// </summary>
        public string Vendor
        {
            get { return m_Vendor; }
        }
    }
}
