/*
 * Serves as the COM-registered device DTM: it gives the framework its parameter data, function
 * menu, device-type list and printable documentation, and runs the help and export functions it
 * lists. The constructor hands a DtmComm and a DtmBo to InitializeComponents. Every later method
 * reaches device data through BOModule, cast to DtmBo or BaseBo, and looks up objects and language
 * strings by the VAR enum. Function ids added in CalculateFunctions are the ones matched later in
 * HandleIDtm_InvokeFunctionRequest and HandleIDtmDocumentation_GetDocumentation, so both sides
 * must stay in step. Most overrides trace entry and exit, and turn an exception into a trace entry
 * and a false or unchanged result.
 */
using System;
using CWGenericBase;
using CWDeviceCTypes;
using System.Xml;
using System.Collections;
using Jigfdt.Fdt100;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DeviceDescription;
using SELBERO.DTM.General;
using SELBERO.DTM.Printing;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using CWEncodeDecodeType;

using System.Windows.Forms;

namespace SELBERO.DTM.VARIKONTL
{
	/// <summary>
	/// Each member is used as two keys. Its name, through ToString(), looks up language strings and
	/// print menus. Its integer value, counting up from Invalid = 1 (so VarDeviceName is 2),
	/// selects objects in BOModule.GetObject. Renaming a member changes its string key, and
	/// inserting or reordering members shifts the integer of every member after it.
	/// </summary>
	enum VAR
	{
		Invalid = 1,
		VarDeviceName,
		VarDevicePicture,
		VarDeviceNumOutputDigital,
		VarDeviceAnalogOutputType,
		VarDeviceMeasurementDistance,
		VarNoEchoSwitchPoint,
		VarSwitchNegativ,
		LabelDeviceDescription,
		VarValidateVariable,
		VarLastValidationFail,
		ButtonClose,
		ButtonApply,
		ButtonDiscard,
		ButtonDefault,
		LabelParameter,
		MenuParameter,
		MenuAbout,
		LabelAbout,
		LabelDisplayInformation,
		VarDeviceGroup,
		VarDtmVersion,
		VarDtmBuildDate,
		MenuOverview,
		LabelSensorInfo,
		LabelUserSpecificInfo,
		VarDeviceType,
		VarDeviceFunction,
		VarDeviceManufacturer,
		VarDevicePartNumber,
		VarDeviceSerial,
		VarTag,
		VarUserCode1,
		VarUserCode2,
		MenuMeasurement,
		VarBeamWidth,
		VarConstantBurstTime,
		VarSensorCycleTime,
		VarBlindRange,
		VarRangeReduction,
		VarMeasurementMode,
		MenuTemperature,
		VarTemperature,
		VarDisplayTemperature,
		VarTemperatureCompensation,
		VarWorkingTemperature,
		LabelWorkingTemperatureDescription,
		ButtonSetAmbientTemperature,
		MenuEvaluation,
		VarEvaluationMethod,
		VarEvaluationMethod_M_M,
		VarEvaluationMethod_M_N,
		VarEvaluationMethod_P_W,
		VarEvaluationMethod_P_D,
		VarEvaluationMethod_P_C,
		LabelNoEchoBehavior,
		VarFailureOutputDelayMode,
		VarFailureOutputOnDelay,
		VarFailureOutputOffDelay,
		VarNoEchoDelayOnDelay,
		VarNoEchoDelayOffDelay,
		VarNoEchoMode,
		VarNoEchoOnDelay,
		VarNoEchoOffDelay,
		LabelBarrierOffset,
		LabelSwitchHysteresis,
		MenuOutput1,
		VarOutputFunction1,
		VarSwitchType1,
		VarSwitchDistance11,
		VarSwitchDistance21,
		VarSwitchDistanceDetermine11,
		VarSwitchDistanceDetermine21,
		ButtonSwitchDistanceDetermine11,
		ButtonSwitchDistanceDetermine21,
		VarSwitchHysteresis11,
		VarSwitchHysteresis21,
		VarSwitchHysteresisPercent11,
		VarSwitchHysteresisPercent21,
		VarSwitchHysteresisUnit11,
		VarSwitchHysteresisUnit21,
		VarBarrierOffsetNear1,
		VarBarrierOffsetFar1,
		VarOutputOnDelay1,
		VarOutputOffDelay1,
		MenuOutput2,
		VarOutputFunction2,
		VarSwitchType2,
		VarSwitchDistance12,
		VarSwitchDistance22,
		VarSwitchDistanceDetermine12,
		VarSwitchDistanceDetermine22,
		ButtonSwitchDistanceDetermine12,
		ButtonSwitchDistanceDetermine22,
		VarSwitchHysteresis12,
		VarSwitchHysteresis22,
		VarSwitchHysteresisPercent12,
		VarSwitchHysteresisPercent22,
		VarSwitchHysteresisUnit12,
		VarSwitchHysteresisUnit22,
		VarBarrierOffsetNear2,
		VarBarrierOffsetFar2,
		VarOutputOnDelay2,
		VarOutputOffDelay2,
		MenuOutputAnalog,
		VarOutputFunctionAnalog,
		VarSwitchDistance1Analog,
		VarSwitchDistance2Analog,
		VarSwitchDistanceDetermine1Analog,
		VarSwitchDistanceDetermine2Analog,
		ButtonSwitchDistanceDetermine1Analog,
		ButtonSwitchDistanceDetermine2Analog,
		MenuSynchronisation,
		VarSynchronisation,
		VarSynchronisationAmountOfDevices,
		MenuError,
		LabelFailureOutput,
		VarFailureOutputAnalogCurrentHardwareMode,
		VarFailureOutputAnalogCurrentSignalMode,
		VarFailureOutputAnalogCurrentEchoMode,
		VarFailureOutputAnalogVoltageHardwareMode,
		VarFailureOutputAnalogVoltageSignalMode,
		VarFailureOutputAnalogVoltageEchoMode,
		VarFailureOutput1HardwareMode,
		VarFailureOutput1SignalMode,
		VarFailureOutput1EchoMode,
		VarFailureOutput2HardwareMode,
		VarFailureOutput2SignalMode,
		VarFailureOutput2EchoMode,
		VarFailureOutputMode,
		VarFailureOutputHardwareMode,
		VarFailureOutputHardwareOnDelay,
		VarFailureOutputHardwareOffDelay,
		VarFailureOutputSignalMode,
		VarFailureOutputSignalOnDelay,
		VarFailureOutputSignalOffDelay,
		MenuLocalControls,
		VarKeys,
		VarTeachInput,
		LabelMeasurement,
		MenuDistance,
		VarDistance,
		VarDistanceFloat,
		VarSwitch1,
		VarSwitch2,
		VarAnalogOut,
		VarAnalogOutText,
		VarAnalogLow,
		VarAnalogHigh,
		LabelNoEcho,
		MenuDiagnosis,
		LabelDiagnosisState,
		LabelDiagnosisErrors,
		VarFirmware,
		VarFirmwareVersion,
		VarFirmwareDate,
		VarEchoReceived,
		VarResultValid,
		VarLocalControlState,
		VarTeachInputState,
		VarNoEchoError,
		VarSignalError,
		VarHardwareError,
		MenuService,
		VarLocatorIndication,
		LabelFactorySettings,
		ButtonFactorySettings,
		MenuTrend,
		VarTrendAD,
		VarTrendADR,
		VarTrendEC,
		VarTrendDAC,
		VarTrendTEM,
		VarTrendAMP,
		VarTrendSS1,
		VarTrendSS2,
		VarTrendERR,
		VarTrendIOUT,
		VarTrendUOUT,
		VarTrendCycleTime,
		VarTrendData,
		ButtonTrendSave,
		ButtonTrendLoad,
		ButtonTrendFollowMode,
		MenuHelp,
		MenuExport,
		MenuExportDownloadCmds,
		MsgDeviceNotCompatible,
		MsgUCPROG1NotCompatible,
		VarEchoMeasureCount, 
		VarAmplitudeWeakening, 
		VarFilterAcceptanceWidth,
		VarFilterSetup,
		VarAmplitudeThreshold1,
		VarAmplitudeThreshold2,
		VarFirstEcho,
		VarResetDtmToDefaults,
		VarDTMCommTypeText,
		VarDTMReleaseNote,
		VarUserDescriptionText,
		VarTeachRangeMin,
		VarTeachRangeMax,
		VarSwitchPointLow,
		VarAnalogCurrentEchoMode,
		VarAnalogCurrentHardwareMode,
		VarErrorState1,
		VarErrorState2,
		VarErrorState3,
		VarErrorState4,
		VarErrorState5,
		VarErrorState6,
		VarErrorState7,
		VarErrorState8,
		VarErrorState9,
		VarErrorState10,
		VarErrorState11,
		VarErrorState12,
		VarErrorStateText,
		VarProcessDataText1,
		VarProcessDataText2,
		VarProcessDataText3,
		MsgUploadError,
		MsgDownloadError,
		MsgConnectError,
	};

	/// <summary>
	/// Values of VarEvaluationMethod; the evaluation page shows panel 1 (P fields) for PM_M,
	/// panel 2 (M fields) for PM_MM and panel 3 (AF fields) for AF.
	/// </summary>
	enum enumEvaluationMethodVal
	{
		Standard = 0,
		PM_M = 1,
		PM_MM = 2,
		AF = 3,
	};

    /// <summary>
    /// ComVisible, ProgId and Guid fix the identity under which COM registration records this
    /// class; changing any of them registers it as a different class.
    /// </summary>
    [ComVisible(true), ProgId("GarriLio.DtmMain"), GuidAttribute("A1B261CC-43F7-4C73-A8B7-D28021442BB3")]
    public class DtmMain : CWDeviceDTM
	{
		#region Constructors, Registration, etc,...

        /// <summary>
        /// COM registration calls the ComRegisterFunction method with the class's registry key;
        /// UnregisterClass below passes the same class id so that unregistering removes what this
        /// added.
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterClass(string key)
        {
            CWBaseDTM.RegisterAll(key, DtmConsts.CCLASSID);
        }

        [ComUnregisterFunction]
        private static void UnregisterClass(string key)
        {
            CWBaseDTM.UnregisterAll(key, DtmConsts.CCLASSID);
        }

		public DtmMain()
		{
            try
            {
                Tracer.TraceIn();
                
                Configuration.ExportMode = CWBaseDefinitions.EXPORT.EXPORT_NONE;

                // A false result only shows a message box; construction goes on and the SDK
                // manager is still registered.
                if (InitializeComponents(new DtmComm(Tracer), new DtmBo(DtmDataPath)) == false)
                {
                    System.Windows.Forms.MessageBox.Show("Environment could not be initialized!");
                }

                Components.AddComponent("SDKManager", new XPComponent.CustomSDK1Manager.XPCustomManager());

                // The component is fetched back by the name it was added under, and the label
                // module starts only when that component implements ICompModuleProvider2;
                // otherwise the step is skipped without notice.
                IComponent sdkManager = Components.GetComponent("SDKManager");
                if (sdkManager is CWGenericBase.ICompModuleProvider2)
                {
                    CWGenericBase.ICompModuleProvider2 pModules = (sdkManager as CWGenericBase.ICompModuleProvider2);

                    pModules.StartModule("LabelModule", typeof(CodeWrights.SDKModule.LabelModule.LabelModuleBase), "", 0L);
                }
                

				Tracer.TraceOut();
            
            }
            catch (Exception ex)
            {
                // Any exception during construction is traced and swallowed, so the object still
                // exists even if setup stopped part-way.
                Tracer.Exception(TRACE_MODULE.MODULE_COMMON, ex);
            }
		}

        /// <summary>
        /// Reads item from the subkey section of key and returns defvalue when the subkey is
        /// missing, the value is absent or any exception occurs; OpenSubKey with one argument opens
        /// the key read-only.
        /// </summary>
        private string GetRegValue(RegistryKey key, string section, string item, string defvalue)
        {
            string result = defvalue;

            try
            {
                RegistryKey RegSubKey = key.OpenSubKey(section);

                if (RegSubKey != null)
                {
                    result = RegSubKey.GetValue(item, defvalue).ToString();
                    RegSubKey.Close();
                }
            }
            catch
            {
            }

            return result;
        }

		#endregion

		#region Parameter, Functions, etc,...

		/// <summary>
		/// Fills ParameterInfo with name, vendor, version, date, description, languages, one serial
		/// bus category and the current tag; returns true only if every step ran without an
		/// exception.
		/// </summary>
		protected override bool CalculateParameters(ref ParameterInfo ParameterInfo)
		{
			bool result = false;

			try
			{
                Tracer.TraceIn();
                
                ParameterInfo.Initialize(DtmDeviceName, ((DtmBo)BOModule).Vendor, CWBaseDefinitions.DTMACCESS.DTM_ACCESS_GUI, DtmConsts.CDEV_VERSION, DtmConsts.CDEV_DATE);
				
                ParameterInfo.Description = ((BaseBo)BOModule).GetLangString(VAR.LabelDeviceDescription.ToString());
				// The LangIDs values are cast to the framework's language enum; only English (US)
				// and German are announced.
				ParameterInfo.AddLanguage((CWBaseDefinitions.LANGUAGE_ID)LangIDs.enumEnglishUS);
				ParameterInfo.AddLanguage((CWBaseDefinitions.LANGUAGE_ID)LangIDs.enumGerman);

				ParameterInfo.AddBusCategory("A12EA18C-3799-40B6-80F9-36A9E4CE51C3", "UC-PROG1", CWBaseDefinitions.COMMTYPE.CPT_SERIAL);

				// The tag is taken from the VarTag object of the main dataset, the same object
				// HandleIDtmParameter_SetParameters writes when an FDT document carries a tag.
				ParameterInfo.Tag = BOModule.GetObject (CWBaseDefinitions.DATASET.DS_MAIN, (int)VAR.VarTag).String; 

                result = true;
                Tracer.TraceOut();
            
            }
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.MODULE_COMMON, ex);
			}

			return result;
		}

		/// <summary>
		/// Builds the function menu: configuration and diagnosis as standard functions, measurement
		/// and trend inside a settings-overview group, and help, export, service and about as user
		/// functions. Entries with a GUI ProgId open their own window. Help, export and the
		/// download-commands export have none and are run by HandleIDtm_InvokeFunctionRequest under
		/// the same function ids.
		/// </summary>
		protected override bool CalculateFunctions(ref CWBaseDefinitions.FunctionInfo FuncInfo)
		{
			bool result = false;

			try
			{
                Tracer.TraceIn();
                                                
                CWBaseDefinitions.FunctionInfo FuncSettingsOverview = null;

                FuncInfo.AddStandardFunction(CWBaseDefinitions.APPLIDS.APPLID_MAIN_PARAMETER, "", "", DtmConsts.CFUNCID_CONFIGURATION, CWBaseDefinitions.STATUS.DOWNLOAD_STATUS_0, CWBaseDefinitions.FEATURE.FEATURE_MODAL, "", "", CWBaseDefinitions.DATASET.DS_MAIN, DtmConsts.CGUI_PROGID_CONFIGURATION);
                FuncSettingsOverview = FuncInfo.CreateFunctionGroup(CWBaseDefinitions.APPLIDS.APPLID_SETTINGS_OVERVIEW, "", "", CWBaseDefinitions.STATUS.DOWNLOAD_STATUS_0);
                FuncSettingsOverview.AddUserFunction(((BaseBo)BOModule).GetLangString(VAR.MenuDistance.ToString(),"#Measurement#"), "", "", DtmConsts.CFUNCID_MEASUREMENT, CWBaseDefinitions.STATUS.DOWNLOAD_STATUS_0, CWBaseDefinitions.FEATURE.FEATURE_NONMODAL, "", "", CWBaseDefinitions.DATASET.DS_MAIN, DtmConsts.CGUI_PROGID_MEASUREMENT);
                FuncSettingsOverview.AddUserFunction(((BaseBo)BOModule).GetLangString(VAR.MenuTrend.ToString(), "#Trend#"), "", "", DtmConsts.CFUNCID_TREND, CWBaseDefinitions.STATUS.DOWNLOAD_STATUS_0, CWBaseDefinitions.FEATURE.FEATURE_NONMODAL, "", "", CWBaseDefinitions.DATASET.DS_MAIN, DtmConsts.CGUI_PROGID_TREND);
                FuncInfo.AddStandardFunction(CWBaseDefinitions.APPLIDS.APPLID_DIAGNOSIS_STATUS, "", "", DtmConsts.CFUNCID_DIAGNOSIS, CWBaseDefinitions.STATUS.DOWNLOAD_STATUS_0, CWBaseDefinitions.FEATURE.FEATURE_NONMODAL, "", "", CWBaseDefinitions.DATASET.DS_MAIN, DtmConsts.CGUI_PROGID_DIAGNOSIS);
                FuncInfo.AddUserFunction(((BaseBo)BOModule).GetLangString(VAR.MenuHelp.ToString(), "#Help...#"), "", "", DtmConsts.CFUNCID_HELP, CWBaseDefinitions.STATUS.DOWNLOAD_STATUS_0, CWBaseDefinitions.FEATURE.FEATURE_NONE, "", "", CWBaseDefinitions.DATASET.DS_MAIN);
                FuncInfo.AddUserFunction(((BaseBo)BOModule).GetLangString(VAR.MenuExport.ToString(), "#Export#"), "", "", DtmConsts.CFUNCID_EXPORT, CWBaseDefinitions.STATUS.DOWNLOAD_STATUS_0, CWBaseDefinitions.FEATURE.FEATURE_NONE, "", "", CWBaseDefinitions.DATASET.DS_MAIN);
                // The download-commands export is listed only when the CREGBASE key under
                // HKEY_CURRENT_USER holds ExportDownloadCmdsFunction equal to "yes" in any letter
                // case; a missing key or value yields "" and hides the entry.
                if (GetRegValue(Registry.CurrentUser, DtmConsts.CREGBASE, "ExportDownloadCmdsFunction", "").ToUpper() == "YES")
                {
                    FuncInfo.AddUserFunction(((BaseBo)BOModule).GetLangString(VAR.MenuExportDownloadCmds.ToString(), "#Export Donwload Cmds#"), "", "", DtmConsts.CFUNCID_EXPORTDOWNLOADCMDS, CWBaseDefinitions.STATUS.DOWNLOAD_STATUS_0, CWBaseDefinitions.FEATURE.FEATURE_NONE, "", "", CWBaseDefinitions.DATASET.DS_MAIN);
                }
                FuncInfo.AddUserFunction(((BaseBo)BOModule).GetLangString(VAR.MenuService.ToString(), "#Service#"), "", "", DtmConsts.CFUNCID_SERVICE, CWBaseDefinitions.STATUS.DOWNLOAD_STATUS_0, CWBaseDefinitions.FEATURE.FEATURE_NONMODAL, "", "", CWBaseDefinitions.DATASET.DS_MAIN, DtmConsts.CGUI_PROGID_SERVICE);
                FuncInfo.AddUserFunction(((BaseBo)BOModule).GetLangString(VAR.LabelAbout.ToString(), "#About#"), "", "", DtmConsts.CFUNCID_ABOUT, CWBaseDefinitions.STATUS.DOWNLOAD_STATUS_0, CWBaseDefinitions.FEATURE.FEATURE_NONMODAL, "", "", CWBaseDefinitions.DATASET.DS_MAIN, DtmConsts.CGUI_PROGID_ABOUT);

				result = true;
				Tracer.TraceOut();
            
            }
            catch (Exception ex)
            {
                Tracer.Exception(TRACE_MODULE.MODULE_COMMON, ex);
            }

			return result;
		}
		
		protected override void Handle_LoadPersistentData(Hashtable xmlres)
		{
			try
			{
				Tracer.TraceIn();

				// The base loads the stored data first, and OnPersistentDataLoaded is called only
				// after that load has finished.
				base.Handle_LoadPersistentData(xmlres);

				((DtmBo)BOModule).OnPersistentDataLoaded();

				Tracer.TraceOut();
			
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.MODULE_COMMON, ex);
			}
		}

		protected override bool CheckLicense(string DtmDeviceName)
		{
			return true;
		}

		protected override void  UncheckLicense()
		{
		}

        /// <summary>
        /// Accepts the communication unless the parent DTM in the topology reports a version below
        /// 1.2. Because result starts true, a missing parent, a parent without IDtmParameter, or a
        /// missing version attribute all leave the communication accepted.
        /// </summary>
        protected override bool HandleIDtm_SetCommunication(IFdtCommunication communication)
        {
            bool result = false;

            try
            {
                Tracer.TraceIn();

                string parentSystemTag = "";
                string[] childSystemTags = null;

                result = true;

                // The parent is looked up from this DTM's own SystemTag.
                if (Topology.GetParentNodes(SystemTag, ref parentSystemTag, ref childSystemTags))
                {
                    object systemTagDTM = Topology.GetDtmForSystemTag(parentSystemTag);
                    if (systemTagDTM != null)
                    {
                        IDtmParameter systemTagDTMParam = systemTagDTM as IDtmParameter;
                        if (systemTagDTMParam != null)
                        {
                            // The parent's parameters are requested in FDT XML form, and the
                            // version attribute of its device type is read from them.
                            XmlSeeker seeker = new XmlSeeker(systemTagDTMParam.GetParameters("FDT"));

                            XmlNode versionNode = seeker.SelectSingleNode("//x:FDT/fdt:DtmDeviceType/fdt:VersionInformation/@version");
                            if (versionNode != null)
                            {
                                string version = versionNode.Value;
                                long ucprogVersion = 0;

                                // The version number is built as major * 1000 plus the next
                                // dot-separated part: "1.2.5" gives 1000 + 2 = 1002 and passes,
                                // while "1.1" gives 1001 and is refused with the not-compatible
                                // message.
                                ucprogVersion = 1000 * ToolFunctions.ToInt(ToolFunctions.NextString(ref version, "."));
                                ucprogVersion = ucprogVersion + ToolFunctions.ToInt(ToolFunctions.NextString(ref version, "."));
                                if (ucprogVersion < 1002)
                                {
                                    result = false;
                                    Events.OnErrorMessage(((BaseBo)BOModule).GetLangStringMsg(VAR.MsgUCPROG1NotCompatible.ToString()));
                                }
                            }
                        }
                        // The release runs whenever GetDtmForSystemTag returned a DTM, even one
                        // lacking IDtmParameter, so each get is paired with a release.
                        Topology.ReleaseDtmForSystemTag(parentSystemTag);
                    }
                }
                
                Tracer.TraceOut();
            
            }
            catch (Exception ex)
            {
                Tracer.Exception(TRACE_MODULE.MODULE_COMMON, ex);
            }

            return result;
        }

        protected override bool HandleIDtm_GetFunctions(string operationState, ref string FktInfo)
		{
			bool result = false;

			try
			{
				Tracer.TraceIn();
				
				// Only the "USER_DEMAND" state calls RecalculateFunctions before the base fills
				// FktInfo; other states go straight to the base.
				if (operationState == "USER_DEMAND")
				{
					RecalculateFunctions(false);
				}
				result = base.HandleIDtm_GetFunctions(operationState, ref FktInfo);

				Tracer.TraceOut();
			
            }
            catch (Exception ex)
            {
                Tracer.Exception(TRACE_MODULE.MODULE_COMMON, ex);
            }

			return result;
		}

        /// <summary>
        /// Handles only the help, export and download-commands export ids; any other id leaves
        /// bFunctionPerformed false, sends no finished event and returns false.
        /// </summary>
        protected override bool HandleIDtm_InvokeFunctionRequest(string invokeId, long functionId, string functionCall)
        {
            bool result = false;
            
            try
            {
                Tracer.TraceIn();
                
                bool bFunctionPerformed = false;

                switch (functionId)
                {
                    case DtmConsts.CFUNCID_HELP:
                        {
                            string sHelpFile = "";
                            // $(LCID) is replaced by the language id in hex, so 1031 becomes "407"
                            // and 1033 becomes "409". If that file is missing, the default help
                            // name gets the same substitution and is opened without an existence
                            // check.
                            sHelpFile = ((DtmBo)BOModule).DeviceDesription.HelpFilename.Replace("$(LCID)", LanguageId.ToString("X"));
                            if (System.IO.File.Exists(sHelpFile) == false)
                            {
                                sHelpFile = ((DtmBo)BOModule).DeviceDesription.DefHelpFilename.Replace("$(LCID)", LanguageId.ToString("X"));
                            }

                            result = ToolFunctions.RunShellExecute(sHelpFile);
                            bFunctionPerformed = true;

                        }
                        break;
                    case DtmConsts.CFUNCID_EXPORT:
                        {
                            result = new ExportImportDeviceData(Tracer, (BaseBo)BOModule).ExportToFile();
                            bFunctionPerformed = true;

                        }
                        break;
                    case DtmConsts.CFUNCID_EXPORTDOWNLOADCMDS:
                        {
                            result = new ExportDeviceDownloadData(Tracer, (DtmBo)BOModule).ExportToFile();
                            bFunctionPerformed = true;

                        }
                        break;
                }

                if (bFunctionPerformed == true)
                {
                    // The finished event is sent only for ids handled here and carries the same
                    // result that the method returns.
                    Events.OnInvokedFunctionFinished(invokeId, result);
                }

                Tracer.TraceOut();
            
            }
            catch (Exception ex)
            {
                Tracer.Exception(TRACE_MODULE.MODULE_COMMON, ex);
            }

            return result;
        }

		/// <summary>
		/// Reports one device type for each entry in the DtmBo description list; a null list adds
		/// none, which leaves only the module data set by Initialize.
		/// </summary>
		protected override void HandleIDtmInformation_GetInformation(ref InformationInfo DtmInfo)
		{
			try
			{
				Tracer.TraceIn();

				DeviceDesription[] deviceDesriptionList = null;
                
                DtmInfo.Initialize(DtmConsts.CDEV_MODULE, DtmConsts.CDEV_COMPANY, CWBaseDefinitions.DTMACCESS.DTM_ACCESS_GUI, DtmConsts.CDEV_VERSION, DtmConsts.CDEV_DATE);

                deviceDesriptionList = ((DtmBo)BOModule).DeviceDescriptionList.GetDeviceDescriptionList();
                if (deviceDesriptionList != null)
				{   
                    for (int i = 0; i < deviceDesriptionList.Length; i++)
                    {
                        DtmInfo.AddDeviceType(DtmConsts.GetDTMInfo(deviceDesriptionList[i], DtmDataPath));
                    }
				}				
				Tracer.TraceOut();
			
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.MODULE_COMMON, ex);
			}
		}

		protected override bool HandleIDtmDocumentation_GetDocumentation(string strXMLFDTFunctionCall, int functionId, ref string strXMLFDTDocumentation)
		{
			bool result = false;

			try
			{
				Tracer.TraceIn();
				
                string sPrintMenu = "";
                PrintRootMenu printMenu = null;
			
                // Only the configuration function maps to a print menu, named after
                // VAR.MenuParameter. Every other id leaves sPrintMenu empty, so the method returns
                // false and leaves strXMLFDTDocumentation untouched.
                switch (functionId)
				{
                    case DtmConsts.CFUNCID_CONFIGURATION:
						sPrintMenu = VAR.MenuParameter.ToString();
						break;
				}

				if(sPrintMenu != "")
				{
					printMenu = ((DtmBo)BOModule).GetPrintMenu(sPrintMenu);
                    if(printMenu != null)
                    {
                        strXMLFDTDocumentation = printMenu.GetPrintXml(this);
                        // An empty XML string counts as failure even though it has already been
                        // assigned to the out value.
                        result = (strXMLFDTDocumentation != "");
                    }
				}

				Tracer.TraceOut();
			
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.MODULE_COMMON, ex);
			}

			return result;
		}

		/// <summary>
		/// Copies a tag attribute from the incoming FDT document into VarTag and flags it
		/// OS_MANDATORY_CHANGED before the base handles the document; if the attribute is absent,
		/// the stored tag stays as it was.
		/// </summary>
		protected override bool HandleIDtmParameter_SetParameters(string parameterPath, string FdtXmlDocument)
		{
			bool result = false;

			try
			{
				Tracer.TraceIn();
                
                XmlSeeker seeker = new XmlSeeker(FdtXmlDocument);
                XmlNode xmlTag = null;

                //--- Tag-Daten holen
                xmlTag = seeker.SelectSingleNode("//x:FDT/x:DtmDevice/@fdt:tag");
                if (xmlTag != null)
                {
                    CWGenericBase.CWGenericDataType dtTag = BOModule.GetObject(CWBaseDefinitions.DATASET.DS_MAIN, (int)VAR.VarTag);

                    dtTag.Value = xmlTag.InnerText;
                    dtTag.Status = CWBaseDefinitions.OBJECT_STATUS.OS_MANDATORY_CHANGED;
                }
                
				result = base.HandleIDtmParameter_SetParameters(parameterPath, FdtXmlDocument);

				Tracer.TraceOut();
			
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.MODULE_COMMON, ex);
			}

			return result;
		}

        #endregion
    }
}
