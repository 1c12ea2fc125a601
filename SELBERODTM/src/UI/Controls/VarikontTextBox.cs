using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using CWGenericBase;

namespace CWGuiControls.GenericControl
{
	/// <summary>
	/// Text box of the switch distances. In UmcMode (devices with a no-echo switch point) the entry
	/// "NE" is accepted as well: it stands for the switch point "no echo" and is kept in the
	/// variable as NoEchoValue; a variable holding NoEchoValue is shown as "NE".
	/// </summary>
	[ComVisible(false)]
	public class VarikontTextBox : BaseTextBox
	{
		/// <summary>
		/// Text of the no-echo switch point.
		/// </summary>
		public const string NoEchoText = "NE";

		/// <summary>
		/// Value of a switch distance set to "no echo" (as UCPROG1FloatNECmd keeps it).
		/// </summary>
		public const float NoEchoValue = 0.0f;

		private bool m_UmcMode = true;

		[DefaultValue(true)]
		public bool UmcMode
		{
			get
			{
				return(m_UmcMode);
			}
			set
			{
				m_UmcMode = value;
				RefreshValue();
			}
		}

		private bool IsNoEchoText(string text)
		{
			return(m_UmcMode && string.Compare(text.Trim(), NoEchoText, StringComparison.OrdinalIgnoreCase) == 0);
		}

		protected override string FormatValue(CWGenericDataType variable, object value)
		{
			if(m_UmcMode && value != null && !(value is string) && Convert.ToSingle(value) == NoEchoValue)
			{
				return(NoEchoText);
			}
			return(base.FormatValue(variable, value));
		}

		protected override object ParseText(string text)
		{
			if(IsNoEchoText(text))
			{
				return(NoEchoValue);
			}
			return(base.ParseText(text));
		}

		/// <summary>
		/// "NE" needs no range check; any other text is checked as usual.
		/// </summary>
		protected override bool CheckValue(string text, out string failure)
		{
			if(IsNoEchoText(text))
			{
				failure = "";
				return(true);
			}
			return(base.CheckValue(text, out failure));
		}
	}
}
