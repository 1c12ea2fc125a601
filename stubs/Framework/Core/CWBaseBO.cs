// Stand-in for the DTM framework: the business-object module base (datasets, lookup by name, GUI writes, persistence).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using CWBaseDefinitions;

namespace CWGenericBase
{
	public abstract partial class CWBaseBO : BaseClass
	{
		private readonly Dictionary<DATASET, CWDataSet> m_DataSets = new Dictionary<DATASET, CWDataSet>();
		private CWBaseDTM m_Dtm;
		private CWBaseComm m_Comm;

		protected CWBaseBO(CWTracer tracer) : base(tracer)
		{
			m_DataSets[DATASET.DS_MAIN] = new CWDataSet();
			m_DataSets[DATASET.DATASET_2] = new CWDataSet();
			m_DataSets[DATASET.PAC_DATASET] = new CWDataSet();
			m_DataSets[DATASET.PAC_DATASET].Add(new CWGenericDataType((int)DS_ID.DSID_PARAMETER_ACTIVE_INSTANCE_MODE, "ActiveInstanceMode", "", "", PERSISTENT.TRANSIENT));
		}

		public CWBaseDTM DTMModule { get { return m_Dtm; } }
		public CWBaseComm CommModule { get { return m_Comm; } }

		internal void Initialize(CWBaseDTM dtm, CWBaseComm comm)
		{
			m_Dtm = dtm;
			m_Comm = comm;
		}

		public CWDataSet GetDataSet(DATASET ds)
		{
			return m_DataSets[ds];
		}

		public virtual CWGenericDataType GetObject(DATASET ds, int id)
		{
			return m_DataSets[ds].Get(id);
		}

		public CWGenericDataType GetObject(DATASET ds, uint id)
		{
			return GetObject(ds, (int)id);
		}

		public virtual CWGenericDataType GetObjectByName(string name)
		{
			return m_DataSets[DATASET.DS_MAIN].Find(name) ?? m_DataSets[DATASET.DATASET_2].Find(name) ?? m_DataSets[DATASET.PAC_DATASET].Find(name);
		}

		/// <summary>Writes a value that the user entered; false when the object does not exist.</summary>
		public virtual bool WriteGUIValue(DATASET ds, int id, object value)
		{
			CWGenericDataType obj = GetObject(ds, id);
			if (obj == null)
			{
				return false;
			}
			obj.Value = value;
			obj.Status = OBJECT_STATUS.OS_CHANGED;
			return true;
		}

		public virtual string GetLabel(string name)
		{
			return name;
		}

		/// <summary>A new instance of the named device type.</summary>
		public virtual bool InitNew(string deviceTypeName)
		{
			return true;
		}

		/// <summary>Name and invariant text of each object that is not transient.</summary>
		public virtual Hashtable GetPersistentData()
		{
			Hashtable table = new Hashtable();
			foreach (CWGenericDataType obj in m_DataSets[DATASET.DS_MAIN])
			{
				if (obj.Persistent != PERSISTENT.TRANSIENT)
				{
					table[obj.Name] = Convert.ToString(obj.Value, CultureInfo.InvariantCulture);
				}
			}
			return table;
		}

		/// <summary>Sets each named object of DS_MAIN to its saved text (read as the object's type) and marks it unchanged.</summary>
		public virtual void SetPersistentData(Hashtable table)
		{
			foreach (DictionaryEntry entry in table)
			{
				CWGenericDataType obj = m_DataSets[DATASET.DS_MAIN].Find((string)entry.Key);
				if (obj != null)
				{
					obj.Value = entry.Value;
					obj.Status = OBJECT_STATUS.OS_UNCHANGED;
				}
			}
		}

		public virtual bool PrepareDownload()
		{
			return true;
		}

		protected virtual void OnRelease()
		{
		}

		internal void Release()
		{
			OnRelease();
		}

		protected override bool Dispose(bool disposing)
		{
			return true;
		}
	}
}
