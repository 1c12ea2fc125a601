// Stand-in for the DTM framework: the binding of a generic control to one variable of the DTM's business object.
using System;
using System.Globalization;
using System.Windows.Forms;
using CWGenericBase;
using CWGuiControls.Container;

namespace CWGuiControls.GenericControl
{
	/// <summary>
	/// Finds the variable by name in the container's DTM, subscribes to its OnChanged and calls the
	/// owner's refresh on the owner's UI thread.
	/// </summary>
	public partial class VariableBinding
	{
		private readonly Control m_Owner;
		private readonly MethodInvoker m_Refresh;
		private CWFDTGuiControlContainer m_Container;
		private CWGenericDataType m_Variable;

		public VariableBinding(Control owner, MethodInvoker refresh)
		{
			m_Owner = owner;
			m_Refresh = refresh;
		}

		public CWFDTGuiControlContainer Container { get { return m_Container; } }
		public CWGenericDataType Variable { get { return m_Variable; } }
		public CWBaseDTM Dtm { get { return m_Container != null ? m_Container.Dtm : null; } }

		public void Bind(CWFDTGuiControlContainer container, string variableName)
		{
			Unbind();
			m_Container = container;
			if (string.IsNullOrEmpty(variableName))
				return;
			m_Variable = Dtm.BOModule.GetObjectByName(variableName);
			if (m_Variable != null)
				m_Variable.OnChanged += OnVariableChanged;
		}

		public void Unbind()
		{
			if (m_Variable != null)
				m_Variable.OnChanged -= OnVariableChanged;
			m_Variable = null;
			m_Container = null;
		}

		/// <summary>The value to show of the bound variable: the container's pending value, else the variable's value.</summary>
		public object CurrentValue
		{
			get { return m_Container.GetValue(m_Variable); }
		}

		/// <summary>Writes to the bound variable through the container (which may keep it as a pending edit).</summary>
		public bool Write(object value)
		{
			return m_Container.WriteValue(m_Variable, value);
		}

		private void OnVariableChanged(CWGenericDataType changed)
		{
			if (m_Owner.IsDisposed)
				return;
			if (m_Owner.InvokeRequired)
			{
				try
				{
					// Runs on the UI thread (a parent's window is used while this control has none).
					m_Owner.BeginInvoke(m_Refresh);
					return;
				}
				catch (InvalidOperationException)
				{
					// No window to post to (none yet, or already gone): refresh here.
				}
			}
			m_Refresh();
		}

		/// <summary>Text of a value: the enumeration text when the variable has one for it, else the value.</summary>
		public static string FormatValue(CWGenericDataType variable, object value, bool enumText)
		{
			if (value == null)
				return "";
			if (enumText && variable != null && variable.EnumTexts != null && !(value is string))
			{
				try
				{
					int index = Convert.ToInt32(value, CultureInfo.InvariantCulture);
					if (index >= 0 && index < variable.EnumTexts.Length && variable.EnumTexts[index] != null)
						return variable.EnumTexts[index];
				}
				catch (Exception)
				{
				}
			}
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}
	}
}
