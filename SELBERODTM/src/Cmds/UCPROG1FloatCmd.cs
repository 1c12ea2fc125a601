/*
 * Binds one decimal PDS variable to a sensor command.
 */
using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.UCPROG1;

namespace SELBERO.DTM.Cmds
{
	/// <summary>
	/// A number with decimals: "12.5".
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1FloatCmd : UCPROG1BaseCmd
	{
		private int m_Var = 0;

		public UCPROG1FloatCmd(BaseBo bo, UCPROG1CMD cmd, int var)
			: base(bo, cmd)
		{
			m_Var = var;
		}

		protected override string GetRequestData()
		{
			return ToText(GetVar(m_Var).Float);
		}

		protected override bool SetResponseData(string data)
		{
			// A non-number answer throws before the assignment, so the variable keeps its value
			// and the base marks the read INVALID_RESPONSE.
			GetVar(m_Var).Value = ToFloat(data);
			return true;
		}
	}
}
