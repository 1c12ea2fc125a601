// Stand-in for the DTM framework: CWGuiControls.GenericControl.BaseLabel – shows a variable's label text, value or unit.
using System.ComponentModel;
using System.Windows.Forms;
using CWGuiControls.Container;
using SDKTYPELIBLib;

namespace CWGuiControls.GenericControl
{
	/// <summary>
	/// A label bound to a variable by name. LabelType picks what it shows: the label text from the
	/// BO (plus Supplement), the value (enumeration text where there is one) or the unit. With
	/// UseValidity it is greyed while the variable is invalid.
	/// </summary>
	public partial class BaseLabel : Label, IBaseGuiControl
	{
		private readonly VariableBinding m_Binding;
		private string m_VariableName = "";
		private EnumBaseLabelType m_LabelType = EnumBaseLabelType.eLabelTypeNote;
		private string m_Supplement = "";
		private bool m_UseValidity = true;

		public BaseLabel()
		{
			m_Binding = new VariableBinding(this, RefreshValue);
		}

		/// <summary>Kept for the designers.</summary>
		[DefaultValue(enumSDKAccessType.SDKREADONLYACCESS)]
		public enumSDKAccessType AccessType { get; set; }

		/// <summary>Kept for the designers.</summary>
		[DefaultValue(enumSDKLabelUsage.Usage_NORMALLABEL)]
		public enumSDKLabelUsage LabelUsage { get; set; }

		/// <summary>Kept for the designers.</summary>
		[DefaultValue(enumWriteValueMode.WriteValueMode_NORMAL)]
		public enumWriteValueMode WriteValueMode { get; set; }

		public EnumBaseLabelType LabelType
		{
			get { return m_LabelType; }
			set { m_LabelType = value; RefreshValue(); }
		}

		/// <summary>Appended to the label text.</summary>
		public string Supplement
		{
			get { return m_Supplement; }
			set { m_Supplement = value ?? ""; RefreshValue(); }
		}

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
			CWGenericBase.CWGenericDataType variable = m_Binding.Variable;
			switch (m_LabelType)
			{
				case EnumBaseLabelType.eLabelTypeValue:
					if (variable != null)
						Text = VariableBinding.FormatValue(variable, m_Binding.CurrentValue, true);
					break;
				case EnumBaseLabelType.eLabelTypeUnit:
					if (variable != null)
						Text = variable.Unit ?? "";
					break;
				default:
					Text = m_Binding.Dtm.BOModule.GetLabel(m_VariableName) + m_Supplement;
					break;
			}
			if (variable != null)
				Enabled = !m_UseValidity || variable.Validity;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Unbind();
			base.Dispose(disposing);
		}
	}
}
