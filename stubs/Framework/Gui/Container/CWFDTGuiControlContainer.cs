// Stand-in for the DTM framework: CWGuiControls.Container.CWFDTGuiControlContainer – the GUI container the frame initialises with the DTM.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CWGenericBase;
using CWGenericSDKModule;

namespace CWGuiControls.Container
{
	/// <summary>
	/// Base of every DTM screen. The frame calls InitializeGui(dtm, functionId): the container binds
	/// all its generic controls to the DTM's business object, hands its managers to the controls
	/// implementing IBaseVariableManager, calls OnInitialized and tells the DTM that the screen is
	/// open; on Dispose it tells the DTM that it is closed. It is also the variable writer of its
	/// controls: with DefaultWriteValueMode == wvmWithConfirmation the edits are kept as pending
	/// values until ApplyValues (or dropped with DiscardValues), otherwise they go straight into the BO.
	/// </summary>
	public partial class CWFDTGuiControlContainer : UserControl, IBaseDisplayManager, IBaseVariableWriter
	{
		private readonly XPComponentManager m_ComponentManager = new XPComponentManager();
		private readonly List<IBaseGuiControl> m_BoundControls = new List<IBaseGuiControl>();
		private readonly List<CWGenericDataType> m_PendingOrder = new List<CWGenericDataType>();
		private readonly Dictionary<CWGenericDataType, object> m_Pending = new Dictionary<CWGenericDataType, object>();
		/// <summary>Identifies this open screen towards the DTM (ActiveX.NotifyChange).</summary>
		private readonly string m_InstanceId = Guid.NewGuid().ToString();
		private CWBaseDTM m_Dtm;
		private int m_FunctionId;

		/// <param name="autoScroll">Whether the container scrolls its content.</param>
		public CWFDTGuiControlContainer(bool autoScroll)
		{
			AutoScroll = autoScroll;
			DefaultWriteValueMode = enumWriteValueMode.WriteValueMode_NORMAL;
		}

		/// <summary>The DTM the container shows (null until InitializeGui).</summary>
		public CWBaseDTM Dtm { get { return m_Dtm; } }

		public IXPComponentManager ComponentManager { get { return m_ComponentManager; } }

		public enumWriteValueMode DefaultWriteValueMode { get; set; }

		/// <summary>Called by the frame after creating the control.</summary>
		public void InitializeGui(CWBaseDTM dtm, int functionId)
		{
			m_Dtm = dtm;
			m_FunctionId = functionId;
			m_ComponentManager.SetDtm(dtm);
			BindControls(this);
			OnInitialized();
			dtm.ActiveX.NotifyChange(true, functionId, m_InstanceId);
		}

		/// <summary>Runs after the controls are bound; derived screens add their observers here.</summary>
		protected virtual void OnInitialized()
		{
		}

		/// <summary>Binds every generic control below root (and initialises the variable managers).</summary>
		private void BindControls(Control root)
		{
			foreach (Control control in root.Controls)
			{
				IBaseVariableManager manager = control as IBaseVariableManager;
				if (manager != null)
					manager.InitializeControl(m_ComponentManager, this, this);
				IBaseGuiControl bound = control as IBaseGuiControl;
				if (bound != null)
				{
					bound.Bind(this);
					m_BoundControls.Add(bound);
				}
				BindControls(control);
			}
		}

		/// <summary>Shows every bound control's value again.</summary>
		public void RefreshControls()
		{
			foreach (IBaseGuiControl control in m_BoundControls.ToArray())
				control.RefreshValue();
		}

		/// <summary>Makes the display (IBaseDisplay) with that name visible and hides the other displays.</summary>
		public void ShowDisplay(string displayName)
		{
			ShowDisplay(this, displayName);
		}

		private static void ShowDisplay(Control root, string displayName)
		{
			foreach (Control control in root.Controls)
			{
				IBaseDisplay display = control as IBaseDisplay;
				if (display != null)
					control.Visible = display.DisplayName == displayName;
				else
					ShowDisplay(control, displayName);
			}
		}

		#region IBaseVariableWriter
		/// <summary>Writes into the BO, or keeps the value as a pending edit with wvmWithConfirmation.</summary>
		public bool WriteValue(CWGenericDataType variable, object value)
		{
			if (DefaultWriteValueMode != enumWriteValueMode.wvmWithConfirmation)
				return m_Dtm.BOModule.WriteGUIValue(variable.DataSet, variable.Id, value);
			if (!m_Pending.ContainsKey(variable))
				m_PendingOrder.Add(variable);
			m_Pending[variable] = value;
			OnPendingValuesChanged();
			return true;
		}

		/// <summary>The pending value of the variable, else its value.</summary>
		public object GetValue(CWGenericDataType variable)
		{
			object value;
			if (m_Pending.TryGetValue(variable, out value))
				return value;
			return variable.Value;
		}
		#endregion

		/// <summary>True while edits wait for ApplyValues.</summary>
		public bool HasPendingValues { get { return m_PendingOrder.Count > 0; } }

		/// <summary>Raised when edits are kept, applied or discarded.</summary>
		public event EventHandler PendingValuesChanged;

		private void OnPendingValuesChanged()
		{
			if (PendingValuesChanged != null)
				PendingValuesChanged(this, EventArgs.Empty);
		}

		/// <summary>Writes the pending edits into the BO in the order they were made.</summary>
		public void ApplyValues()
		{
			List<CWGenericDataType> order = new List<CWGenericDataType>(m_PendingOrder);
			Dictionary<CWGenericDataType, object> pending = new Dictionary<CWGenericDataType, object>(m_Pending);
			m_PendingOrder.Clear();
			m_Pending.Clear();
			foreach (CWGenericDataType variable in order)
				m_Dtm.BOModule.WriteGUIValue(variable.DataSet, variable.Id, pending[variable]);
			RefreshControls();
			OnPendingValuesChanged();
		}

		/// <summary>Drops the pending edits and shows the BO's values again.</summary>
		public void DiscardValues()
		{
			m_PendingOrder.Clear();
			m_Pending.Clear();
			RefreshControls();
			OnPendingValuesChanged();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_Dtm != null)
			{
				CWBaseDTM dtm = m_Dtm;
				m_Dtm = null;
				m_ComponentManager.Dispose();
				foreach (IBaseGuiControl control in m_BoundControls)
					control.Unbind();
				m_BoundControls.Clear();
				dtm.ActiveX.NotifyChange(false, m_FunctionId, m_InstanceId);
			}
			base.Dispose(disposing);
		}
	}
}
