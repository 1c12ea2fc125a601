using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;

using CWGenericBase;
using CWBaseDefinitions;
using CWBaseIdentDefinitions;

using SELBERO.DTM.DeviceDescription;
using SELBERO.DTM.General;
using SELBERO.DTM.Printing;

namespace SELBERO.DTM.BusinessObject
{
	/// <summary>
	/// How the business object treats writes from the GUI and the saving of an object.
	/// </summary>
	public enum enumReadOnlyHandling
	{
		/// <summary>A GUI write is taken only while the object is valid.</summary>
		WriteOnlyIfValid,
		/// <summary>The value is saved with the instance even when the object is transient.</summary>
		SaveAlways,
		/// <summary>A GUI write leaves the value alone but is reported as done (buttons, actions).</summary>
		DenyWriting,
	}

	/// <summary>
	/// The business object of one catalogue entry: its variables with defaults and ranges from the
	/// entry's files, labels and messages from the language file, validation of GUI input, the
	/// print menus and the persistence of the instance.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class BaseBo : CWBaseBO
	{
		/// <summary>
		/// What the business object keeps per variable, in CWGenericDataType.Tag.
		/// </summary>
		private class ObjectInfo
		{
			public bool HasHandling = false;
			public enumReadOnlyHandling Handling = enumReadOnlyHandling.WriteOnlyIfValid;
			public ObjectChanged Handler = null;
			public object DefValue = null;
		}

		private DeviceDescriptionList m_DeviceDescriptionList = null;
		private DeviceDesription m_DeviceDesription = null;
		private Hashtable m_PrintMenus = new Hashtable();
		private int m_ValidateVariable = 0;
		private int m_LastValidationFail = 0;

		public BaseBo(string datapath, string alternativepath)
			: base(new CWTracer())
		{
			m_DeviceDescriptionList = new DeviceDescriptionList(Tracer, datapath, alternativepath);
		}

		#region Properties

		public DeviceDescriptionList DeviceDescriptionList
		{
			get { return m_DeviceDescriptionList; }
		}

		/// <summary>
		/// The catalogue entry of this instance; null before InitNew.
		/// </summary>
		public DeviceDesription DeviceDesription
		{
			get { return m_DeviceDesription; }
		}

		/// <summary>
		/// The ID the connected device must report.
		/// </summary>
		public string DeviceId
		{
			get { return (m_DeviceDesription != null ? m_DeviceDesription.DeviceId : ""); }
		}

		#endregion

		#region Dataset

		/// <summary>
		/// Picks the catalogue entry, registers the header objects of DATASET_2, lets the derived
		/// class register its variables and then applies the entry's ranges and defaults.
		/// </summary>
		public override bool InitNew(string deviceTypeName)
		{
			bool result = false;

			try
			{
				Tracer.TraceIn();

				m_DeviceDesription = m_DeviceDescriptionList.GetDeviceDescription(deviceTypeName);
				// The active instance mode is the entry's analog output type ("I", "U" or ""); the
				// connect reads the analog output range by it.
				GetObject(DATASET.PAC_DATASET, (uint)DS_ID.DSID_PARAMETER_ACTIVE_INSTANCE_MODE).Value = m_DeviceDesription.AnalogOutputType;

				GetDataSet(DATASET.DATASET_2).Add(new CWGenericDataType((int)CDIM.CDIM_SENSORTYPE, CDIM.CDIM_SENSORTYPE.ToString(), m_DeviceDesription.DevicePicture, "", PERSISTENT.TRANSIENT));
				GetDataSet(DATASET.DATASET_2).Add(new CWGenericDataType((int)CDIM.CDIM_HEADLINE, CDIM.CDIM_HEADLINE.ToString(), m_DeviceDesription.DeviceName, "", PERSISTENT.TRANSIENT));

				OnInitializeDataset(m_DeviceDesription);

				LoadRangeValues(m_DeviceDesription.RangeFilename);
				LoadDefValues(m_DeviceDesription.DefFilename);

				result = true;
				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_BO, ex);
			}
			return result;
		}

		/// <summary>
		/// Registers the variables of the entry; called once by InitNew.
		/// </summary>
		protected virtual void OnInitializeDataset(DeviceDesription devdesc)
		{
		}

		/// <summary>
		/// The name under which a variable is found, labelled and saved.
		/// </summary>
		protected virtual string GetVariableName(int var)
		{
			return var.ToString();
		}

		protected CWGenericDataType AddObjectInt(int id, object defvalue, string unit, PERSISTENT persistent, bool validity, ObjectChanged handler, bool writable)
		{
			return AddObjectInt(id, defvalue, unit, persistent, validity, handler, false, enumReadOnlyHandling.WriteOnlyIfValid, writable, false, defvalue);
		}

		protected CWGenericDataType AddObjectInt(int id, object defvalue, string unit, PERSISTENT persistent, bool validity, ObjectChanged handler, enumReadOnlyHandling handling, bool writable)
		{
			return AddObjectInt(id, defvalue, unit, persistent, validity, handler, true, handling, writable, false, defvalue);
		}

		/// <summary>
		/// With invalidvalueonstart an object registered invalid starts with invalidvalue instead
		/// of defvalue.
		/// </summary>
		protected CWGenericDataType AddObjectInt(int id, object defvalue, string unit, PERSISTENT persistent, bool validity, ObjectChanged handler, enumReadOnlyHandling handling, bool writable, bool invalidvalueonstart, object invalidvalue)
		{
			return AddObjectInt(id, defvalue, unit, persistent, validity, handler, true, handling, writable, invalidvalueonstart, invalidvalue);
		}

		private CWGenericDataType AddObjectInt(int id, object defvalue, string unit, PERSISTENT persistent, bool validity, ObjectChanged handler, bool hashandling, enumReadOnlyHandling handling, bool writable, bool invalidvalueonstart, object invalidvalue)
		{
			CWGenericDataType obj = new CWGenericDataType(id, GetVariableName(id), defvalue, unit, persistent);
			ObjectInfo info = new ObjectInfo();

			info.HasHandling = hashandling;
			info.Handling = handling;
			info.Handler = handler;
			obj.Tag = info;
			obj.DataSet = DATASET.DS_MAIN;
			obj.ReadOnly = !writable;
			obj.Validity = validity;
			if (!validity && invalidvalueonstart)
			{
				obj.Value = invalidvalue;
			}
			if (handler != null)
			{
				obj.OnChanged += handler;
			}
			GetDataSet(DATASET.DS_MAIN).Add(obj);
			return obj;
		}

		/// <summary>
		/// Reads the ranges and enumerations of the entry: &lt;RangeValues&gt; with
		/// &lt;Variable Name="..." Min="..." Max="..."&gt; and &lt;Enum Value="..." Text="..."/&gt; items.
		/// For a text variable Max is its greatest length. An enum text is a label key when the
		/// language file holds it. The valid enumerations that the derived class set are kept.
		/// </summary>
		private void LoadRangeValues(string filename)
		{
			foreach (XmlElement element in ReadVariables(filename))
			{
				CWGenericDataType obj = GetDataSet(DATASET.DS_MAIN).Find(element.GetAttribute("Name"));
				if (obj == null)
				{
					continue;
				}

				Type rangeType = (obj.ValueType == typeof(string) ? typeof(int) : obj.ValueType);
				if (element.HasAttribute("Min"))
				{
					obj.Min = CWGenericDataType.Convert(element.GetAttribute("Min"), rangeType);
				}
				if (element.HasAttribute("Max"))
				{
					obj.Max = CWGenericDataType.Convert(element.GetAttribute("Max"), rangeType);
				}

				XmlNodeList enums = element.SelectNodes("Enum");
				if (enums.Count > 0)
				{
					int[] validEnums = new int[enums.Count];
					int maxValue = 0;
					for (int i = 0; i < enums.Count; i++)
					{
						validEnums[i] = ToolFunctions.ToInt(((XmlElement)enums[i]).GetAttribute("Value"));
						maxValue = Math.Max(maxValue, validEnums[i]);
					}

					string[] enumTexts = new string[maxValue + 1];
					for (int i = 0; i < enums.Count; i++)
					{
						string text = ((XmlElement)enums[i]).GetAttribute("Text");
						enumTexts[validEnums[i]] = GetLangString(text, text);
					}
					obj.EnumTexts = enumTexts;

					if (obj.ValidEnums == null || obj.ValidEnums.Length == 0)
					{
						obj.SetValidEnums(validEnums);
					}
				}
			}
		}

		/// <summary>
		/// Reads the defaults of the entry, &lt;DefValues&gt; with &lt;Variable Name="..." Value="..."/&gt;
		/// items, and sets them. Variables that the file does not name keep their registered
		/// default.
		/// </summary>
		private void LoadDefValues(string filename)
		{
			foreach (XmlElement element in ReadVariables(filename))
			{
				CWGenericDataType obj = GetDataSet(DATASET.DS_MAIN).Find(element.GetAttribute("Name"));
				if (obj != null)
				{
					((ObjectInfo)obj.Tag).DefValue = CWGenericDataType.Convert(element.GetAttribute("Value"), obj.ValueType);
					SetDefaultValue(obj);
				}
			}
		}

		private XmlNodeList ReadVariables(string filename)
		{
			XmlDocument doc = new XmlDocument();

			filename = filename.Replace('\\', Path.DirectorySeparatorChar);
			if (filename == "" || !File.Exists(filename))
			{
				doc.LoadXml("<Variables/>");
			}
			else
			{
				doc.Load(filename);
			}
			return doc.DocumentElement.SelectNodes("Variable");
		}

		/// <summary>
		/// Setting a default counts as a change: the object's handler runs even when the value
		/// stays the same, so that the validities that depend on it follow.
		/// </summary>
		private void SetDefaultValue(CWGenericDataType obj)
		{
			ObjectInfo info = (ObjectInfo)obj.Tag;
			object oldValue = obj.Value;

			obj.Value = info.DefValue;
			if (Equals(oldValue, obj.Value) && info.Handler != null)
			{
				info.Handler(obj);
			}
		}

		/// <summary>
		/// Sets every variable that the DefValues file names to its default and reports the
		/// message of msgkey. Variables without a default there, such as the tag and the user
		/// codes, keep their values.
		/// </summary>
		public bool ResetAllValuesToDefault(string msgkey)
		{
			bool result = false;

			try
			{
				Tracer.TraceIn();

				foreach (CWGenericDataType obj in GetDataSet(DATASET.DS_MAIN))
				{
					if (((ObjectInfo)obj.Tag).DefValue != null)
					{
						SetDefaultValue(obj);
						obj.Status = OBJECT_STATUS.OS_CHANGED;
					}
				}
				DTMModule.Events.OnProgressMessage(GetLangStringMsg(msgkey));

				result = true;
				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_BO, ex);
			}
			return result;
		}

		/// <summary>
		/// Marks the object as in step with the device.
		/// </summary>
		public void ResetBoValueToBeWrittenState(CWGenericDataType obj)
		{
			obj.Status = OBJECT_STATUS.OS_UNCHANGED;
		}

		public void ResetBoValueToBeWrittenState(int id)
		{
			ResetBoValueToBeWrittenState(GetObject(DATASET.DS_MAIN, id));
		}

		/// <summary>
		/// Every changed, valid and writable variable becomes to-be-written. False before InitNew.
		/// </summary>
		public override bool PrepareDownload()
		{
			if (m_DeviceDesription == null)
			{
				return false;
			}

			foreach (CWGenericDataType obj in GetDataSet(DATASET.DS_MAIN))
			{
				if (!obj.ReadOnly && obj.Validity && obj.Status != OBJECT_STATUS.OS_UNCHANGED)
				{
					obj.Status = OBJECT_STATUS.OS_TO_BE_WRITTEN;
				}
			}
			return true;
		}

		/// <summary>
		/// The tag goes to the frame with the instance, so a change of it is mandatory.
		/// </summary>
		public void OnTagChanged(CWGenericDataType Changed)
		{
			Changed.Status = OBJECT_STATUS.OS_MANDATORY_CHANGED;
		}

		/// <summary>
		/// The text shown for the value: the enumeration text when there is one, else the value.
		/// </summary>
		public string GetValueText(CWGenericDataType obj)
		{
			int value = 0;

			if (obj.EnumTexts != null && obj.ValueType == typeof(int))
			{
				value = obj.Int;
				if (value >= 0 && value < obj.EnumTexts.Length && obj.EnumTexts[value] != null)
				{
					return obj.EnumTexts[value];
				}
			}
			return obj.String;
		}

		#endregion

		#region GUI writes and validation

		/// <summary>
		/// The first variable receives "Name=Text" pairs to check; the second gets the failure text.
		/// </summary>
		protected void SetValidationVariables(int validatevariable, int lastvalidationfail)
		{
			m_ValidateVariable = validatevariable;
			m_LastValidationFail = lastvalidationfail;
		}

		/// <summary>
		/// A write to the validation variable checks its "Name=Text" pair. Otherwise the object's
		/// handling decides: DenyWriting keeps the value but reports success, WriteOnlyIfValid
		/// refuses the write while the object is invalid.
		/// </summary>
		public override bool WriteGUIValue(DATASET enDataSet, int ObjectId, object Value)
		{
			bool result = false;

			try
			{
				Tracer.TraceIn();

				CWGenericDataType obj = GetObject(enDataSet, ObjectId);
				ObjectInfo info = (obj != null ? obj.Tag as ObjectInfo : null);

				if (obj != null && enDataSet == DATASET.DS_MAIN && ObjectId == m_ValidateVariable && m_ValidateVariable != 0)
				{
					result = Validate(Convert.ToString(Value, CultureInfo.InvariantCulture));
				}
				else if (info != null && info.HasHandling && info.Handling == enumReadOnlyHandling.DenyWriting)
				{
					result = true;
				}
				else if (info != null && info.HasHandling && info.Handling == enumReadOnlyHandling.WriteOnlyIfValid && !obj.Validity)
				{
					result = false;
				}
				else
				{
					result = base.WriteGUIValue(enDataSet, ObjectId, Value);
				}

				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_BO, ex);
			}
			return result;
		}

		/// <summary>
		/// Checks "Name=Text" against the named variable: a number for number variables, within
		/// Min and Max (the length for text), one of the valid enumerations. The failure text goes
		/// to the last-validation-fail variable, empty when the text is valid.
		/// </summary>
		private bool Validate(string pair)
		{
			string fail = "";
			int pos = pair.IndexOf('=');
			string name = (pos >= 0 ? pair.Substring(0, pos) : pair);
			string text = (pos >= 0 ? pair.Substring(pos + 1).Trim() : "");
			CWGenericDataType obj = GetObjectByName(name);
			double value = 0;
			int intValue = 0;

			if (obj == null)
			{
				fail = GetLangStringMsg("MsgValidationUnknown");
			}
			else if (obj.ValueType == typeof(int))
			{
				if (int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out intValue))
				{
					value = intValue;
				}
				else
				{
					fail = GetLangStringMsg("MsgValidationFormat");
				}
			}
			else if (obj.ValueType == typeof(float))
			{
				try
				{
					value = ToolFunctions.ToFloat(text);
				}
				catch
				{
					fail = GetLangStringMsg("MsgValidationFormat");
				}
			}
			else
			{
				value = text.Length;
			}

			if (fail == "" && ((obj.Min != null && value < Convert.ToDouble(obj.Min)) || (obj.Max != null && value > Convert.ToDouble(obj.Max))))
			{
				fail = GetLangStringMsg(obj.ValueType == typeof(string) ? "MsgValidationLength" : "MsgValidationRange")
					.Replace("%2", Convert.ToString(obj.Min, CultureInfo.CurrentCulture))
					.Replace("%3", Convert.ToString(obj.Max, CultureInfo.CurrentCulture));
			}
			if (fail == "" && obj.ValueType == typeof(int) && obj.ValidEnums != null && obj.ValidEnums.Length > 0 && Array.IndexOf(obj.ValidEnums, intValue) < 0)
			{
				fail = GetLangStringMsg("MsgValidationEnum");
			}

			fail = fail.Replace("%1", GetLabel(name));
			CWGenericDataType failObj = GetObject(DATASET.DS_MAIN, m_LastValidationFail);
			if (failObj != null)
			{
				failObj.Value = fail;
			}
			return (fail == "");
		}

		#endregion

		#region Language

		/// <summary>
		/// A label of the GLOBAL section; "#key#" when it is missing.
		/// </summary>
		public string GetLangString(string key)
		{
			return GetLangString(key, "#" + key + "#");
		}

		public string GetLangString(string key, string defaultvalue)
		{
			return ToolFunctions.GetLabel(DTMModule.Resource, ToolFunctions.CSECTION_GLOBAL, key, defaultvalue);
		}

		/// <summary>
		/// A text of the MESSAGES section; "#key#" when it is missing.
		/// </summary>
		public string GetLangStringMsg(string key)
		{
			return ToolFunctions.GetLabel(DTMModule.Resource, ToolFunctions.CSECTION_MESSAGES, key, "#" + key + "#");
		}

		public override string GetLabel(string name)
		{
			return GetLangString(name);
		}

		#endregion

		#region Printing

		public void AddPrintMenu(PrintRootMenu menu)
		{
			m_PrintMenus[menu.Name] = menu;
		}

		/// <summary>
		/// The print menu of that name, or null.
		/// </summary>
		public PrintRootMenu GetPrintMenu(string name)
		{
			return m_PrintMenus[name] as PrintRootMenu;
		}

		#endregion

		#region Persistence and release

		/// <summary>
		/// Besides what the base saves, the SaveAlways objects are saved.
		/// </summary>
		public override Hashtable GetPersistentData()
		{
			Hashtable table = base.GetPersistentData();

			foreach (CWGenericDataType obj in GetDataSet(DATASET.DS_MAIN))
			{
				ObjectInfo info = (ObjectInfo)obj.Tag;
				if (info.HasHandling && info.Handling == enumReadOnlyHandling.SaveAlways)
				{
					table[obj.Name] = Convert.ToString(obj.Value, CultureInfo.InvariantCulture);
				}
			}
			return table;
		}

		protected override void OnRelease()
		{
			base.OnRelease();
			foreach (PrintRootMenu menu in m_PrintMenus.Values)
			{
				menu.Dispose();
			}
			m_PrintMenus.Clear();
			if (m_DeviceDescriptionList != null)
			{
				m_DeviceDescriptionList.Dispose();
				m_DeviceDescriptionList = null;
			}
		}

		#endregion
	}
}
