// Stand-in for the DTM framework: CWGuiControls.GenericControl.BaseComboBox – lists a variable's enumeration and writes the choice.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CWGenericBase;
using CWGuiControls.Container;
using SDKTYPELIBLib;

namespace CWGuiControls.GenericControl
{
	/// <summary>
	/// A combo box bound to an enumerated variable by name. Its items are the variable's valid
	/// values (ValidEnums, else every value with a text in EnumTexts) with their texts; the item of
	/// the current (or pending) value is selected. A choice by the user is written through the
	/// container and raises OnChanged; ValueChanged is raised whenever the shown value changes.
	/// </summary>
	public partial class BaseComboBox : ComboBox, IBaseGuiControl
	{
		private sealed class EnumItem
		{
			public readonly int Value;
			public readonly string Text;

			public EnumItem(int value, string text)
			{
				Value = value;
				Text = text;
			}

			public override string ToString()
			{
				return Text;
			}
		}

		private readonly VariableBinding m_Binding;
		private string m_VariableName = "";
		private bool m_UseValidity = true;
		private enumHandling m_Handling = enumHandling.Handling_AllPresettings;
		private enumSDKShowEnumItems m_ShowEnumItems = enumSDKShowEnumItems.ShowEnums_TEXT;
		private bool m_Refreshing;
		private object m_LastValue;
		private bool m_ValueShown;

		public BaseComboBox()
		{
			m_Binding = new VariableBinding(this, RefreshValue);
			ItemVariable = "";
			Scope = "";
			ReadOnlyBackColor = Color.Empty;
		}

		/// <summary>Kept for the designers.</summary>
		[DefaultValue(enumSDKAccessType.SDKREADONLYACCESS)]
		public enumSDKAccessType AccessType { get; set; }

		/// <summary>Kept for the designers.</summary>
		[DefaultValue(enumSDKLabelUsage.Usage_NORMALLABEL)]
		public enumSDKLabelUsage LabelUsage { get; set; }

		/// <summary>Kept for the designers (always "": the items come from the variable itself).</summary>
		public string ItemVariable { get; set; }

		/// <summary>Kept for the designers (label scope).</summary>
		public string Scope { get; set; }

		/// <summary>Back colour while the variable is read-only (Color.Empty: unchanged).</summary>
		public Color ReadOnlyBackColor { get; set; }

		public enumSDKShowEnumItems ShowEnumItems
		{
			get { return m_ShowEnumItems; }
			set { m_ShowEnumItems = value; RefreshValue(); }
		}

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

		/// <summary>Raised after the user's choice was written.</summary>
		public event DelegateOnChanged OnChanged;

		/// <summary>Raised whenever the shown value changes (from the variable or by the user).</summary>
		public event EventHandler ValueChanged;

		/// <summary>The value of the selected item; value is left unchanged when nothing is selected.</summary>
		public void GetValue(ref object value)
		{
			EnumItem item = SelectedItem as EnumItem;
			if (item != null)
				value = item.Value;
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
			try
			{
				List<EnumItem> items = BuildItems(variable);
				if (!SameItems(items))
				{
					Items.Clear();
					foreach (EnumItem item in items)
						Items.Add(item);
				}
				int selected = -1;
				object current = m_Binding.CurrentValue;
				for (int i = 0; i < Items.Count && current != null; i++)
				{
					if (Items[i] is EnumItem && ((EnumItem)Items[i]).Value.ToString(CultureInfo.InvariantCulture) == Convert.ToString(current, CultureInfo.InvariantCulture))
						selected = i;
				}
				SelectedIndex = selected;
			}
			finally
			{
				m_Refreshing = false;
			}
			UpdateState();
			RaiseValueChanged();
		}

		private List<EnumItem> BuildItems(CWGenericDataType variable)
		{
			List<EnumItem> items = new List<EnumItem>();
			string[] texts = variable.EnumTexts ?? new string[0];
			int[] values = variable.ValidEnums;
			if (values == null || values.Length == 0)
			{
				List<int> all = new List<int>();
				for (int i = 0; i < texts.Length; i++)
				{
					if (texts[i] != null)
						all.Add(i);
				}
				values = all.ToArray();
			}
			foreach (int value in values)
			{
				string text = (value >= 0 && value < texts.Length && texts[value] != null) ? texts[value] : value.ToString(CultureInfo.InvariantCulture);
				if (m_ShowEnumItems == enumSDKShowEnumItems.ShowEnums_INDEX_AND_TEXT)
					text = value.ToString(CultureInfo.InvariantCulture) + ": " + text;
				items.Add(new EnumItem(value, text));
			}
			return items;
		}

		private bool SameItems(List<EnumItem> items)
		{
			if (items.Count != Items.Count)
				return false;
			for (int i = 0; i < items.Count; i++)
			{
				EnumItem old = Items[i] as EnumItem;
				if (old == null || old.Value != items[i].Value || old.Text != items[i].Text)
					return false;
			}
			return true;
		}

		/// <summary>Enables the box by validity, handling and the variable's read-only flag.</summary>
		private void UpdateState()
		{
			CWGenericDataType variable = m_Binding.Variable;
			bool valid = variable == null || !m_UseValidity || variable.Validity;
			bool readOnly = variable != null && variable.ReadOnly;
			Enabled = valid && !readOnly && m_Handling != enumHandling.Handling_SetZero;
			if (readOnly && ReadOnlyBackColor != Color.Empty)
				BackColor = ReadOnlyBackColor;
		}

		private void RaiseValueChanged()
		{
			EnumItem item = SelectedItem as EnumItem;
			object value = item != null ? (object)item.Value : null;
			if (m_ValueShown && Equals(value, m_LastValue))
				return;
			m_ValueShown = true;
			m_LastValue = value;
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (m_Refreshing)
				return;
			EnumItem item = SelectedItem as EnumItem;
			if (item != null && m_Binding.Variable != null)
			{
				if (!m_Binding.Write(item.Value))
				{
					RefreshValue();
					return;
				}
				if (OnChanged != null)
					OnChanged(this, m_VariableName, item.Value);
			}
			RaiseValueChanged();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Unbind();
			base.Dispose(disposing);
		}
	}
}
