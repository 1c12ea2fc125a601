// Stand-in for the DTM framework: tracer, disposable base class, typed data objects and datasets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using CWBaseDefinitions;

namespace CWGenericBase
{
	public enum TRACE_MODULE { MODULE_COMMON, TM_BO, TM_DTM, TM_COMM, TM_GUI }

	public partial class CWTracer
	{
		/// <summary>The last exception any tracer saw (the frame's log and the tests read it).</summary>
		public static Exception LastException;

		public void TraceIn() { }
		public void TraceOut() { }

		public void Exception(TRACE_MODULE module, Exception ex)
		{
			LastException = ex;
			System.Diagnostics.Trace.WriteLine(module + ": " + ex);
		}

		public void Message(string text)
		{
			System.Diagnostics.Trace.WriteLine(text);
		}
	}

	public abstract partial class BaseClass : IDisposable
	{
		private readonly CWTracer m_Tracer;
		private bool m_Disposed;

		protected BaseClass(CWTracer tracer)
		{
			m_Tracer = tracer ?? new CWTracer();
		}

		public CWTracer Tracer { get { return m_Tracer; } }
		public bool IsDisposed { get { return m_Disposed; } }

		protected abstract bool Dispose(bool disposing);

		public void Dispose()
		{
			if (!m_Disposed && Dispose(true))
			{
				m_Disposed = true;
			}
		}
	}

	public delegate void ObjectChanged(CWGenericDataType Changed);

	/// <summary>One typed variable: value, validity, status, unit, range and enumeration, with change events.</summary>
	public partial class CWGenericDataType
	{
		private object m_Value;
		private bool m_Validity = true;

		public int Id;
		public string Name;
		public DATASET DataSet;
		public string Unit;
		public PERSISTENT Persistent;
		public object DefaultValue;
		public bool ReadOnly;
		public OBJECT_STATUS Status = OBJECT_STATUS.OS_UNCHANGED;
		public int[] ValidEnums;
		public string[] EnumTexts;
		public object Min;
		public object Max;
		public object Tag;
		public event ObjectChanged OnChanged;

		public CWGenericDataType(int id, string name, object defaultValue, string unit, PERSISTENT persistent)
		{
			Id = id;
			Name = name;
			Unit = unit ?? "";
			Persistent = persistent;
			DefaultValue = defaultValue ?? "";
			m_Value = DefaultValue;
		}

		public Type ValueType { get { return DefaultValue.GetType(); } }

		public object Value
		{
			get { return m_Value; }
			set
			{
				object converted = Convert(value, ValueType);
				if (!Equals(converted, m_Value))
				{
					m_Value = converted;
					RaiseChanged();
				}
			}
		}

		public bool Validity
		{
			get { return m_Validity; }
			set
			{
				if (m_Validity != value)
				{
					m_Validity = value;
					RaiseChanged();
				}
			}
		}

		public string String { get { return System.Convert.ToString(m_Value, CultureInfo.CurrentCulture); } }
		public int Int { get { return (int)Convert(m_Value, typeof(int)); } }
		public float Float { get { return (float)Convert(m_Value, typeof(float)); } }
		public bool Bool { get { return (bool)Convert(m_Value, typeof(bool)); } }

		public void SetValidEnums(int[] values)
		{
			ValidEnums = values;
		}

		public void RaiseChanged()
		{
			ObjectChanged handler = OnChanged;
			if (handler != null)
			{
				handler(this);
			}
		}

		/// <summary>Converts a value to int, float, string or bool; text is read in the invariant and the current culture.</summary>
		public static object Convert(object value, Type type)
		{
			if (value == null) value = "";
			if (type == typeof(string)) return value is float ? ((float)value).ToString(CultureInfo.CurrentCulture) : System.Convert.ToString(value, CultureInfo.CurrentCulture);
			string text = value as string;
			if (text != null)
			{
				text = text.Trim();
				double d;
				if (type == typeof(bool))
				{
					bool b;
					if (bool.TryParse(text, out b)) return b;
				}
				if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d) &&
				    !double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out d))
				{
					d = 0;
				}
				value = d;
			}
			if (type == typeof(int)) return value is bool ? ((bool)value ? 1 : 0) : (int)Math.Round(System.Convert.ToDouble(value, CultureInfo.InvariantCulture));
			if (type == typeof(float)) return value is bool ? ((bool)value ? 1f : 0f) : System.Convert.ToSingle(value, CultureInfo.InvariantCulture);
			if (type == typeof(bool)) return value is bool ? value : System.Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
			return value;
		}
	}

	/// <summary>The objects of one dataset, by id and by name.</summary>
	public partial class CWDataSet : IEnumerable<CWGenericDataType>
	{
		private readonly List<CWGenericDataType> m_List = new List<CWGenericDataType>();
		private readonly Dictionary<int, CWGenericDataType> m_ById = new Dictionary<int, CWGenericDataType>();
		private readonly Dictionary<string, CWGenericDataType> m_ByName = new Dictionary<string, CWGenericDataType>();

		public void Add(CWGenericDataType obj)
		{
			m_ById.Add(obj.Id, obj);
			m_List.Add(obj);
			if (!string.IsNullOrEmpty(obj.Name)) m_ByName[obj.Name] = obj;
		}

		public CWGenericDataType Get(int id)
		{
			CWGenericDataType obj;
			return m_ById.TryGetValue(id, out obj) ? obj : null;
		}

		public CWGenericDataType Find(string name)
		{
			CWGenericDataType obj;
			return (name != null && m_ByName.TryGetValue(name, out obj)) ? obj : null;
		}

		public bool Contains(int id) { return m_ById.ContainsKey(id); }
		public void Clear() { m_List.Clear(); m_ById.Clear(); m_ByName.Clear(); }
		public int Count { get { return m_List.Count; } }
		public IEnumerator<CWGenericDataType> GetEnumerator() { return m_List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return m_List.GetEnumerator(); }
	}
}
