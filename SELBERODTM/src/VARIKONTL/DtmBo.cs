/*
 * Builds and maintains the parameter dataset of a device DTM that talks to the hardware through
 * UCPROG1 command objects. OnInitializeDataset reads a device description and creates the dataset
 * objects, a print-menu tree and the command table, so it must run before GetCmd, the list
 * properties or any transfer. Before a download, PrepareDownload maps GUI-only no-echo and
 * failure-output settings onto the values the commands send. After a finished upload, the
 * transaction callback derives those settings back and checks that the signal and hardware groups
 * agree. Change handlers keep Validity flags and display texts in step with raw values, and
 * OnPersistentDataLoaded replays them after stored data is loaded.
 */
using System;
using System.Collections;

using CWGenericBase;

using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DeviceDescription;
using SELBERO.DTM.UCPROG1;
using SELBERO.DTM.Cmds;
using SELBERO.DTM.Printing;
using SELBERO.DTM.General;
using SELBERO.DTM.UI.Forms;

using CWBaseDefinitions;

namespace SELBERO.DTM.VARIKONTL
{
	/// <summary>
	/// Derives from BaseBo for dataset storage and implements ITransactionCallback, so it can pass
	/// itself as the callback of each TransactionRequest it makes. ComVisible(false) keeps the type
	/// hidden from COM.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DtmBo : SELBERO.DTM.BusinessObject.BaseBo, CWGenericBase.ITransactionCallback
	{
		/// <summary>
		/// Every registered command, keyed by its Hashkey. GetCmd and OnTransactionResponse look
		/// commands up here, and Hashtable.Add throws during initialization if two commands share a
		/// Hashkey.
		/// </summary>
		private Hashtable m_CmdList = null;
		/// <summary>
		/// Commands read on a full upload, kept in registration order. The follow-up upload after a
		/// factory reset enqueues exactly this list.
		/// </summary>
		private ArrayList m_UploadCmdList = null;
		/// <summary>
		/// Commands written on download. AddCmd only adds a command here when it also goes to the
		/// upload list, so this list is always a subset of it; for example, Temperature is uploaded
		/// but never downloaded.
		/// </summary>
		private ArrayList m_DownloadCmdList = null;
		/// <summary>
		/// Cyclic reader built around the single display-read command at the very end of
		/// OnInitializeDataset.
		/// </summary>
		private DtmCyclicDataReader m_CyclicDataReader = null;
		/// <summary>
		/// Choice returned by the factory-settings dialog. It is stored when the dialog closes and
		/// read later, when the reset reply arrives in OnTransactionResponse.
		/// </summary>
		private bool m_UploadAfterResetFactorySettings = false;
		/// <summary>
		/// True when the device description reports RainBlanking support. It decides which
		/// evaluation methods are offered and whether the filter variables, their print entries and
		/// their commands exist.
		/// </summary>
		private bool m_RainblankingFlag = false;
        /// <summary>
        /// Manufacturer text for VarDeviceManufacturer. The default stays unless the device
        /// description supplies a non-empty vendor.
        /// </summary>
        private string m_Vendor = "EXAMPLE SENSORS";
        /// <summary>
        /// Passes the data path and the alternative device list path to BaseBo and only creates
        /// empty command containers. OnInitializeDataset fills them later.
        /// </summary>
        public DtmBo(string datapath)
            : base(datapath, DtmConsts.AlternativeDeviceListPath)
		{
            m_CmdList = new Hashtable();
			m_DownloadCmdList = new ArrayList();
			m_UploadCmdList = new ArrayList();
		}
		
		/// <summary>
		/// Registers a command in the lookup table and, depending on the flags, in the transfer
		/// lists. With updownloadflag false the command is lookup-only (actions, identity fields,
		/// the cyclic read). With true it joins the upload list, and with downloadflag also true it
		/// joins the download list. Example: (cmd, true, false) is read on upload but never written
		/// on download.
		/// </summary>
		private void AddCmd(UCPROG1BaseCmd cmd, bool updownloadflag, bool downloadflag)
		{
			m_CmdList.Add(cmd.Hashkey, cmd);
			if (updownloadflag)
			{
				m_UploadCmdList.Add(cmd);
				if (downloadflag)
				{
					m_DownloadCmdList.Add(cmd);
				}
			}
		}
		
		/// <summary>
		/// Shorthand for the usual case, where anything that is uploaded is also downloaded.
		/// </summary>
		private void AddCmd(UCPROG1BaseCmd cmd, bool updownloadflag)
		{
			AddCmd(cmd, updownloadflag, true);
		}
		
		/// <summary>
		/// Each Add...Cmd helper below builds one UCPROG1 command of its payload type, bound to one
		/// variable id cast from VAR, and passes it to AddCmd with the same list flags.
		/// </summary>
		private void AddStringCmd(UCPROG1CMD cmd, VAR var, bool updownloadflag)
		{
            AddCmd(new UCPROG1StringCmd(this, cmd, (int)var), updownloadflag);
		}
		
		/// <summary>
		/// Same as the plain string helper, but sets WriteTimeout on the command before registering
		/// it. DeviceTag uses this overload with 1000.
		/// </summary>
		private void AddStringCmd(UCPROG1CMD cmd, VAR var, bool updownloadflag, int writetimeout)
		{
            UCPROG1StringCmd newCmd = new UCPROG1StringCmd(this, cmd, (int)var);
			newCmd.WriteTimeout = writetimeout;
			AddCmd(newCmd, updownloadflag);
		}
		
		/// <summary>
		/// Fixed-format string command with a template and a padding flag. UserCode1 and UserCode2
		/// use templates of eight and four zeros, the same widths WriteGUIValue pads to.
		/// </summary>
		private void AddFixedStringCmd(UCPROG1CMD cmd, VAR var, string template, bool leftpad, bool updownloadflag)
		{
            AddCmd(new UCPROG1FixedStringCmd(this, cmd, (int)var, template, leftpad), updownloadflag);
		}
		
		private void AddFloatCmd(UCPROG1CMD cmd, VAR var, bool updownloadflag)
		{
            AddCmd(new UCPROG1FloatCmd(this, cmd, (int)var), updownloadflag);
		}
		
		/// <summary>
		/// Float overload that exposes downloadflag, so a float value can be made upload-only.
		/// </summary>
		private void AddFloatCmd(UCPROG1CMD cmd, VAR var, bool updownloadflag, bool downloadflag)
		{
            AddCmd(new UCPROG1FloatCmd(this, cmd, (int)var), updownloadflag, downloadflag);
		}
		
		private void AddFloatNECmd(UCPROG1CMD cmd, VAR var, bool updownloadflag)
		{
            AddCmd(new UCPROG1FloatNECmd(this, cmd, (int)var), updownloadflag);
		}
		
		private void AddFODCmd(UCPROG1CMD cmd, VAR var, VAR varon, VAR varoff, bool updownloadflag)
		{
            AddCmd(new UCPROG1FODCmd(this, cmd, (int)var, (int)varon, (int)varoff), updownloadflag);
		}
		
		private void AddIntCmd(UCPROG1CMD cmd, VAR var, bool updownloadflag)
		{
            AddCmd(new UCPROG1IntCmd(this, cmd, (int)var), updownloadflag);
		}
		
		/// <summary>
		/// Takes the command text as a string instead of a UCPROG1CMD value. The rain-blanking
		/// filter commands are registered through this overload.
		/// </summary>
		private void AddIntCmd(string cmd, VAR var, bool updownloadflag)
		{
            AddCmd(new UCPROG1IntCmd(this, cmd, (int)var), updownloadflag);
		}
		
		/// <summary>
		/// One command carries the main variable plus the extra ids in vars. For example,
		/// BlindRange also carries VarRangeReduction.
		/// </summary>
		private void AddIntListCmd(UCPROG1CMD cmd, VAR var, bool updownloadflag, params int[] vars)
		{
            AddCmd(new UCPROG1IntListCmd(this, cmd, (int)var, vars), updownloadflag);
		}
		
		/// <summary>
		/// The enum items are cmditem followed by cmditems. Calls that pass an array and calls that
		/// pass separate strings both end up in the same params array.
		/// </summary>
		private void AddEnumItemCmd(UCPROG1CMD cmd, VAR var, bool updownloadflag, string cmditem, params string[] cmditems)
		{
            AddCmd(new UCPROG1EnumItemCmd(this, cmd, (int)var, cmditem, cmditems), updownloadflag);
		}
		
		private void AddEnumItemCmd(string cmd, VAR var, bool updownloadflag, string cmditem, params string[] cmditems)
		{
            AddCmd(new UCPROG1EnumItemCmd(this, cmd, (int)var, cmditem, cmditems), updownloadflag);
		}
		
		/// <summary>
		/// Action commands carry a success and a failure message key and are registered
		/// lookup-only. They never take part in upload or download and must be started explicitly,
		/// as WriteGUIValue does for FactoryReset.
		/// </summary>
		private void AddActionCmd(UCPROG1CMD cmd, string successmsg, string failmsg)
		{
            AddCmd(new UCPROG1ActionCmd(this, cmd, successmsg, failmsg), false);
		}
		
		/// <summary>
		/// Copies the numeric temperature into the display string variable as text. Like every
		/// handler here, it traces exceptions instead of letting them escape.
		/// </summary>
		public void OnTemperatureChanged(CWGenericDataType Changed)
		{
			try
			{
				Tracer.TraceIn();
                GetObject(DATASET.PDS, (int)VAR.VarDisplayTemperature).Value = Changed.String;
				
				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_BO, ex);
			}
		}
		
		/// <summary>
		/// Handles the hysteresis unit of the suffix-11 pair, which is listed under output 1. Value
		/// 1 selects percent, so the percent variable becomes valid and the millimetre variable
		/// invalid; any other value, for example 0, does the opposite. The next three handlers
		/// apply the same rule to the other suffixes.
		/// </summary>
		public void OnHysteresisUnit11Changed(CWGenericDataType Changed)
		{
			try
			{
				Tracer.TraceIn();
				
				bool percentUnit = (Changed.Int == 1);
				GetObject(DATASET.PDS, (int)VAR.VarSwitchHysteresis11).Validity = !percentUnit;
				GetObject(DATASET.PDS, (int)VAR.VarSwitchHysteresisPercent11).Validity = percentUnit;
				
				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_BO, ex);
			}
		}
		
		/// <summary>
		/// Same rule for the suffix-12 pair, whose objects are only created when the device has at
		/// least two digital outputs.
		/// </summary>
		public void OnHysteresisUnit12Changed(CWGenericDataType Changed)
		{
			try
			{
				Tracer.TraceIn();
				
				bool percentUnit = (Changed.Int == 1);
				GetObject(DATASET.PDS, (int)VAR.VarSwitchHysteresis12).Validity = !percentUnit;
				GetObject(DATASET.PDS, (int)VAR.VarSwitchHysteresisPercent12).Validity = percentUnit;
				
				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_BO, ex);
			}
		}
		
		public void OnHysteresisUnit21Changed(CWGenericDataType Changed)
		{
			try
			{
				Tracer.TraceIn();
				
				bool percentUnit = (Changed.Int == 1);
				GetObject(DATASET.PDS, (int)VAR.VarSwitchHysteresis21).Validity = !percentUnit;
				GetObject(DATASET.PDS, (int)VAR.VarSwitchHysteresisPercent21).Validity = percentUnit;
				
				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_BO, ex);
			}
		}
		
		public void OnHysteresisUnit22Changed(CWGenericDataType Changed)
		{
			try
			{
				Tracer.TraceIn();
				
				bool percentUnit = (Changed.Int == 1);
				GetObject(DATASET.PDS, (int)VAR.VarSwitchHysteresis22).Validity = !percentUnit;
				GetObject(DATASET.PDS, (int)VAR.VarSwitchHysteresisPercent22).Validity = percentUnit;
				
				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_BO, ex);
			}
		}
		
		/// <summary>
		/// Sets Validity of the method parameters from the chosen method and the rain-blanking
		/// flag. Without rain blanking, PM_MM enables M_M and M_N, and PM_M enables P_W, P_D and
		/// P_C. With rain blanking both groups stay invalid, and only AF enables the filter
		/// variables. Standard, or any other value, leaves all of them invalid. Example: no rain
		/// blanking and PM_M gives the P_* variables true and the M_* variables false.
		/// </summary>
		public void OnEvalutationMethodChanged(CWGenericDataType Changed)
		{
			try
			{
				Tracer.TraceIn();
				bool PM_MMValidity = false;
				bool PM_PValidity = false;
				bool AFValidity = false;
				
				switch (Changed.Int)
				{
					case (int)enumEvaluationMethodVal.PM_MM:
						if (!m_RainblankingFlag)
						{
							PM_MMValidity = true;
						}
						break;
					case (int)enumEvaluationMethodVal.PM_M:
						if (!m_RainblankingFlag)
						{
							PM_PValidity = true;
						}
						break;
					case (int)enumEvaluationMethodVal.AF:
						if (m_RainblankingFlag)
						{
							AFValidity = true;
						}
						break;
				}
				
				GetObject(DATASET.PDS, (int)VAR.VarEvaluationMethod_M_M).Validity = PM_MMValidity;
				GetObject(DATASET.PDS, (int)VAR.VarEvaluationMethod_M_N).Validity = PM_MMValidity;
				GetObject(DATASET.PDS, (int)VAR.VarEvaluationMethod_P_W).Validity = PM_PValidity;
				GetObject(DATASET.PDS, (int)VAR.VarEvaluationMethod_P_D).Validity = PM_PValidity;
				GetObject(DATASET.PDS, (int)VAR.VarEvaluationMethod_P_C).Validity = PM_PValidity;
				
				// The filter variables are only created when rain blanking is supported, so they
				// are touched only under the same flag.
				if (m_RainblankingFlag)
				{
					GetObject(DATASET.PDS, (int)VAR.VarEchoMeasureCount).Validity = AFValidity;
					GetObject(DATASET.PDS, (int)VAR.VarAmplitudeWeakening).Validity = AFValidity;
					GetObject(DATASET.PDS, (int)VAR.VarFilterAcceptanceWidth).Validity = AFValidity;
					GetObject(DATASET.PDS, (int)VAR.VarFilterSetup).Validity = AFValidity;
					GetObject(DATASET.PDS, (int)VAR.VarAmplitudeThreshold1).Validity = AFValidity;
					GetObject(DATASET.PDS, (int)VAR.VarAmplitudeThreshold2).Validity = AFValidity;
					GetObject(DATASET.PDS, (int)VAR.VarFirstEcho).Validity = AFValidity;
				}
				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_BO, ex);
			}
		}
		
		/// <summary>
		/// Turns the raw float distance into display text with two decimals, for example 123.456
		/// becomes "123.46", using the current culture's decimal separator. A reading of zero or
		/// below shows as an empty string. Validity is copied from the raw value.
		/// </summary>
		public void OnDistanceChanged(CWGenericDataType Changed)
		{
			try
			{
				Tracer.TraceIn();
				
				CWGenericDataType Dist = GetObject(DATASET.PDS, (int)VAR.VarDistance);
				if (Changed.Float > 0)
				{
					Dist.Value = Changed.Float.ToString("0.00");
				}
				else
				{
					Dist.Value = "";
				}
				
				Dist.Validity = Changed.Validity;
				
				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_BO, ex);
			}
		}
		
		/// <summary>
		/// Formats the analog output reading with a unit taken from the stored output type. Type
		/// "U" gives volts, for example 4.5 becomes "4.50 V"; any other type, including an empty
		/// one, gives mA.
		/// </summary>
		public void OnAnalogOutChanged(CWGenericDataType Changed)
		{
			try
			{
				Tracer.TraceIn();
				if (GetObject(DATASET.PDS, (int)VAR.VarDeviceAnalogOutputType).String == "U")
				{
					GetObject(DATASET.PDS, (int)VAR.VarAnalogOutText).Value = Changed.Float.ToString("0.00") + " V";
				}
				else
				{
					GetObject(DATASET.PDS, (int)VAR.VarAnalogOutText).Value = Changed.Float.ToString("0.00") + " mA";
				}
				
				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_BO, ex);
			}
		}
		
		/// <summary>
		/// Builds everything from the device description in a fixed order: vendor and rain-blanking
		/// flag, all dataset objects, the print-menu tree, the commands, and last the cyclic
		/// reader. Feature checks decide which groups exist: NumDigitalOutput &gt; 0 or &gt; 1, a
		/// non-empty AnalogOutputType, and rain blanking. The later sections repeat these checks
		/// for their gated groups. Any exception is traced, and initialization stops at the point
		/// where it failed.
		/// </summary>
		protected override void OnInitializeDataset(DeviceDesription devdesc)
		{
			try
			{
				Tracer.TraceIn();
				UCPROG1BaseCmd cmd = null;
				//isLSU设备标识：为TRUE，对应部分数据持久化特殊处理LSU需求下暂时传感器循环更新时间
				bool isLSU = false;
				CWGenericDataType evaluationMethod = null;
				// An empty vendor string in the description keeps the default m_Vendor.
				if(devdesc.Vendor != ""){
                    m_Vendor = devdesc.Vendor;
				}
			
				// Must be set before any objects are added, because it gates the filter variables,
				// the valid evaluation methods, their print entries and their commands below.
				m_RainblankingFlag = (devdesc.EvaluationSupport == SELBERO.DTM.DeviceDescription.DeviceDesription.enumEvaluationSupport.RainBlanking);
				
				// Stores device-description facts as transient objects so other code can read them
				// back. For example, OnAnalogOutChanged reads VarDeviceAnalogOutputType and
				// OnPersistentDataLoaded reads VarDeviceNumOutputDigital.
				AddObjectInt((int)VAR.VarDeviceName, devdesc.DeviceName, "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarDevicePicture, devdesc.DevicePicture, "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarDeviceNumOutputDigital, devdesc.NumDigitalOutput, "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarDeviceAnalogOutputType, devdesc.AnalogOutputType, "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarDeviceMeasurementDistance, devdesc.MeasurementDistance, "", PERSISTENT.TRANSIENT, true, null, false);
				// Booleans from the description are stored as 1 or 0.
				AddObjectInt((int)VAR.VarNoEchoSwitchPoint, (devdesc.NoEchoSwitchPoint ? 1 : 0), "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarSwitchNegativ, (devdesc.SwitchNegativ ? 1 : 0), "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarTeachRangeMin, 0, "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarTeachRangeMax, 0, "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarSwitchPointLow, 0, "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarResetDtmToDefaults, 0, "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarDTMCommTypeText, "UC-PROG1", "", PERSISTENT.TRANSIENT, true, null, false);
                AddObjectInt((int)VAR.VarDtmVersion, DtmConsts.CDEV_VERSION, "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarDtmBuildDate, DtmConsts.CDEV_DATE.ToShortDateString(), "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarDTMReleaseNote, "", "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarDeviceManufacturer, m_Vendor, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false);
				AddObjectInt((int)VAR.VarDeviceType, devdesc.DeviceName, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false);
				AddObjectInt((int)VAR.VarDeviceFunction, GetLangString(VAR.LabelDeviceDescription.ToString(), ""), "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false);
				AddObjectInt((int)VAR.VarDevicePartNumber, devdesc.DevicePartnumber, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.SaveAlways, false);
				// Identity fields start as "-/-" until their string commands, registered
				// lookup-only further down, supply a value.
				AddObjectInt((int)VAR.VarDeviceSerial, "-/-", "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false, false, "-/-");
				AddObjectInt((int)VAR.VarFirmware, "-/-", "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false, false, "-/-");
				AddObjectInt((int)VAR.VarFirmwareVersion, "-/-", "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false, false, "-/-");
				AddObjectInt((int)VAR.VarFirmwareDate, "-/-", "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false, false, "-/-");
				// VarTag uses the inherited OnTagChanged handler; no other object here is wired to
				// it.
				AddObjectInt((int)VAR.VarTag, "", "", PERSISTENT.VOLATILE, true, new CWGenericBase.ObjectChanged(OnTagChanged), true);
				AddObjectInt((int)VAR.VarUserCode1, "", "", PERSISTENT.VOLATILE, true, null, true);
				AddObjectInt((int)VAR.VarUserCode2, "", "", PERSISTENT.VOLATILE, true, null, true);
				AddObjectInt((int)VAR.VarUserDescriptionText, "", "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarBeamWidth, 0, "", PERSISTENT.VOLATILE, true, null, true);
				AddObjectInt((int)VAR.VarConstantBurstTime, 0, "", PERSISTENT.VOLATILE, true, null, true);
				AddObjectInt((int)VAR.VarSensorCycleTime, 0, "ms", PERSISTENT.VOLATILE, !isLSU, null, true);
				AddObjectInt((int)VAR.VarBlindRange, 0, "", PERSISTENT.VOLATILE, true, null, true);
				AddObjectInt((int)VAR.VarRangeReduction, 0, "", PERSISTENT.VOLATILE, true, null, true);
				AddObjectInt((int)VAR.VarMeasurementMode, 0, "", PERSISTENT.VOLATILE, !isLSU, null, true);
				AddObjectInt((int)VAR.MenuTemperature, "", "", PERSISTENT.TRANSIENT, true, null, false);
				// Raw temperature, filled by the cyclic read and the Temperature command.
				// OnTemperatureChanged copies it into VarDisplayTemperature.
				AddObjectInt((int)VAR.VarTemperature, 0f, "°C", PERSISTENT.TRANSIENT, true, new CWGenericBase.ObjectChanged(OnTemperatureChanged), enumReadOnlyHandling.SaveAlways, false);
				AddObjectInt((int)VAR.VarDisplayTemperature, "-/-", "°C", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false, false, "-/-");
				AddObjectInt((int)VAR.VarTemperatureCompensation, 0, "", PERSISTENT.VOLATILE, true, null, true);
				// Working temperature starts at 25 °C and travels together with
				// VarTemperatureCompensation in one DTC command.
				AddObjectInt((int)VAR.VarWorkingTemperature, 25f, "°C", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				// Button objects like this one act as triggers. Writing them through WriteGUIValue
				// runs an action instead of storing a setting.
				AddObjectInt((int)VAR.ButtonSetAmbientTemperature, 0, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false);
				AddObjectInt((int)VAR.MenuEvaluation, "", "", PERSISTENT.TRANSIENT, true, null, false);
				// The returned object is kept so its allowed enum values can be narrowed once the
				// rain-blanking choice is applied below.
				evaluationMethod = AddObjectInt((int)VAR.VarEvaluationMethod, 0, "", PERSISTENT.VOLATILE, true, new CWGenericBase.ObjectChanged(OnEvalutationMethodChanged), true);
				
				if (m_RainblankingFlag)
				{
					AddObjectInt((int)VAR.VarEchoMeasureCount, 0, "", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarAmplitudeWeakening, 0, "%", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarFilterAcceptanceWidth, 0, "", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarFilterSetup, 0, "", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarAmplitudeThreshold1, 0, "", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarAmplitudeThreshold2, 0, "", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarFirstEcho, 0, "", PERSISTENT.VOLATILE, true, null, true);
					
					// With rain blanking only Standard and AF can be chosen, so
					// OnEvalutationMethodChanged can never enable the PM-based parameters.
					evaluationMethod.SetValidEnums(new int[] { (int)enumEvaluationMethodVal.Standard, (int)enumEvaluationMethodVal.AF });
				}
				else
				{
					// Without rain blanking AF is not offered, which is why the filter variables
					// were not created.
					evaluationMethod.SetValidEnums(new int[] { (int)enumEvaluationMethodVal.Standard, (int)enumEvaluationMethodVal.PM_M, (int)enumEvaluationMethodVal.PM_MM });
				}
				
				AddObjectInt((int)VAR.VarEvaluationMethod_M_M, 0, "", PERSISTENT.VOLATILE, true, null, true);
				AddObjectInt((int)VAR.VarEvaluationMethod_M_N, 0, "", PERSISTENT.VOLATILE, true, null, true);
				AddObjectInt((int)VAR.VarEvaluationMethod_P_W, 0, "", PERSISTENT.VOLATILE, true, null, true);
				AddObjectInt((int)VAR.VarEvaluationMethod_P_D, 0, "%", PERSISTENT.VOLATILE, true, null, true);
				AddObjectInt((int)VAR.VarEvaluationMethod_P_C, 0, "", PERSISTENT.VOLATILE, true, null, true);
				// The delay mode, failure-output delays and echo-loss delays hold the values
				// actually sent to the device. PrepareDownload fills them from the VarNoEcho*
				// settings, and the read branch of the transaction callback derives those settings
				// back.
				AddObjectInt((int)VAR.VarFailureOutputDelayMode, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.SaveAlways, true);
				AddObjectInt((int)VAR.VarFailureOutputOnDelay, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.SaveAlways, true);
				AddObjectInt((int)VAR.VarFailureOutputOffDelay, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.SaveAlways, true);
				AddObjectInt((int)VAR.VarNoEchoDelayOnDelay, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.SaveAlways, true);
				AddObjectInt((int)VAR.VarNoEchoDelayOffDelay, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.SaveAlways, true);
				// GUI-side no-echo setting: a mode and its two delays. No command carries these
				// three values directly.
				AddObjectInt((int)VAR.VarNoEchoMode, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarNoEchoOnDelay, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarNoEchoOffDelay, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				
				// Output 1 objects exist only when the device has at least one digital output. The
				// determine variables and their buttons capture the live distance through
				// WriteGUIValue.
				if (devdesc.NumDigitalOutput > 0)
				{
					AddObjectInt((int)VAR.MenuOutput1, "", "", PERSISTENT.TRANSIENT, true, null, false);
					AddObjectInt((int)VAR.VarOutputFunction1, 0, "", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchType1, 0, "", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchDistance11, 0f, "mm", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchDistance21, 0f, "mm", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchDistanceDetermine11, 0f, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false, false, 0);
					AddObjectInt((int)VAR.VarSwitchDistanceDetermine21, 0f, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false, false, 0);
					AddObjectInt((int)VAR.ButtonSwitchDistanceDetermine11, 0, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false);
					AddObjectInt((int)VAR.ButtonSwitchDistanceDetermine21, 0, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false);
					AddObjectInt((int)VAR.VarSwitchHysteresis11, 0f, "mm", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchHysteresis21, 0f, "mm", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchHysteresisPercent11, 0f, "%", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchHysteresisPercent21, 0f, "%", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchHysteresisUnit11, 0, "", PERSISTENT.VOLATILE, true, new CWGenericBase.ObjectChanged(OnHysteresisUnit11Changed), true);
					AddObjectInt((int)VAR.VarSwitchHysteresisUnit21, 0, "", PERSISTENT.VOLATILE, true, new CWGenericBase.ObjectChanged(OnHysteresisUnit21Changed), true);
					AddObjectInt((int)VAR.VarBarrierOffsetNear1, 0, "mm", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarBarrierOffsetFar1, 0, "mm", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarOutputOnDelay1, 0, "cycles", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarOutputOffDelay1, 0, "cycles", PERSISTENT.VOLATILE, true, null, true);
				}
				
				// The same set for output 2, created only when the device has two or more digital
				// outputs.
				if (devdesc.NumDigitalOutput > 1)
				{
					AddObjectInt((int)VAR.MenuOutput2, "", "", PERSISTENT.TRANSIENT, true, null, false);
					AddObjectInt((int)VAR.VarOutputFunction2, 0, "", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchType2, 0, "", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchDistance12, 0f, "mm", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchDistance22, 0f, "mm", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchDistanceDetermine12, 0f, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false, false, 0);
					AddObjectInt((int)VAR.VarSwitchDistanceDetermine22, 0f, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false, false, 0);
					AddObjectInt((int)VAR.ButtonSwitchDistanceDetermine12, 0, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false);
					AddObjectInt((int)VAR.ButtonSwitchDistanceDetermine22, 0, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false);
					AddObjectInt((int)VAR.VarSwitchHysteresis12, 0f, "mm", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchHysteresis22, 0f, "mm", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchHysteresisPercent12, 0f, "%", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchHysteresisPercent22, 0f, "%", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchHysteresisUnit12, 0, "", PERSISTENT.VOLATILE, true, new CWGenericBase.ObjectChanged(OnHysteresisUnit12Changed), true);
					AddObjectInt((int)VAR.VarSwitchHysteresisUnit22, 0, "", PERSISTENT.VOLATILE, true, new CWGenericBase.ObjectChanged(OnHysteresisUnit22Changed), true);
					AddObjectInt((int)VAR.VarBarrierOffsetNear2, 0, "mm", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarBarrierOffsetFar2, 0, "mm", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarOutputOnDelay2, 0, "cycles", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarOutputOffDelay2, 0, "cycles", PERSISTENT.VOLATILE, true, null, true);
				}
				
				// An empty AnalogOutputType means the device has no analog output, so the analog
				// menu and its switch distances are left out.
				if (devdesc.AnalogOutputType != "")
				{
					AddObjectInt((int)VAR.MenuOutputAnalog, "", "", PERSISTENT.TRANSIENT, true, null, false);
					AddObjectInt((int)VAR.VarOutputFunctionAnalog, 0, "", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchDistance1Analog, 0f, "mm", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchDistance2Analog, 0f, "mm", PERSISTENT.VOLATILE, true, null, true);
					AddObjectInt((int)VAR.VarSwitchDistanceDetermine1Analog, 0f, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false, false, 0);
					AddObjectInt((int)VAR.VarSwitchDistanceDetermine2Analog, 0f, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false, false, 0);
					AddObjectInt((int)VAR.ButtonSwitchDistanceDetermine1Analog, 0, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false);
					AddObjectInt((int)VAR.ButtonSwitchDistanceDetermine2Analog, 0, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false);
				}
				
				AddObjectInt((int)VAR.MenuSynchronisation, "", "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarSynchronisation, 0, "", PERSISTENT.VOLATILE, true, null, true);
				AddObjectInt((int)VAR.VarSynchronisationAmountOfDevices, 0, "", PERSISTENT.VOLATILE, true, null, true);
				
				AddObjectInt((int)VAR.LabelNoEchoBehavior, "", "", PERSISTENT.TRANSIENT, true, null, false);
				// The failure-output modes for each output are always created. The boolean after
				// the persistence class follows the device features: NumDigitalOutput > 0 or > 1
				// for the digital outputs, and type "I" or "U" for the current and voltage
				// variants.
				AddObjectInt((int)VAR.VarFailureOutput1HardwareMode, 0, "", PERSISTENT.VOLATILE, devdesc.NumDigitalOutput > 0, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutput1SignalMode, 0, "", PERSISTENT.VOLATILE, devdesc.NumDigitalOutput > 0, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutput1EchoMode, 0, "", PERSISTENT.VOLATILE, devdesc.NumDigitalOutput > 0, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutput2HardwareMode, 0, "", PERSISTENT.VOLATILE, devdesc.NumDigitalOutput > 1, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutput2SignalMode, 0, "", PERSISTENT.VOLATILE, devdesc.NumDigitalOutput > 1, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutput2EchoMode, 0, "", PERSISTENT.VOLATILE, devdesc.NumDigitalOutput > 1, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutputAnalogCurrentHardwareMode, 0, "", PERSISTENT.VOLATILE, devdesc.AnalogOutputType == "I", null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutputAnalogCurrentSignalMode, 0, "", PERSISTENT.VOLATILE, devdesc.AnalogOutputType == "I", null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutputAnalogCurrentEchoMode, 0, "", PERSISTENT.VOLATILE, devdesc.AnalogOutputType == "I", null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutputAnalogVoltageHardwareMode, 0, "", PERSISTENT.VOLATILE, devdesc.AnalogOutputType == "U", null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutputAnalogVoltageSignalMode, 0, "", PERSISTENT.VOLATILE, devdesc.AnalogOutputType == "U", null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutputAnalogVoltageEchoMode, 0, "", PERSISTENT.VOLATILE, devdesc.AnalogOutputType == "U", null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				// VarFailureOutputMode is the GUI-side choice. PrepareDownload turns it into
				// VarFailureOutputHardwareMode and copies the hardware group into the signal
				// group.
				AddObjectInt((int)VAR.VarFailureOutputMode, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutputHardwareMode, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutputHardwareOnDelay, 0, "cycles", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutputHardwareOffDelay, 0, "cycles", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutputSignalMode, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutputSignalOnDelay, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				AddObjectInt((int)VAR.VarFailureOutputSignalOffDelay, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, true);
				
				// The local-controls menu is flagged when either the teach input or the keys are
				// available. Each variable below it follows its own feature.
				AddObjectInt((int)VAR.MenuLocalControls, "", "", PERSISTENT.TRANSIENT, devdesc.TeachInputAvailable || devdesc.InputKeysAvailable, null, false);
				AddObjectInt((int)VAR.VarKeys, 0, "", PERSISTENT.VOLATILE, devdesc.InputKeysAvailable, null, true);
				AddObjectInt((int)VAR.VarTeachInput, 0, "", PERSISTENT.VOLATILE, devdesc.TeachInputAvailable, null, true);
				
				// VarDistance is the text form of VarDistanceFloat. OnDistanceChanged updates it
				// on every reading.
				AddObjectInt((int)VAR.VarDistance, "", "mm", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.WriteOnlyIfValid, false, false, "");
				AddObjectInt((int)VAR.VarDistanceFloat, 0f, "", PERSISTENT.TRANSIENT, true, new CWGenericBase.ObjectChanged(OnDistanceChanged), enumReadOnlyHandling.WriteOnlyIfValid, false, false, 0);
				AddObjectInt((int)VAR.VarSwitch1, 0, "", PERSISTENT.TRANSIENT, devdesc.NumDigitalOutput > 0, null, enumReadOnlyHandling.WriteOnlyIfValid, false, false, 0);
				AddObjectInt((int)VAR.VarSwitch2, 0, "", PERSISTENT.TRANSIENT, devdesc.NumDigitalOutput > 1, null, enumReadOnlyHandling.WriteOnlyIfValid, false, false, 0);
				// Raw analog output reading. OnAnalogOutChanged writes its text, with unit, into
				// VarAnalogOutText.
				AddObjectInt((int)VAR.VarAnalogOut, 0f, "", PERSISTENT.TRANSIENT, devdesc.AnalogOutputType != "", new CWGenericBase.ObjectChanged(OnAnalogOutChanged), enumReadOnlyHandling.WriteOnlyIfValid, false, false, 0);
				AddObjectInt((int)VAR.VarAnalogOutText, "-/-", "", PERSISTENT.TRANSIENT, devdesc.AnalogOutputType != "", null, enumReadOnlyHandling.WriteOnlyIfValid, false, false, "-/-");
				// The unit is volts only for type "U". Anything else, including no analog output,
				// gets mA.
				AddObjectInt((int)VAR.VarAnalogLow, 0, (devdesc.AnalogOutputType == "U" ? "V" : "mA"), PERSISTENT.TRANSIENT, devdesc.AnalogOutputType != "", null, enumReadOnlyHandling.SaveAlways, false, false, 0);
				AddObjectInt((int)VAR.VarAnalogHigh, 0, (devdesc.AnalogOutputType == "U" ? "V" : "mA"), PERSISTENT.TRANSIENT, devdesc.AnalogOutputType != "", null, enumReadOnlyHandling.SaveAlways, false, false, 0);
				AddObjectInt((int)VAR.VarAnalogCurrentEchoMode, 0, "", PERSISTENT.TRANSIENT, devdesc.AnalogOutputType != "", null, enumReadOnlyHandling.WriteOnlyIfValid, false, false, 0);
				AddObjectInt((int)VAR.VarAnalogCurrentHardwareMode, 0, "", PERSISTENT.TRANSIENT, devdesc.AnalogOutputType != "", null, enumReadOnlyHandling.WriteOnlyIfValid, false, false, 0);
				
				// Error-state objects. Their booleans mix fixed values with feature checks on the
				// analog type and the output count.
				AddObjectInt((int)VAR.MenuError, "", "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarErrorState1, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				AddObjectInt((int)VAR.VarErrorState2, 0, "", PERSISTENT.VOLATILE, false, null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				AddObjectInt((int)VAR.VarErrorState4, 0, "", PERSISTENT.VOLATILE, devdesc.AnalogOutputType != "", null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				AddObjectInt((int)VAR.VarErrorState3, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				AddObjectInt((int)VAR.VarErrorState5, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				AddObjectInt((int)VAR.VarErrorState6, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				AddObjectInt((int)VAR.VarErrorState7, 0, "", PERSISTENT.VOLATILE, devdesc.NumDigitalOutput > 0, null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				AddObjectInt((int)VAR.VarErrorState8, 0, "", PERSISTENT.VOLATILE, devdesc.NumDigitalOutput > 1, null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				AddObjectInt((int)VAR.VarErrorState9, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				AddObjectInt((int)VAR.VarErrorState10, 0, "", PERSISTENT.VOLATILE, false, null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				AddObjectInt((int)VAR.VarErrorState11, 0, "", PERSISTENT.VOLATILE, false, null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				AddObjectInt((int)VAR.VarErrorState12, 0, "", PERSISTENT.VOLATILE, true, null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				AddObjectInt((int)VAR.VarErrorStateText, "", "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				
				// Status display objects. The ids after the three texts are among those the
				// display-read command at the end fills.
				AddObjectInt((int)VAR.VarProcessDataText1, "-/-", "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false, false, "-/-");
				AddObjectInt((int)VAR.VarProcessDataText2, "-/-", "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false, false, "-/-");
				AddObjectInt((int)VAR.VarProcessDataText3, "-/-", "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false, false, "-/-");
				AddObjectInt((int)VAR.VarEchoReceived, 0, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false, false, 0);
				AddObjectInt((int)VAR.VarResultValid, 0, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false, false, 0);
				AddObjectInt((int)VAR.VarLocalControlState, 0, "", PERSISTENT.TRANSIENT, devdesc.InputKeysAvailable, null, enumReadOnlyHandling.SaveAlways, false, false, 0);
				AddObjectInt((int)VAR.VarTeachInputState, 0, "", PERSISTENT.TRANSIENT, devdesc.TeachInputAvailable, null, enumReadOnlyHandling.SaveAlways, false, false, 0);
				AddObjectInt((int)VAR.VarNoEchoError, 0, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false, false, 0);
				AddObjectInt((int)VAR.VarSignalError, 0, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false, false, 0);
				AddObjectInt((int)VAR.VarHardwareError, 0, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.SaveAlways, false, false, 0);
				
				AddObjectInt((int)VAR.MenuService, "", "", PERSISTENT.TRANSIENT, true, null, false);
				AddObjectInt((int)VAR.VarLocatorIndication, 0, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false, false, 0);
				AddObjectInt((int)VAR.ButtonFactorySettings, 0, "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.DenyWriting, false, false, 0);
				
				// Two string objects registered below as the validation pair through
				// SetValidationVariables.
				AddObjectInt((int)VAR.VarValidateVariable, "", "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				AddObjectInt((int)VAR.VarLastValidationFail, "", "", PERSISTENT.TRANSIENT, true, null, enumReadOnlyHandling.WriteOnlyIfValid, false);
				SetValidationVariables((int)VAR.VarValidateVariable, (int)VAR.VarLastValidationFail);
				
				// Builds the print tree: a root holding an overview node, which holds sensor info,
				// user info and a parameter node. Each parameter group becomes a submenu named
				// after its VAR label. Each PrintVariable refers to a variable by its VAR name,
				// the same text GetVariableName returns for that id.
				PrintRootMenu rootMenu = new PrintRootMenu(Tracer, VAR.MenuParameter.ToString());
				PrintMenu overviewMenu = null;
				PrintMenu parameterMenu = null;
				PrintMenu menu = null;
				AddPrintMenu(rootMenu);
				overviewMenu = new PrintMenu(Tracer, VAR.MenuOverview.ToString());
				rootMenu.AddSubNode(overviewMenu);
				
				menu = new PrintMenu(Tracer, VAR.LabelSensorInfo.ToString());
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarDeviceManufacturer.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarDeviceType.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarDeviceFunction.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarDevicePartNumber.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarDeviceSerial.ToString()));
				overviewMenu.AddSubNode(menu);
				
				menu = new PrintMenu(Tracer, VAR.LabelUserSpecificInfo.ToString());
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarUserCode1.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarUserCode2.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarTag.ToString()));
				overviewMenu.AddSubNode(menu);
				
				parameterMenu = new PrintMenu(Tracer, VAR.MenuParameter.ToString());
				overviewMenu.AddSubNode(parameterMenu);
				
				menu = new PrintMenu(Tracer, VAR.MenuMeasurement.ToString());
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarBeamWidth.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarConstantBurstTime.ToString()));
				if (!isLSU)
				{
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSensorCycleTime.ToString()));
				}
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarBlindRange.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarRangeReduction.ToString()));
				if (!isLSU)
				{
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarMeasurementMode.ToString()));
				}
				parameterMenu.AddSubNode(menu);
				
				menu = new PrintMenu(Tracer, VAR.MenuTemperature.ToString());
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarDisplayTemperature.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarTemperatureCompensation.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarWorkingTemperature.ToString()));
				parameterMenu.AddSubNode(menu);
				
				menu = new PrintMenu(Tracer, VAR.MenuEvaluation.ToString());
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarEvaluationMethod.ToString()));
				// Filter entries are printed only when the matching variables were created.
				if (m_RainblankingFlag)
				{
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarEchoMeasureCount.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarAmplitudeWeakening.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarFilterAcceptanceWidth.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarFilterSetup.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarAmplitudeThreshold1.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarAmplitudeThreshold2.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarFirstEcho.ToString()));
				}
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarEvaluationMethod_M_M.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarEvaluationMethod_M_N.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarEvaluationMethod_P_W.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarEvaluationMethod_P_D.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarEvaluationMethod_P_C.ToString()));
				parameterMenu.AddSubNode(menu);
				
				menu = new PrintMenu(Tracer, VAR.LabelNoEchoBehavior.ToString());
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarNoEchoMode.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarNoEchoOnDelay.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarNoEchoOffDelay.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarFailureOutputAnalogCurrentEchoMode.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarFailureOutputAnalogVoltageEchoMode.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarFailureOutput1EchoMode.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarFailureOutput2EchoMode.ToString()));
				parameterMenu.AddSubNode(menu);
				
				// The output and analog print groups use the same checks as their object creation,
				// so these groups never name an object that was not added.
				if (devdesc.NumDigitalOutput > 0)
				{
					menu = new PrintMenu(Tracer, VAR.MenuOutput1.ToString());
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputFunction1.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchType1.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchDistance11.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchDistance21.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchHysteresis11.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchHysteresisPercent11.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchHysteresis21.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchHysteresisPercent21.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarBarrierOffsetNear1.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarBarrierOffsetFar1.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputOnDelay1.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputOffDelay1.ToString()));
					parameterMenu.AddSubNode(menu);
				}
				
				if (devdesc.NumDigitalOutput > 1)
				{
					menu = new PrintMenu(Tracer, VAR.MenuOutput2.ToString());
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputFunction2.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchType2.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchDistance12.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchDistance22.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchHysteresis12.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchHysteresisPercent12.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchHysteresis22.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchHysteresisPercent22.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarBarrierOffsetNear2.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarBarrierOffsetFar2.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputOnDelay2.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputOffDelay2.ToString()));
					parameterMenu.AddSubNode(menu);
				}
				
				if (devdesc.AnalogOutputType != "")
				{
					menu = new PrintMenu(Tracer, VAR.MenuOutputAnalog.ToString());
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputFunctionAnalog.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchDistance1Analog.ToString()));
					menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchDistance2Analog.ToString()));
					parameterMenu.AddSubNode(menu);
				}
				
				menu = new PrintMenu(Tracer, VAR.MenuSynchronisation.ToString());
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSynchronisation.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarSynchronisationAmountOfDevices.ToString()));
				parameterMenu.AddSubNode(menu);
				
				menu = new PrintMenu(Tracer, VAR.MenuError.ToString());
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarFailureOutputMode.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarFailureOutputHardwareOnDelay.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarFailureOutputHardwareOffDelay.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarFailureOutput1HardwareMode.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarFailureOutput2HardwareMode.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarFailureOutputAnalogCurrentHardwareMode.ToString()));
				parameterMenu.AddSubNode(menu);
				
				menu = new PrintMenu(Tracer, VAR.MenuLocalControls.ToString());
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarKeys.ToString()));
				menu.AddSubNode(new PrintVariable(Tracer, VAR.VarTeachInput.ToString()));
				parameterMenu.AddSubNode(menu);
				
				// Commands follow. FactoryReset and the identity, locator and analog-limit
				// commands are lookup-only. From DeviceTag on, commands join both transfer lists,
				// except Temperature, which is upload-only, and the final display read.
				AddActionCmd(UCPROG1CMD.FactoryReset, "MsgResetToDefaultsSuccess", "MsgResetToDefaultsFail");
				AddStringCmd(UCPROG1CMD.DevicePartnumber, VAR.VarDevicePartNumber, false);
				AddStringCmd(UCPROG1CMD.DeviceSerial, VAR.VarDeviceSerial, false);
				AddStringCmd(UCPROG1CMD.DeviceFirmware, VAR.VarFirmware, false);
				AddStringCmd(UCPROG1CMD.DeviceFirmwareDate, VAR.VarFirmwareDate, false);
				AddStringCmd(UCPROG1CMD.DeviceFirmwareVersion, VAR.VarFirmwareVersion, false);
				AddIntCmd(UCPROG1CMD.LocatorIndication, VAR.VarLocatorIndication, false);
				AddIntCmd(UCPROG1CMD.AnalogLow, VAR.VarAnalogLow, false);
				AddIntCmd(UCPROG1CMD.AnalogHigh, VAR.VarAnalogHigh, false);
				// Tag writes get their own WriteTimeout of 1000.
				AddStringCmd(UCPROG1CMD.DeviceTag, VAR.VarTag, true, 1000);
				// Template widths match the padding in WriteGUIValue: eight characters for
				// UserCode1 and four for UserCode2.
				AddFixedStringCmd(UCPROG1CMD.UserCode1, VAR.VarUserCode1, "00000000", false, true);
				AddFixedStringCmd(UCPROG1CMD.UserCode2, VAR.VarUserCode2, "0000", false, true);
				AddEnumItemCmd(UCPROG1CMD.BeamWidth, VAR.VarBeamWidth, true, "S", new string[] {"M","W"});
				AddEnumItemCmd(UCPROG1CMD.ConstantBurstTime, VAR.VarConstantBurstTime, true, "A", new string[] {"S","L","D"});
				if(!isLSU){
                    AddIntCmd(UCPROG1CMD.SensorCycleTime, VAR.VarSensorCycleTime, true);
				}
				// A single BlindRange command also carries VarRangeReduction.
				AddIntListCmd(UCPROG1CMD.BlindRange, VAR.VarBlindRange, true, (int)VAR.VarRangeReduction);
				
				if(!isLSU){
					AddEnumItemCmd(UCPROG1CMD.MeasurementMode, VAR.VarMeasurementMode, true, "A", new string[] { "P" });
				}
				
				// Temperature is uploaded but not downloaded. It is written only on demand,
				// through ButtonSetAmbientTemperature in WriteGUIValue.
				AddFloatCmd(UCPROG1CMD.Temperature, VAR.VarTemperature, true, false);
				// A single command carries both the compensation setting and the working
				// temperature.
				AddCmd(new UCPROG1DTCCmd(this, UCPROG1CMD.FixTemperature, (int)VAR.VarTemperatureCompensation, (int)VAR.VarWorkingTemperature), true);
				
				// The filter commands use plain command strings and exist only alongside the
				// filter variables created above.
				if (m_RainblankingFlag)
				{
					AddIntCmd("AFC", VAR.VarEchoMeasureCount, true);
					AddIntCmd("AFU", VAR.VarAmplitudeWeakening, true);
					AddIntCmd("AFW", VAR.VarFilterAcceptanceWidth, true);
					AddIntCmd("AFS", VAR.VarFilterSetup, true);
					AddEnumItemCmd("AFES", VAR.VarAmplitudeThreshold1, true, "L", new string[] { "M", "H" });
					AddEnumItemCmd("AFEL", VAR.VarAmplitudeThreshold2, true, "L", new string[] {"M", "H"});
					AddIntCmd("AFM", VAR.VarFirstEcho, true);
				}
				
				// A single evaluation-method command carries the method and all five method
				// parameters; OnEvalutationMethodChanged manages their Validity.
				AddCmd(new UCPROG1EMCmd(this, UCPROG1CMD.EvaluationMethod,
				                        (int)VAR.VarEvaluationMethod,
				                        (int)VAR.VarEvaluationMethod_P_W,
				                        (int)VAR.VarEvaluationMethod_P_D,
				                        (int)VAR.VarEvaluationMethod_P_C,
				                        (int)VAR.VarEvaluationMethod_M_M,
				                        (int)VAR.VarEvaluationMethod_M_N), true);
				
				// The mode and its on and off delays travel together. Their values come from
				// PrepareDownload rather than from direct GUI edits.
				AddFODCmd(UCPROG1CMD.FailureOutputDelayMode,
				         VAR.VarFailureOutputDelayMode,
				         VAR.VarFailureOutputOnDelay,
				         VAR.VarFailureOutputOffDelay, true);

				// Echo-loss delays, also filled by PrepareDownload from the no-echo settings.
				AddIntListCmd(UCPROG1CMD.EchoLossDelay, VAR.VarNoEchoDelayOnDelay, true, (int)VAR.VarNoEchoDelayOffDelay);
				
				if (devdesc.NumDigitalOutput > 0)
				{
					AddEnumItemCmd(UCPROG1CMD.OutputFunction1, VAR.VarOutputFunction1, true, "S", new string[] {"W","H","B"});
					AddEnumItemCmd(UCPROG1CMD.SwitchType1, VAR.VarSwitchType1, true, "NO", new string[] {"NC"});
					AddFloatNECmd(UCPROG1CMD.SwitchDistance11, VAR.VarSwitchDistance11, true);
					AddFloatNECmd(UCPROG1CMD.SwitchDistance21, VAR.VarSwitchDistance21, true);
					AddCmd(new UCPROG1HysteresisCmd(this, UCPROG1CMD.Hysteresis11, (int)VAR.VarSwitchHysteresisUnit11, (int)VAR.VarSwitchHysteresis11, (int)VAR.VarSwitchHysteresisPercent11), true);
					AddCmd(new UCPROG1HysteresisCmd(this, UCPROG1CMD.Hysteresis21, (int)VAR.VarSwitchHysteresisUnit21, (int)VAR.VarSwitchHysteresis21, (int)VAR.VarSwitchHysteresisPercent21), true);
					AddIntListCmd(UCPROG1CMD.BarrierOffset1, VAR.VarBarrierOffsetNear1, true, (int)VAR.VarBarrierOffsetFar1);
					AddIntListCmd(UCPROG1CMD.SwitchOnOffDelay1, VAR.VarOutputOnDelay1, true, (int)VAR.VarOutputOffDelay1);
				}
				
				if (devdesc.NumDigitalOutput > 1)
				{
					AddEnumItemCmd(UCPROG1CMD.OutputFunction2, VAR.VarOutputFunction2, true, "S", new string[] {"W","H","B"});
					AddEnumItemCmd(UCPROG1CMD.SwitchType2, VAR.VarSwitchType2, true, "NO", new string[] {"NC"});
					AddFloatNECmd(UCPROG1CMD.SwitchDistance12, VAR.VarSwitchDistance12, true);
					AddFloatNECmd(UCPROG1CMD.SwitchDistance22, VAR.VarSwitchDistance22, true);
					AddCmd(new UCPROG1HysteresisCmd(this, UCPROG1CMD.Hysteresis12, (int)VAR.VarSwitchHysteresisUnit12, (int)VAR.VarSwitchHysteresis12, (int)VAR.VarSwitchHysteresisPercent12), true);
					AddCmd(new UCPROG1HysteresisCmd(this, UCPROG1CMD.Hysteresis22, (int)VAR.VarSwitchHysteresisUnit22, (int)VAR.VarSwitchHysteresis22, (int)VAR.VarSwitchHysteresisPercent22), true);
					AddIntListCmd(UCPROG1CMD.BarrierOffset2, VAR.VarBarrierOffsetNear2, true, (int)VAR.VarBarrierOffsetFar2);
					AddIntListCmd(UCPROG1CMD.SwitchOnOffDelay2, VAR.VarOutputOnDelay2, true, (int)VAR.VarOutputOffDelay2);
				}
				
				if (devdesc.AnalogOutputType != "")
				{
					AddEnumItemCmd(UCPROG1CMD.OutputFunctionAnalog, VAR.VarOutputFunctionAnalog, true, "R", new string[] {"F", "Z"});
					AddFloatNECmd(UCPROG1CMD.SwitchDistance1Analog, VAR.VarSwitchDistance1Analog, true);
					AddFloatNECmd(UCPROG1CMD.SwitchDistance2Analog, VAR.VarSwitchDistance2Analog, true);
				}
				
				// Items passed as separate arguments land in the same params array as the array
				// form used elsewhere.
				AddEnumItemCmd(UCPROG1CMD.Synchronisation, VAR.VarSynchronisation, true, "D", "F", "Y", "E", "M", "S");
				AddIntCmd(UCPROG1CMD.SynchronisationAmountOfDevices, VAR.VarSynchronisationAmountOfDevices, true);
				AddIntCmd(UCPROG1CMD.Keys, VAR.VarKeys, true);
				AddIntCmd(UCPROG1CMD.TeachRangeTI, VAR.VarTeachInput, true);
				// The hardware and signal failure-output groups are separate commands.
				// PrepareDownload copies the hardware group into the signal group, so both are
				// written with equal values.
				AddFODCmd(UCPROG1CMD.FailureOutputHardwareMode,
				         VAR.VarFailureOutputHardwareMode,
				         VAR.VarFailureOutputHardwareOnDelay,
				         VAR.VarFailureOutputHardwareOffDelay, true);
				AddFODCmd(UCPROG1CMD.FailureOutputSignalMode,
				         VAR.VarFailureOutputSignalMode,
				         VAR.VarFailureOutputSignalOnDelay,
				         VAR.VarFailureOutputSignalOffDelay, true);
				
				// Per-output failure modes are registered only for outputs that exist, using the
				// same feature checks as their objects.
				if (devdesc.NumDigitalOutput > 0)
				{
					AddEnumItemCmd(UCPROG1CMD.FailureOutput1HardwareMode, VAR.VarFailureOutput1HardwareMode, true, "R", new string[] {"O", "C"});
					AddEnumItemCmd(UCPROG1CMD.FailureOutput1SignalMode, VAR.VarFailureOutput1SignalMode, true, "R", new string[] {"O", "C"});
					AddEnumItemCmd(UCPROG1CMD.FailureOutput1EchoMode, VAR.VarFailureOutput1EchoMode, true, "R", new string[] {"O", "C"});
				}
				
				if (devdesc.NumDigitalOutput > 1)
				{
					AddEnumItemCmd(UCPROG1CMD.FailureOutput2HardwareMode, VAR.VarFailureOutput2HardwareMode, true, "R", new string[] {"O", "C"});
					AddEnumItemCmd(UCPROG1CMD.FailureOutput2SignalMode, VAR.VarFailureOutput2SignalMode, true, "R", new string[] {"O", "C"});
					AddEnumItemCmd(UCPROG1CMD.FailureOutput2EchoMode, VAR.VarFailureOutput2EchoMode, true, "R", new string[] {"O", "C"});
				}
				
				// The current and voltage variants are exclusive: only the three commands for the
				// device's own type are added. The item lists are identical within each type.
				if (devdesc.AnalogOutputType == "I")
				{
					AddEnumItemCmd(UCPROG1CMD.FailureOutputAnalogCurrentHardwareMode, VAR.VarFailureOutputAnalogCurrentHardwareMode, true, "R",
					               new string[] {"I0.0", "I0.1", "I0.2", "I0.3", "I0.4", "I0.5", "I0.6", "I0.7", "I0.8", "I0.9",
					               	"I1.0", "I1.1", "I1.2", "I1.3", "I1.4", "I1.5", "I1.6", "I1.7", "I1.8", "I1.9",
					               	"I2.0", "I2.1", "I2.2", "I2.3", "I2.4", "I2.5", "I2.6", "I2.7", "I2.8", "I2.9",
					               	"I3.0", "I3.1", "I3.2", "I3.3", "I3.4", "I3.5", "I3.6", "I3.7", "I3.8", "I3.9",
					               	"I4.0", "I20"});
					               	
					AddEnumItemCmd(UCPROG1CMD.FailureOutputAnalogCurrentSignalMode, VAR.VarFailureOutputAnalogCurrentSignalMode, true, "R",
					               new string[] {"I0.0", "I0.1", "I0.2", "I0.3", "I0.4", "I0.5", "I0.6", "I0.7", "I0.8", "I0.9",
					               	"I1.0", "I1.1", "I1.2", "I1.3", "I1.4", "I1.5", "I1.6", "I1.7", "I1.8", "I1.9",
					               	"I2.0", "I2.1", "I2.2", "I2.3", "I2.4", "I2.5", "I2.6", "I2.7", "I2.8", "I2.9",
					               	"I3.0", "I3.1", "I3.2", "I3.3", "I3.4", "I3.5", "I3.6", "I3.7", "I3.8", "I3.9",
					               	"I4.0", "I20"});
					               	
					AddEnumItemCmd(UCPROG1CMD.FailureOutputAnalogCurrentEchoMode, VAR.VarFailureOutputAnalogCurrentEchoMode, true, "R",
					               new string[] { "I0.0", "I0.1", "I0.2", "I0.3", "I0.4", "I0.5", "I0.6", "I0.7", "I0.8", "I0.9",
					               	"I1.0", "I1.1", "I1.2", "I1.3", "I1.4", "I1.5", "I1.6", "I1.7", "I1.8", "I1.9",
					               	"I2.0", "I2.1", "I2.2", "I2.3", "I2.4", "I2.5", "I2.6", "I2.7", "I2.8", "I2.9",
					               	"I3.0", "I3.1", "I3.2", "I3.3", "I3.4", "I3.5", "I3.6", "I3.7", "I3.8", "I3.9",
					               	"I4.0", "I20"});
					               	
				}
				else if (devdesc.AnalogOutputType == "U")
				{
					AddEnumItemCmd(UCPROG1CMD.FailureOutputAnalogVoltageHardwareMode, VAR.VarFailureOutputAnalogVoltageHardwareMode, true, "R", new string[] { "U0", "U10" });
					AddEnumItemCmd(UCPROG1CMD.FailureOutputAnalogVoltageSignalMode, VAR.VarFailureOutputAnalogVoltageSignalMode, true, "R", new string[] { "U0", "U10" });
					AddEnumItemCmd(UCPROG1CMD.FailureOutputAnalogVoltageEchoMode, VAR.VarFailureOutputAnalogVoltageEchoMode, true, "R", new string[] { "U0", "U10" });
				}
				
				// A single read command fills all the cyclic display variables. The order of the
				// variable ids must match what UCPROG1RDCmd expects, and HardwareError comes before
				// SignalError here.
				cmd = new UCPROG1RDCmd(this, devdesc.AnalogOutputType, UCPROG1CMD.RDDISP,
				                      (int)VAR.VarDistanceFloat,
				                      (int)VAR.VarTemperature,
				                      (int)VAR.VarSwitch1,
				                      (int)VAR.VarSwitch2,
				                      (int)VAR.VarEchoReceived,
				                      (int)VAR.VarResultValid,
				                      (int)VAR.VarNoEchoError,
				                      (int)VAR.VarHardwareError,
				                      (int)VAR.VarSignalError,
				                      (int)VAR.VarLocalControlState,
				                      (int)VAR.VarTeachInputState,
				                      (int)VAR.VarErrorStateText,
				                      (int)VAR.VarAnalogOut,
				                      (int)VAR.VarAnalogCurrentEchoMode,
				                      (int)VAR.VarAnalogCurrentHardwareMode);
				// Registered lookup-only, so replies can be routed to it by Hashkey, but it never
				// takes part in upload or download.
				AddCmd(cmd, false);
				// The cyclic reader receives the module and this command. Because this is the last
				// step, a failure anywhere earlier leaves the field null.
				m_CyclicDataReader = new DtmCyclicDataReader(base.DTMModule,cmd);

				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_BO, ex);
			}
		}
		
		/// <summary>
		/// Maps an id to its VAR member name. An id with no matching member yields its number as
		/// text, which is how Enum.ToString behaves.
		/// </summary>
		protected override string GetVariableName(int var)
		{
			return ((VAR)var).ToString();
		}
		
		/// <summary>
		/// Releases the base first, then drops the command containers. GetCmd and the list
		/// properties must not be used after this, because m_CmdList is null.
		/// </summary>
		protected override void OnRelease()
		{
			base.OnRelease();
			m_CmdList = null;
			m_DownloadCmdList = null;
			m_UploadCmdList = null;
		}
		
		/// <summary>
		/// Runs only when the base preparation succeeds, and rewrites the command-side values from
		/// the GUI settings before the download commands are sent. Example: NoEchoMode 2 with on
		/// delay 3 and off delay 7 gives delay mode 0, failure-output delays 3 and 7, and echo-loss
		/// delays 3 and 7. Mode 0 gives delay mode 2 with both echo-loss delays at 0.
		/// </summary>
		public override bool PrepareDownload()
		{
			bool retVal = false;
			
			retVal = base.PrepareDownload();
			if (retVal)
			{
				switch (GetObject(DATASET.PDS, (int)VAR.VarNoEchoMode).Int)
				{
					// Mode 1 keeps delay mode 2 and carries the GUI delays in the echo-loss
					// delays. The failure-output delays are left unchanged.
					case 1:
						GetObject(DATASET.PDS, (int)VAR.VarFailureOutputDelayMode).Value = 2;
						GetObject(DATASET.PDS, (int)VAR.VarNoEchoDelayOffDelay).Value = GetObject(DATASET.PDS, (int)VAR.VarNoEchoOffDelay).Int;
						GetObject(DATASET.PDS, (int)VAR.VarNoEchoDelayOnDelay).Value = GetObject(DATASET.PDS, (int)VAR.VarNoEchoOnDelay).Int;
						break;
					case 2:
						GetObject(DATASET.PDS, (int)VAR.VarFailureOutputDelayMode).Value = 0;
						GetObject(DATASET.PDS, (int)VAR.VarFailureOutputOffDelay).Value = GetObject(DATASET.PDS, (int)VAR.VarNoEchoOffDelay).Int;
						GetObject(DATASET.PDS, (int)VAR.VarFailureOutputOnDelay).Value = GetObject(DATASET.PDS, (int)VAR.VarNoEchoOnDelay).Int;
						GetObject(DATASET.PDS, (int)VAR.VarNoEchoDelayOffDelay).Value = GetObject(DATASET.PDS, (int)VAR.VarNoEchoOffDelay).Int;
						GetObject(DATASET.PDS, (int)VAR.VarNoEchoDelayOnDelay).Value = GetObject(DATASET.PDS, (int)VAR.VarNoEchoOnDelay).Int;
						break;
					// Any other mode, including 0, sets delay mode 2 with zero echo-loss delays,
					// which the upload path reads back as mode 0.
					default:
						GetObject(DATASET.PDS, (int)VAR.VarFailureOutputDelayMode).Value = 2;
						GetObject(DATASET.PDS, (int)VAR.VarNoEchoDelayOffDelay).Value = 0;
						GetObject(DATASET.PDS, (int)VAR.VarNoEchoDelayOnDelay).Value = 0;
						break;
				}

				// FailureOutputMode 0 becomes hardware mode 2, and any other value becomes
				// hardware mode 0. The upload path maps a nonzero hardware mode back to 0 and a
				// zero hardware mode back to 1.
				GetObject(DATASET.PDS, (int)VAR.VarFailureOutputHardwareMode).Value = (GetObject(DATASET.PDS, (int)VAR.VarFailureOutputMode).Int == 0 ? 2 : 0);
				// The signal group, including the per-output and analog variants, is copied from
				// the hardware group, so the mismatch check on upload passes for values written
				// here.
				GetObject(DATASET.PDS, (int)VAR.VarFailureOutputSignalMode).Value = GetObject(DATASET.PDS, (int)VAR.VarFailureOutputHardwareMode).Int;
				GetObject(DATASET.PDS, (int)VAR.VarFailureOutputSignalOnDelay).Value = GetObject(DATASET.PDS, (int)VAR.VarFailureOutputHardwareOnDelay).Int;
				GetObject(DATASET.PDS, (int)VAR.VarFailureOutputSignalOffDelay).Value = GetObject(DATASET.PDS, (int)VAR.VarFailureOutputHardwareOffDelay).Int;
				GetObject(DATASET.PDS, (int)VAR.VarFailureOutput1SignalMode).Value = GetObject(DATASET.PDS, (int)VAR.VarFailureOutput1HardwareMode).Int;
				GetObject(DATASET.PDS, (int)VAR.VarFailureOutput2SignalMode).Value = GetObject(DATASET.PDS, (int)VAR.VarFailureOutput2HardwareMode).Int;
				GetObject(DATASET.PDS, (int)VAR.VarFailureOutputAnalogCurrentSignalMode).Value = GetObject(DATASET.PDS, (int)VAR.VarFailureOutputAnalogCurrentHardwareMode).Int;
				GetObject(DATASET.PDS, (int)VAR.VarFailureOutputAnalogVoltageSignalMode).Value = GetObject(DATASET.PDS, (int)VAR.VarFailureOutputAnalogVoltageHardwareMode).Int;
			}
			return retVal;
		}
		
		/// <summary>
		/// Stores the value through the base first, and only on success handles the ids that
		/// trigger actions. For some ids the return value is then replaced by the
		/// TransactionRequest result, so a false return can follow a value that was already stored.
		/// </summary>
		public override bool WriteGUIValue(DATASET enDataSet, int ObjectId, object Value)
		{
			bool retVal = false;
			float distance = 0;
			
			retVal = base.WriteGUIValue(enDataSet, ObjectId ,Value);
			if (retVal)
			{
				switch (ObjectId)
				{
					case (int)VAR.VarResetDtmToDefaults:
						// Resets the whole dataset to its defaults, passing the message key for
						// the reset.
						ResetAllValuesToDefault("MsgResetDtmToDefaults");
						break;
					// User codes are left-padded with zeros, for example "42" becomes "00000042".
					// PadLeft never shortens longer input.
					case (int)VAR.VarUserCode1:
						CWGenericDataType objUserCode1 = GetObject(DATASET.PDS, (int)VAR.VarUserCode1);
						objUserCode1.Value = objUserCode1.String.PadLeft(8, '0');
						break;
					case (int)VAR.VarUserCode2:
						CWGenericDataType objUserCode2 = GetObject(DATASET.PDS, (int)VAR.VarUserCode2);
						objUserCode2.Value = objUserCode2.String.PadLeft(4, '0');
						break;
					// The dialog edits the current temperature by reference. Only on confirmation
					// is the value stored and the Temperature command's write transaction sent at
					// once, because that command is not in the download list.
					case (int)VAR.ButtonSetAmbientTemperature:
						CWGenericDataType objTemperature = GetObject(DATASET.PDS, (int)VAR.VarTemperature);
						float newTemp = objTemperature.Float;

						if (SELBERO.DTM.UI.Forms.frmSetAmbientTemperature.ShowDialog(ref newTemp, (DtmMain)this.DTMModule))
						{
							objTemperature.Value = newTemp;
							retVal = base.CommModule.TransactionRequest(GetCmd(UCPROG1CMD.Temperature.ToString()).GetWriteTransaction(base.CommModule.CommunicationReference), this);
						}

						break;
					// Copies the current distance reading into the determine variable. A reading
					// of zero or below keeps the previous value: for example, 350.0 is copied and
					// 0 is ignored. The five cases below do the same for their own targets.
					case (int)VAR.ButtonSwitchDistanceDetermine11:
						distance = GetObject(DATASET.PDS, (int)VAR.VarDistanceFloat).Float;
						if (distance > 0)
						{
							GetObject(DATASET.PDS, (int)VAR.VarSwitchDistanceDetermine11).Value = distance;
						}
						break;
					case (int)VAR.ButtonSwitchDistanceDetermine21:
						distance = GetObject(DATASET.PDS, (int)VAR.VarDistanceFloat).Float;
						if (distance > 0)
						{
							GetObject(DATASET.PDS, (int)VAR.VarSwitchDistanceDetermine21).Value = distance;
						}
						break;
					case (int)VAR.ButtonSwitchDistanceDetermine12:
						distance = GetObject(DATASET.PDS, (int)VAR.VarDistanceFloat).Float;
						if (distance > 0)
						{
							GetObject(DATASET.PDS, (int)VAR.VarSwitchDistanceDetermine12).Value = distance;
						}
						break;
					case (int)VAR.ButtonSwitchDistanceDetermine22:
						distance = GetObject(DATASET.PDS, (int)VAR.VarDistanceFloat).Float;
						if (distance > 0)
						{
							GetObject(DATASET.PDS, (int)VAR.VarSwitchDistanceDetermine22).Value = distance;
						}
						break;
					case (int)VAR.ButtonSwitchDistanceDetermine1Analog:
						distance = GetObject(DATASET.PDS, (int)VAR.VarDistanceFloat).Float;
						if (distance > 0)
						{
							GetObject(DATASET.PDS, (int)VAR.VarSwitchDistanceDetermine1Analog).Value = distance;
						}
						break;
					case (int)VAR.ButtonSwitchDistanceDetermine2Analog:
						distance = GetObject(DATASET.PDS, (int)VAR.VarDistanceFloat).Float;
						if (distance > 0)
						{
							GetObject(DATASET.PDS, (int)VAR.VarSwitchDistanceDetermine2Analog).Value = distance;
						}
						break;
					// The locator command is lookup-only, so writing this variable sends it
					// straight away.
					case (int)VAR.VarLocatorIndication:
						retVal = base.CommModule.TransactionRequest(GetCmd(UCPROG1CMD.LocatorIndication.ToString()).GetWriteTransaction(base.CommModule.CommunicationReference), this);
						break;
					// The dialog's out flag is kept in m_UploadAfterResetFactorySettings. On
					// confirmation, the FactoryReset action starts through its read transaction,
					// and its reply is handled in OnTransactionResponse.
					case (int)VAR.ButtonFactorySettings:
						if (SELBERO.DTM.UI.Forms.frmFactorySettings.ShowDialog(out m_UploadAfterResetFactorySettings, (DtmMain)this.DTMModule))
						{
							retVal = base.CommModule.TransactionRequest(GetCmd(UCPROG1CMD.FactoryReset.ToString()).GetReadTransaction(base.CommModule.CommunicationReference), this);
						}
						break;
				}
			}
			

			return retVal;
		}
		
		/// <summary>
		/// Returns the live table rather than a copy, so callers share the same command objects.
		/// </summary>
		internal Hashtable CmdList
		{
			get { return m_CmdList; }
		}
		
		/// <summary>
		/// Live download list, in registration order.
		/// </summary>
		internal ArrayList DownloadCmdList
		{
			get { return m_DownloadCmdList; }
		}
		
		/// <summary>
		/// Live upload list, in registration order.
		/// </summary>
		internal ArrayList UploadCmdList
		{
			get { return m_UploadCmdList; }
		}
		
		internal string Vendor
		{
			get { return m_Vendor; }
		}
		
		/// <summary>
		/// Replays the validity handlers with the loaded values so dependent variables match them.
		/// The channel-count checks keep it away from hysteresis objects that were never created.
		/// </summary>
		internal void OnPersistentDataLoaded()
		{
			int channels = GetObject(DATASET.PDS, (int)VAR.VarDeviceNumOutputDigital).Int;
			OnEvalutationMethodChanged(GetObject(DATASET.PDS, (int)VAR.VarEvaluationMethod));
			if (channels > 0)
			{
				OnHysteresisUnit11Changed(GetObject(DATASET.PDS, (int)VAR.VarSwitchHysteresisUnit11));
				OnHysteresisUnit21Changed(GetObject(DATASET.PDS, (int)VAR.VarSwitchHysteresisUnit21));
			}
			
			if (channels > 1)
			{
				OnHysteresisUnit12Changed(GetObject(DATASET.PDS, (int)VAR.VarSwitchHysteresisUnit12));
				OnHysteresisUnit22Changed(GetObject(DATASET.PDS, (int)VAR.VarSwitchHysteresisUnit22));
			}
		}
		
		/// <summary>
		/// Returns the command registered under hashkey, or null when there is none. Callers that
		/// chain a call on the result depend on the key being present.
		/// </summary>
		internal UCPROG1BaseCmd GetCmd(string hashkey)
		{
			UCPROG1BaseCmd cmd = null;
			if (m_CmdList.ContainsKey(hashkey))
			{
				cmd = m_CmdList[hashkey] as UCPROG1BaseCmd;
			}
			return cmd;
		}
		
		/// <summary>
		/// Acts only when a transaction block finishes. After a write, the GUI-side values that
		/// have no command of their own go through ResetBoValueToBeWrittenState. After a read,
		/// those values are derived from what the device reported, and each signal/hardware pair is
		/// checked.
		/// </summary>
		void CWGenericBase.ITransactionCallback.OnTransactionBlockStateChange(CWGenericBase.TransactionBlock TBlock, CWBaseDefinitions.TBLOCK_STATE blockState)
		{
			if (blockState == TBLOCK_STATE.STATE_FINISHED)
			{
				CWGenericDataType noEchoMode = null;
				CWGenericDataType noEchoOnDelay = null;
				CWGenericDataType noEchoOffDelay = null;
				switch (TBlock.Type)
				{
					case TRANSACTION_TYPE.DATA_WRITE:
						noEchoMode = GetObject(DATASET.PDS, (int)VAR.VarNoEchoMode);
						noEchoOnDelay = GetObject(DATASET.PDS, (int)VAR.VarNoEchoOnDelay);
						noEchoOffDelay = GetObject(DATASET.PDS, (int)VAR.VarNoEchoOffDelay);
						ResetBoValueToBeWrittenState(noEchoMode);
						ResetBoValueToBeWrittenState(noEchoOnDelay);
						ResetBoValueToBeWrittenState(noEchoOffDelay);
						ResetBoValueToBeWrittenState((int)VAR.VarFailureOutputMode);
						break;
					case TRANSACTION_TYPE.DATA_READ:
						noEchoMode = GetObject(DATASET.PDS, (int)VAR.VarNoEchoMode);
						noEchoOnDelay = GetObject(DATASET.PDS, (int)VAR.VarNoEchoOnDelay);
						noEchoOffDelay = GetObject(DATASET.PDS, (int)VAR.VarNoEchoOffDelay);
						// Derives the GUI-only no-echo settings back from the uploaded device
						// values, as the inverse of PrepareDownload. A nonzero delay mode with
						// both echo-loss delays at zero reads back as mode 0. A nonzero delay mode
						// with any echo-loss delay set reads back as mode 1 and takes those
						// delays. Delay mode 0 reads back as mode 2 and takes the failure-output
						// delays. For example, delay mode 2 with echo-loss on 0 and off 5 gives
						// mode 1, on delay 0 and off delay 5.
						if (GetObject(DATASET.PDS, (int)VAR.VarFailureOutputDelayMode).Int != 0)
						{
							if ((GetObject(DATASET.PDS, (int)VAR.VarNoEchoDelayOffDelay).Int == 0) && (GetObject(DATASET.PDS, (int)VAR.VarNoEchoDelayOnDelay).Int == 0))
							{
								noEchoMode.Value = 0;
							}
							else
							{
								noEchoMode.Value = 1;
								noEchoOffDelay.Value = GetObject(DATASET.PDS, (int)VAR.VarNoEchoDelayOffDelay).Int;
								noEchoOnDelay.Value = GetObject(DATASET.PDS, (int)VAR.VarNoEchoDelayOnDelay).Int;
							}
						}
						else
						{
							noEchoMode.Value = 2;
							noEchoOffDelay.Value = GetObject(DATASET.PDS, (int)VAR.VarFailureOutputOffDelay).Int;
							noEchoOnDelay.Value = GetObject(DATASET.PDS, (int)VAR.VarFailureOutputOnDelay).Int;
						}
						
						// The freshly derived values go through the same reset as after a write.
						ResetBoValueToBeWrittenState(noEchoMode);
						ResetBoValueToBeWrittenState(noEchoOnDelay);
						ResetBoValueToBeWrittenState(noEchoOffDelay);
						
						// PrepareDownload always writes the signal and hardware groups with equal
						// values. A difference here only shows MsgReadFODError; nothing is
						// changed, and the hardware group decides the mode below.
						if ((GetObject(DATASET.PDS, (int)VAR.VarFailureOutputSignalMode).Int != GetObject(DATASET.PDS, (int)VAR.VarFailureOutputHardwareMode).Int) ||
						    (GetObject(DATASET.PDS, (int)VAR.VarFailureOutputSignalOnDelay).Int != GetObject(DATASET.PDS, (int)VAR.VarFailureOutputHardwareOnDelay).Int) ||
						    (GetObject(DATASET.PDS, (int)VAR.VarFailureOutputSignalOffDelay).Int != GetObject(DATASET.PDS, (int)VAR.VarFailureOutputHardwareOffDelay).Int))
						{
							ToolFunctions.ShowErrorMessage(DTMModule, "MsgReadFODError", "FODH|FODS");
						}
						{
							
							CWGenericDataType failureOutputMode = GetObject(DATASET.PDS, (int)VAR.VarFailureOutputMode);
							int failureOutputModeValue;
							// Inverse of PrepareDownload: a hardware mode of 2, or any other
							// nonzero value, gives FailureOutputMode 0, and hardware mode 0 gives
							// 1.
							if (GetObject(DATASET.PDS, (int)VAR.VarFailureOutputHardwareMode).Int != 0){
								failureOutputModeValue = 0;
							}else{
								failureOutputModeValue = 1;
							}
	   						failureOutputMode.Value = failureOutputModeValue;
						}
						ResetBoValueToBeWrittenState((int)VAR.VarFailureOutputMode);
						
						// The per-output and analog checks run only for features the device
						// description reports, since only those commands were registered.
						if ((DeviceDesription.NumDigitalOutput > 0) && (GetObject(DATASET.PDS, (int)VAR.VarFailureOutput1SignalMode).Int != GetObject(DATASET.PDS, (int)VAR.VarFailureOutput1HardwareMode).Int))
						{
							ToolFunctions.ShowErrorMessage(DTMModule, "MsgReadFODError", "FOM1H|FOM1S");
						}
						if ((DeviceDesription.NumDigitalOutput > 1) && (GetObject(DATASET.PDS, (int)VAR.VarFailureOutput2SignalMode).Int != GetObject(DATASET.PDS, (int)VAR.VarFailureOutput2HardwareMode).Int))
						{
							ToolFunctions.ShowErrorMessage(DTMModule, "MsgReadFODError", "FOM2H|FOM2S");
						}
						if (DeviceDesription.AnalogOutputType == "I")
						{
							if (GetObject(DATASET.PDS, (int)VAR.VarFailureOutputAnalogCurrentSignalMode).Int != GetObject(DATASET.PDS, (int)VAR.VarFailureOutputAnalogCurrentHardwareMode).Int)
							{
								ToolFunctions.ShowErrorMessage(DTMModule, "MsgReadFODError", "FOMCH|FOMCS");
							}
						}
						else if (DeviceDesription.AnalogOutputType == "U")
						{
							if (GetObject(DATASET.PDS, (int)VAR.VarFailureOutputAnalogVoltageSignalMode).Int != GetObject(DATASET.PDS, (int)VAR.VarFailureOutputAnalogVoltageHardwareMode).Int)
							{
								ToolFunctions.ShowErrorMessage(DTMModule, "MsgReadFODError", "FOMVH|FOMVS");
							}
						}
						break;
				}
				
			}
		}
		
		/// <summary>
		/// Handles single-transaction replies. Only UCPROG1 transaction info with no communication
		/// error is passed to the matching command, looked up by Hashkey. A successful FactoryReset
		/// then starts a full upload if the user asked for one in the dialog. Each upload command's
		/// read is queued into one DATA_READ block with this object as callback, so the block's
		/// finish runs the read branch of OnTransactionBlockStateChange.
		/// </summary>
		void CWGenericBase.ITransactionCallback.OnTransactionResponse(CWGenericBase.BaseTransactionInfo TInfo)
		{
			UCPROG1TransactionInfo info = TInfo as UCPROG1TransactionInfo;
			if (info != null)
			{
				// Replies with a communication error are dropped here without any message.
				if (TInfo.CommError == CWBaseDefinitions.COMM_ERROR.OK)
				{
					UCPROG1BaseCmd cmd = GetCmd(info.Hashkey);
					if (cmd != null)
					{
						bool retVal = cmd.OnTransactionResponse(info);
						// The command must report a successful response before the follow-up
						// upload is considered.
						if ((retVal) && (cmd.Cmd == UCPROG1CMD.FactoryReset))
						{
							if (m_UploadAfterResetFactorySettings)
							{
								CWGenericBase.TransactionQueue transQueue = new CWGenericBase.TransactionQueue();
								// Upload order follows the registration order in m_UploadCmdList.
								for (int i = 0; i < m_UploadCmdList.Count; i++)
								{
									transQueue.Enqueue(((UCPROG1BaseCmd)m_UploadCmdList[i]).GetReadTransaction(base.CommModule.CommunicationReference));
								}
								// The block gets a fresh Guid as its id, the name Upload and
								// normal priority.
								base.CommModule.TransactionRequest(new CWGenericBase.TransactionBlock(transQueue, this, CWBaseDefinitions.TRANSACTION_TYPE.DATA_READ, CWBaseDefinitions.TRANSACTION_PRIORITY.NORMAL, CWBaseDefinitions.TBLOCK_ATTRIBUTES.NONE, System.Guid.NewGuid().ToString(), "Upload"));
							}
						}
					}
				}
			}
		}
	}
}
