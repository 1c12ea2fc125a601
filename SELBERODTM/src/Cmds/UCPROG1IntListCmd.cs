/*
 * Reads and writes the whole-number values of several business-object variables with one sensor
 * command. The request joins the values with CSEPARATOR in constructor order, and the answer is
 * split back into that same order.
 */
using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.UCPROG1;

namespace SELBERO.DTM.Cmds
{
	/// <summary>
	/// Whole numbers of several variables in one command, in the given order: "100;20".
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1IntListCmd : UCPROG1BaseCmd
	{
		private int[] m_Vars = null;

		public UCPROG1IntListCmd(BaseBo bo, UCPROG1CMD cmd, int var, int[] vars)
			: base(bo, cmd)
		{
			// The single variable goes in front: var 5 with vars {7, 9} gives {5, 7, 9}.
			m_Vars = new int[vars.Length + 1];
			m_Vars[0] = var;
			vars.CopyTo(m_Vars, 1);
		}

		protected override string GetRequestData()
		{
			string[] values = new string[m_Vars.Length];

			for (int i = 0; i < m_Vars.Length; i++)
			{
				values[i] = ToText(GetVar(m_Vars[i]).Int);
			}
			return string.Join(CSEPARATOR.ToString(), values);
		}

		protected override bool SetResponseData(string data)
		{
			string[] values = Split(data, m_Vars.Length);

			if (values == null)
			{
				return false;
			}

			int[] numbers = new int[values.Length];
			for (int i = 0; i < values.Length; i++)
			{
				numbers[i] = ToInt(values[i]);
			}
			// Variables are set only after every field has been converted, so a conversion that
			// throws leaves no variable changed.
			for (int i = 0; i < values.Length; i++)
			{
				GetVar(m_Vars[i]).Value = numbers[i];
			}
			return true;
		}
	}
}
