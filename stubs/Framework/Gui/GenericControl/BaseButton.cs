// Stand-in for the DTM framework: CWGuiControls.GenericControl.BaseButton – a button that writes its variable when clicked.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CWGuiControls.Container;
using SDKTYPELIBLib;

namespace CWGuiControls.GenericControl
{
	/// <summary>
	/// A button bound to an (action) variable by name: shows the variable's label and, when clicked,
	/// writes 1 to it straight into the BO (actions are never kept as pending edits). With
	/// UseValidity it is disabled while the variable is invalid.
	/// </summary>
	public partial class BaseButton : Button, IBaseGuiControl
	{
		private readonly VariableBinding m_Binding;
		private string m_VariableName = "";
		private bool m_UseValidity = true;

		public BaseButton()
		{
			m_Binding = new VariableBinding(this, RefreshValue);
		}

		/// <summary>Kept for the designers.</summary>
		[DefaultValue(enumSDKAccessType.SDKREADONLYACCESS)]
		public enumSDKAccessType AccessType { get; set; }

		/// <summary>Kept for the designers.</summary>
		[DefaultValue(enumSDKLabelUsage.Usage_NORMALLABEL)]
		public enumSDKLabelUsage LabelUsage { get; set; }

		/// <summary>Kept for the designers (they switch value colouring off).</summary>
		public bool UseValueColor { get; set; }

		/// <summary>Kept for the designers.</summary>
		public Color ValueColor { get; set; }

		public bool UseValidity
		{
			get { return m_UseValidity; }
			set { m_UseValidity = value; RefreshValue(); }
		}

		public string VariableName
		{
			get { return m_VariableName; }
			set
			{
				m_VariableName = value ?? "";
				if (m_Binding.Container != null)
					Bind(m_Binding.Container);
			}
		}

		public void Bind(CWFDTGuiControlContainer container)
		{
			m_Binding.Bind(container, m_VariableName);
			RefreshValue();
		}

		public void Unbind()
		{
			m_Binding.Unbind();
		}

		public void RefreshValue()
		{
			if (IsDisposed || m_Binding.Dtm == null || m_VariableName == "")
				return;
			Text = m_Binding.Dtm.BOModule.GetLabel(m_VariableName);
			CWGenericBase.CWGenericDataType variable = m_Binding.Variable;
			if (variable == null)
				return;
			Enabled = !m_UseValidity || variable.Validity;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			CWGenericBase.CWGenericDataType variable = m_Binding.Variable;
			if (variable == null)
				return;
			m_Binding.Dtm.BOModule.WriteGUIValue(variable.DataSet, variable.Id, 1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Unbind();
			base.Dispose(disposing);
		}
	}
}
