// Stand-in for the DTM framework: CWGuiControls.GenericControl.BaseTextBox – shows a variable's value, checks and writes edits.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CWGenericBase;
using CWGuiControls.Container;
using SDKTYPELIBLib;

namespace CWGuiControls.GenericControl
{
	/// <summary>
	/// A text box bound to a variable by name. Shows the value (or the container's pending value);
	/// only ValidCharacters can be typed; an edit is confirmed with Enter, on leaving the box, or at
	/// once when the screen sets the text while the box has no focus (the Determine buttons). A
	/// confirmed edit is checked through the validation variable ("Name=text" written to it) and then
	/// written through the container; a refused edit is reported with dtm.Events.OnErrorMessage and
	/// the old value is shown again. Derived boxes hook in with FormatValue, ParseText and CheckValue.
	/// </summary>
	public partial class BaseTextBox : TextBox, IBaseGuiControl
	{
		/// <summary>Variable holding the text of the last failed check.</summary>
		private const string ValidationResultVariableName = "VarLastValidationFail";

		private readonly VariableBinding m_Binding;
		private string m_VariableName = "";
		private bool m_UseValidity = true;
		private enumHandling m_Handling = enumHandling.Handling_AllPresettings;
		private string[] m_AdditionalValidationVariables = new string[0];
		private string m_ShownText;
		private bool m_Refreshing;

		public BaseTextBox()
		{
			m_Binding = new VariableBinding(this, RefreshValue);
			ValidCharacters = "";
			ValidationVariableName = "";
			ReadOnlyBackColor = Color.Empty;
		}

		/// <summary>Kept for the designers.</summary>
		[DefaultValue(enumSDKAccessType.SDKREADONLYACCESS)]
		public enumSDKAccessType AccessType { get; set; }

		/// <summary>Kept for the designers.</summary>
		[DefaultValue(enumSDKLabelUsage.Usage_NORMALLABEL)]
		public enumSDKLabelUsage LabelUsage { get; set; }

		/// <summary>Back colour while the box is read-only (Color.Empty: unchanged).</summary>
		public Color ReadOnlyBackColor { get; set; }

		/// <summary>Characters that can be typed; "" allows all.</summary>
		public string ValidCharacters { get; set; }

		/// <summary>Variable that checks an edit ("Name=text" is written to it); "" = no check.</summary>
		public string ValidationVariableName { get; set; }

		/// <summary>Kept for the designers (they set it false).</summary>
		public bool UseHandling { get; set; }

		/// <summary>Handling_SetZero disables the box.</summary>
		public enumHandling Handling
		{
			get { return m_Handling; }
			set { m_Handling = value; UpdateState(); }
		}

		public bool UseValidity
		{
			get { return m_UseValidity; }
			set { m_UseValidity = value; UpdateState(); }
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

		/// <summary>Raised after an edit was written.</summary>
		public event DelegateOnChanged OnChanged;

		/// <summary>Further variables whose current value is checked with the validation variable too.</summary>
		public void SetAdditionalValidationVariables(string[] variableNames)
		{
			m_AdditionalValidationVariables = variableNames;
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
			CWGenericDataType variable = m_Binding.Variable;
			if (IsDisposed || variable == null)
				return;
			m_Refreshing = true;
			Text = FormatValue(variable, m_Binding.CurrentValue);
			m_Refreshing = false;
			m_ShownText = Text;
			UpdateState();
		}

		/// <summary>Enables the box by validity and handling, makes it read-only for a read-only variable.</summary>
		private void UpdateState()
		{
			CWGenericDataType variable = m_Binding.Variable;
			bool valid = variable == null || !m_UseValidity || variable.Validity;
			Enabled = valid && m_Handling != enumHandling.Handling_SetZero;
			if (variable != null && variable.ReadOnly)
				ReadOnly = true;
			if (ReadOnly && ReadOnlyBackColor != Color.Empty)
				BackColor = ReadOnlyBackColor;
		}

		private bool IsValidCharacter(char c)
		{
			return char.IsControl(c) || string.IsNullOrEmpty(ValidCharacters) || ValidCharacters.IndexOf(c) >= 0;
		}

		protected virtual string FormatValue(CWGenericDataType variable, object value)
		{
			return VariableBinding.FormatValue(variable, value, false);
		}

		/// <summary>The value written for a text (the BO converts it to the variable's type).</summary>
		protected virtual object ParseText(string text)
		{
			return text;
		}

		/// <summary>Checks the text through the validation variable; on failure returns the failure text.</summary>
		protected virtual bool CheckValue(string text, out string failure)
		{
			failure = "";
			if (string.IsNullOrEmpty(ValidationVariableName))
				return true;
			CWBaseBO bo = m_Binding.Dtm.BOModule;
			CWGenericDataType validation = bo.GetObjectByName(ValidationVariableName);
			bool ok = bo.WriteGUIValue(validation.DataSet, validation.Id, m_VariableName + "=" + text);
			foreach (string name in m_AdditionalValidationVariables)
			{
				if (!ok)
					break;
				CWGenericDataType other = bo.GetObjectByName(name);
				ok = bo.WriteGUIValue(validation.DataSet, validation.Id, name + "=" + VariableBinding.FormatValue(other, m_Binding.Container.GetValue(other), false));
			}
			if (!ok)
				failure = bo.GetObjectByName(ValidationResultVariableName).String;
			return ok;
		}

		/// <summary>Checks and writes the edited text; a refused text is replaced by the old value.</summary>
		public void ConfirmValue()
		{
			if (m_Binding.Variable == null || Text == m_ShownText)
				return;
			string text = Text;
			object value = null;
			string failure;
			bool ok;
			try
			{
				ok = CheckValue(text, out failure) && m_Binding.Write(value = ParseText(text));
			}
			catch (Exception ex)
			{
				failure = ex.Message;
				ok = false;
			}
			if (!ok)
			{
				if (!string.IsNullOrEmpty(failure))
					m_Binding.Dtm.Events.OnErrorMessage(failure);
				RefreshValue();
				return;
			}
			m_ShownText = text;
			if (OnChanged != null)
				OnChanged(this, m_VariableName, value);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!IsValidCharacter(e.KeyChar))
				e.Handled = true;
			base.OnKeyPress(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				ConfirmValue();
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			ConfirmValue();
			base.OnLeave(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (!m_Refreshing && !Focused)
				ConfirmValue();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Unbind();
			base.Dispose(disposing);
		}
	}
}
