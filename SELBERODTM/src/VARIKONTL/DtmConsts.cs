/*
 * Holds the fixed identity data of the device type: the COM class and program IDs, the function ID
 * and COM IDs of each GUI control, the module name, icon, version strings, colors and a data
 * folder path. GetDTMInfo combines these defaults with a device description to build a
 * DeviceTypeInfo, and the description's vendor and icon override the default company and icon when
 * they are not empty.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using CWBaseDefinitions;
using System.Reflection.Emit;
using SELBERO.DTM.General;

namespace SELBERO.DTM.VARIKONTL
{
    [ComVisible(false)]
    class DtmConsts
    {
        /// <summary>
        /// Every GUI program ID below is CPROGID followed by a control suffix, so changing CPROGID
        /// changes all of them.
        /// </summary>
        public const string CCLASSID = "A1B261CC-43F7-4C73-A8B7-D28021442BB3";
        public const string CPROGID = "GarriLio";

        // the following constants define the function IDs recognized by the DTM;
        // they are used in the protcol between DTM and GUI when GetGUIInformation is called by the FDT frame;
        // these constants must not overlap with those defined by FDT.dll

        public const int CFUNCID_CONFIGURATION = 100;
        /// <summary>
        /// For example "GarriLio.ConfigurationControl".
        /// </summary>
        public const string CGUI_PROGID_CONFIGURATION = CPROGID + ".ConfigurationControl";
        public const string CGUI_CLASSID_CONFIGURATION = "5900D324-332F-41CA-9A2B-6054F8059847";

        /// <summary>
        /// Measurement, trend, diagnosis, service and about each keep the same triple as
        /// configuration: a function ID, a program ID and a class ID.
        /// </summary>
        public const int CFUNCID_MEASUREMENT = 120;
        public const string CGUI_PROGID_MEASUREMENT = CPROGID + ".MeasurementControl";
        public const string CGUI_CLASSID_MEASUREMENT = "5B3454B1-377F-4BE4-903E-EAE0DDAC6C96";

        public const int CFUNCID_TREND = 130;
        public const string CGUI_PROGID_TREND = CPROGID + ".TrendControl";
        public const string CGUI_CLASSID_TREND = "C4793926-1396-452C-92F4-E572530027CD";

        public const int CFUNCID_DIAGNOSIS = 140;
        public const string CGUI_PROGID_DIAGNOSIS = CPROGID + ".DiagnosisControl";
        public const string CGUI_CLASSID_DIAGNOSIS = "AB22EEBF-ECAA-487B-9967-6D22F05CFF7E";

        public const int CFUNCID_SERVICE = 150;
        public const string CGUI_PROGID_SERVICE = CPROGID + ".ServiceControl";
        public const string CGUI_CLASSID_SERVICE = "6BFE86DA-E9A6-448F-AC6B-396F2F0C461B";

        /// <summary>
        /// Help has only a function ID and no GUI program or class ID.
        /// </summary>
        public const int CFUNCID_HELP = 190;

        /// <summary>
        /// The two export functions likewise have no GUI IDs; 201 is a second export function next
        /// to 200.
        /// </summary>
        public const int CFUNCID_EXPORT = 200;
        public const int CFUNCID_EXPORTDOWNLOADCMDS = 201;

        public const int CFUNCID_ABOUT = 300;
        public const string CGUI_PROGID_ABOUT = CPROGID + ".AboutControl";
        public const string CGUI_CLASSID_ABOUT = "300D54F3-F16C-4A15-8F98-80FA6F8078A3";

        public const string CDEV_MODULE = "Varikont-L";
        /// <summary>
        /// Only a file name; GetDTMInfo joins it to the data path when the device description gives
        /// no icon.
        /// </summary>
        public static readonly string CDEV_ICON = "Varikont-L.ico";
        public const string CREGBASE = @"SOFTWARE\DORDEVEL+QUADALIO\DTMS\GarriLio";

        public static readonly DateTime CDEV_DATE = new DateTime(2012, 4, 24, 11, 0, 0);    // date/time of the gui dll creation

        public const string CDEVDTM_VERSION = "1.3.0";                               // version displayed in the about box; 1.2, 1.2.0, 1.2.0.0 are the same version
        /// <summary>
        /// Adds a fourth component to CDEVDTM_VERSION, so both strings name the same version, one
        /// in three-part and one in four-part form.
        /// </summary>
        public const string CDEV_VERSION = CDEVDTM_VERSION + ".0";          // version weitergegeben an das ComDTMPackage

        public const string CDEV_COMPANY = "DORDEVEL+QUADALIO";

        /// <summary>
        /// The default back color follows the system Control color, while the second color is a
        /// fixed RGB value.
        /// </summary>
        public static readonly Color CCOLOR_DEFBACKCOLOR = Color.FromKnownColor(KnownColor.Control);
        public static readonly Color CCOLOR_PFCOLOR = Color.FromArgb(232, 235, 232);

        /// <summary>
        /// Rebuilt on every read from the machine's common application data folder; the fixed part
        /// ends with a backslash, so the result is a folder path.
        /// </summary>
        public static string AlternativeDeviceListPath
        {
            get
            {
                return Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Dordevel+Quadalio\DTM\VARIKONT-L\GARRILIO\");
            }
        }

        internal static DeviceTypeInfo GetDTMInfo(DeviceDescription.DeviceDesription devdesc, string datapath)
        {
            DeviceTypeInfo oDev;

            string sIcon = devdesc.DeviceIcon;
            string sCompany = CDEV_COMPANY;
            // An empty vendor keeps the default company name; a non-empty one replaces it.
            if (devdesc.Vendor != "") sCompany = devdesc.Vendor;

            // An empty icon falls back to the default icon file inside datapath, joined with a
            // single backslash.
            if (sIcon == "") sIcon = datapath + "\\" + CDEV_ICON;
            // The three empty strings are passed as they are; the version and date come from the
            // constants above.
            oDev = new DeviceTypeInfo(devdesc.DeviceName, sCompany, "", "", "", DTMACCESS.DTMAC_CLIENT_SERVER, CDEVDTM_VERSION, CDEV_DATE);
            // Registers one bus category with its own fixed ID, named UC-PROG1, as hardware
            // communication.
            oDev.AddBusCategory("A12EA18C-3799-40B6-80F9-36A9E4CE51C3", "UC-PROG1", COMMTYPE.CT_HARDWARE);

            // English and German are the only two languages added.
            oDev.AddLanguage(LANGUAGE_ID.CEDD_E_ENGLISH);
            oDev.AddLanguage(LANGUAGE_ID.CEDD_E_GERMAN);
            oDev.SetIcon(sIcon);
            return oDev;
        }
    }
}
