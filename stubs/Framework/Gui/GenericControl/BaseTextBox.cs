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
	/// once when the text is set by code while the box has no focus. A confirmed edit is checked
	/// through the validation variable (see CONTRACT "Validation") and then written through the
	/// container; a refused edit is reported with dtm.Events.OnErrorMessage and the old value is shown
	/// again. Derived boxes hook in with IsValidCharacter, FormatValue, ParseText, CheckValue, UpdateState.
	/// </summary>
	public partial class BaseTextBox : TextBox, IBaseGuiControl
	{
		private readonly VariableBinding m_Binding;
		private string m_VariableName = "";
		private bool m_UseValidity = true;
		private enumHandling m_Handling = enumHandling.Handling_AllPresettings;
		private string[] m_AdditionalValidationVariables = new string[0];
		private bool m_Refreshing;
		private string m_ShownText;

		public BaseTextBox()
		{
			m_Binding = new VariableBinding(this, RefreshValue);
			ValidCharacters = "";
			ValidationVariableName = "";
			ValidationResultVariableName = "VarLastValidationFail";
			ReadOnlyBackColor = Color.Empty;
		}

		[DefaultValue(enumSDKAccessType.READ)]
		public enumSDKAccessType AccessType { get; set; }

		[DefaultValue(enumSDKLabelUsage.slUsageDefault)]
		public enumSDKLabelUsage LabelUsage { get; set; }

		/// <summary>Back colour while the box is read-only (Color.Empty: unchanged).</summary>
		public Color ReadOnlyBackColor { get; set; }

		/// <summary>Characters that can be typed; "" allows all.</summary>
		public string ValidCharacters { get; set; }

		/// <summary>Variable that checks an edit ("Name=text" is written to it); "" = no check.</summary>
		public string ValidationVariableName { get; set; }

		/// <summary>Variable holding the text of the last failed check.</summary>
		public string ValidationResultVariableName { get; set; }

		/// <summary>With UseHandling, Handling_SetZero also writes 0 to the variable.</summary>
		public bool UseHandling { get; set; }

		public enumHandling Handling
		{
			get { return m_Handling; }
			set
			{
				m_Handling = value;
				if (value == enumHandling.Handling_SetZero && UseHandling && m_Binding.Variable != null)
					m_Binding.Write(0);
				UpdateState();
			}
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

		/// <summary>The bound variable (null while unbound or absent).</summary>
		protected CWGenericDataType Variable { get { return m_Binding.Variable; } }

		/// <summary>The container the box is bound to (null while unbound).</summary>
		protected CWFDTGuiControlContainer Container { get { return m_Binding.Container; } }

		/// <summary>Raised after an edit was written.</summary>
		public event DelegateOnChanged OnChanged;

		/// <summary>Further variables whose current value is checked with the validation variable too.</summary>
		public void SetAdditionalValidationVariables(string[] variableNames)
		{
			m_AdditionalValidationVariables = variableNames != null ? (string[])variableNames.Clone() : new string[0];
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

		public virtual void RefreshValue()
		{
			CWGenericDataType variable = m_Binding.Variable;
			if (IsDisposed || variable == null)
				return;
			m_Refreshing = true;
			try
			{
				Text = FormatValue(variable, m_Binding.CurrentValue);
				m_ShownText = Text;
			}
			finally
			{
				m_Refreshing = false;
			}
			UpdateState();
		}

		/// <summary>Enables the box by validity and handling, makes it read-only for a read-only variable.</summary>
		protected virtual void UpdateState()
		{
			CWGenericDataType variable = m_Binding.Variable;
			bool valid = variable == null || !m_UseValidity || variable.Validity;
			Enabled = valid && m_Handling != enumHandling.Handling_SetZero;
			if (variable != null && variable.ReadOnly)
				ReadOnly = true;
			if (ReadOnly && ReadOnlyBackColor != Color.Empty)
				BackColor = ReadOnlyBackColor;
		}

		protected virtual bool IsValidCharacter(char c)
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
			if (validation == null)
				return true;
			bool ok = bo.WriteGUIValue(validation.DataSet, validation.Id, m_VariableName + "=" + text);
			foreach (string name in m_AdditionalValidationVariables)
			{
				if (!ok)
					break;
				CWGenericDataType other = bo.GetObjectByName(name);
				if (other != null && name != m_VariableName)
					ok = bo.WriteGUIValue(validation.DataSet, validation.Id, name + "=" + FormatValue(other, m_Binding.Container.GetValue(other)));
			}
			if (!ok)
			{
				CWGenericDataType result = bo.GetObjectByName(ValidationResultVariableName);
				failure = result != null ? result.String : "";
			}
			return ok;
		}

		/// <summary>Checks and writes the edited text; false when it was refused (the old value is shown again).</summary>
		public virtual bool ConfirmValue()
		{
			CWGenericDataType variable = m_Binding.Variable;
			if (variable == null || m_Refreshing || Text == m_ShownText)
				return true;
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
				return false;
			}
			m_ShownText = text;
			if (OnChanged != null)
				OnChanged(this, m_VariableName, value);
			return true;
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
			else if (e.KeyCode == Keys.Escape)
			{
				RefreshValue();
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
			if (!m_Refreshing && !Focused && m_Binding.Variable != null)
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
