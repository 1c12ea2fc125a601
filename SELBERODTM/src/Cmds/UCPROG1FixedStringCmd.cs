using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.UCPROG1;

namespace SELBERO.DTM.Cmds
{
	/// <summary>
	/// A text of fixed width, the template's length. Shorter text is filled up from the template
	/// (on the left with leftpad, else on the right), longer text is cut to the width. An answer
	/// of another width is refused.
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1FixedStringCmd : UCPROG1BaseCmd
	{
		private int m_Var = 0;
		private string m_Template = "";
		private bool m_LeftPad = false;

		public UCPROG1FixedStringCmd(BaseBo bo, UCPROG1CMD cmd, int var, string template, bool leftpad)
			: base(bo, cmd)
		{
			m_Var = var;
			m_Template = template;
			m_LeftPad = leftpad;
		}

		protected override string GetRequestData()
		{
			string text = GetVar(m_Var).String;
			int width = m_Template.Length;

			if (text.Length > width)
			{
				text = m_LeftPad ? text.Substring(text.Length - width) : text.Substring(0, width);
			}
			else if (m_LeftPad)
			{
				text = m_Template.Substring(0, width - text.Length) + text;
			}
			else
			{
				text = text + m_Template.Substring(text.Length);
			}
			return text;
		}

		protected override bool SetResponseData(string data)
		{
			bool result = (data.Length == m_Template.Length);

			if (result)
			{
				GetVar(m_Var).Value = data;
			}
			return result;
		}
	}
}
