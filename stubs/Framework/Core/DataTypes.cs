// Stand-in for the DTM framework: tracer, disposable base class, typed data objects and datasets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using CWBaseDefinitions;

namespace CWGenericBase
{
	public enum TRACE_MODULE { MODULE_COMMON, TM_BO, TM_DTM, TM_COMM, TM_GUI }

	public partial class CWTracer
	{
		/// <summary>Traces that the calling method starts.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void TraceIn() { Write("In: ", new StackFrame(1, false).GetMethod()); }

		/// <summary>Traces that the calling method ends.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void TraceOut() { Write("Out: ", new StackFrame(1, false).GetMethod()); }

		public void Exception(TRACE_MODULE module, Exception ex)
		{
			Trace.WriteLine(module + ": " + ex);
		}

		private static void Write(string text, MethodBase method)
		{
			Trace.WriteLine(text + method.DeclaringType + "." + method.Name);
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

	/// <summary>One typed variable (int, float or string, the type of its default): value, validity, status, unit,
	/// range and enumeration, with a change event.</summary>
	public partial class CWGenericDataType
	{
		private readonly Type m_ValueType;
		private object m_Value;
		private bool m_Validity = true;

		public int Id;
		public string Name;
		public DATASET DataSet;
		public string Unit;
		public PERSISTENT Persistent;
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
			m_Value = defaultValue ?? "";
			m_ValueType = m_Value.GetType();
		}

		public Type ValueType { get { return m_ValueType; } }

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

		public void SetValidEnums(int[] values)
		{
			ValidEnums = values;
		}

		private void RaiseChanged()
		{
			ObjectChanged handler = OnChanged;
			if (handler != null)
			{
				handler(this);
			}
		}

		/// <summary>Converts a value to int, float or string; text is read in the invariant, else the current culture
		/// (0 when neither reads it).</summary>
		public static object Convert(object value, Type type)
		{
			if (value == null) value = "";
			if (type == typeof(string)) return System.Convert.ToString(value, CultureInfo.CurrentCulture);
			string text = value as string;
			if (text != null)
			{
				double d;
				if (!double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) &&
				    !double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out d))
				{
					d = 0;
				}
				value = d;
			}
			if (type == typeof(int)) return (int)Math.Round(System.Convert.ToDouble(value, CultureInfo.InvariantCulture));
			if (type == typeof(float)) return System.Convert.ToSingle(value, CultureInfo.InvariantCulture);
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

		public IEnumerator<CWGenericDataType> GetEnumerator() { return m_List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return m_List.GetEnumerator(); }
	}
}
