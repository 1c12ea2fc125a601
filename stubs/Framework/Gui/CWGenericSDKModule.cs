// Stand-in for the DTM framework: CWGenericSDKModule – component manager and single-variable observers.
using System;
using System.Collections.Generic;
using System.Threading;
using CWGenericBase;
using SDKTYPELIBLib;

namespace CWGenericSDKModule
{
	/// <summary>Receives the reports of an observer.</summary>
	public interface IXPObserverCallback
	{
		void OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
	}

	/// <summary>Holds the components (observers) of a GUI container.</summary>
	public interface IXPComponentManager
	{
		void AddComponent(string name, object component);
		/// <summary>The DTM of the container (null until it is initialised).</summary>
		CWBaseDTM Dtm { get; }
	}

	/// <summary>Hands out observer ids.</summary>
	public partial class SDKComponentObserverDesc
	{
		private static int s_LastId = 0;

		public static int GetNextId()
		{
			return Interlocked.Increment(ref s_LastId);
		}
	}

	/// <summary>
	/// Watches one variable of the DTM's business object by name and reports to its callback:
	/// READRESULT reports the validity (bool), the other kinds the value; once when attached and
	/// then whenever it changes.
	/// </summary>
	public partial class CWSingleObserver : IDisposable
	{
		private readonly string m_VariableName;
		private readonly IXPObserverCallback m_Callback;
		private readonly int m_Id;
		private readonly enumSDKStdAttributeObserver m_Kind;
		private CWGenericDataType m_Variable;
		private bool m_Reported;
		private object m_LastReported;

		/// <param name="access">Not used: an observer only reads.</param>
		public CWSingleObserver(enumSDKAccessType access, string variableName, IXPObserverCallback callback, int id, enumSDKStdAttributeObserver kind)
		{
			m_VariableName = variableName;
			m_Callback = callback;
			m_Id = id;
			m_Kind = kind;
		}

		/// <summary>Subscribes to the variable of the DTM's BO and reports its current state.</summary>
		public void Attach(CWBaseDTM dtm)
		{
			Detach();
			m_Variable = dtm.BOModule.GetObjectByName(m_VariableName);
			if (m_Variable == null)
				return;
			m_Variable.OnChanged += OnVariableChanged;
			Report();
		}

		private void Detach()
		{
			if (m_Variable != null)
				m_Variable.OnChanged -= OnVariableChanged;
			m_Variable = null;
			m_Reported = false;
			m_LastReported = null;
		}

		public void Dispose()
		{
			Detach();
		}

		private void OnVariableChanged(CWGenericDataType changed)
		{
			Report();
		}

		private void Report()
		{
			CWGenericDataType variable = m_Variable;
			if (variable == null)
				return;
			object current = (m_Kind == enumSDKStdAttributeObserver.READRESULT) ? variable.Validity : variable.Value;
			lock (this)
			{
				if (m_Reported && Equals(current, m_LastReported))
					return;
				m_Reported = true;
				m_LastReported = current;
			}
			m_Callback.OnUpdate(m_Id, m_Kind, current);
		}
	}

	/// <summary>The component manager of a GUI container: attaches the observers to the container's DTM.</summary>
	public partial class XPComponentManager : IXPComponentManager, IDisposable
	{
		private readonly Dictionary<string, object> m_Components = new Dictionary<string, object>();
		private CWBaseDTM m_Dtm;

		public CWBaseDTM Dtm { get { return m_Dtm; } }

		/// <summary>Sets the DTM and attaches every observer added so far.</summary>
		public void SetDtm(CWBaseDTM dtm)
		{
			m_Dtm = dtm;
			foreach (object component in new List<object>(m_Components.Values))
			{
				CWSingleObserver observer = component as CWSingleObserver;
				if (observer != null)
					observer.Attach(dtm);
			}
		}

		public void AddComponent(string name, object component)
		{
			RemoveComponent(name);
			m_Components[name] = component;
			CWSingleObserver observer = component as CWSingleObserver;
			if (observer != null && m_Dtm != null)
				observer.Attach(m_Dtm);
		}

		private void RemoveComponent(string name)
		{
			object component;
			if (m_Components.TryGetValue(name, out component))
			{
				m_Components.Remove(name);
				IDisposable disposable = component as IDisposable;
				if (disposable != null)
					disposable.Dispose();
			}
		}

		public void Dispose()
		{
			foreach (string name in new List<string>(m_Components.Keys))
				RemoveComponent(name);
			m_Dtm = null;
		}
	}
}
