/*
 * Sends one business-object variable's text to the sensor as it is and stores the answer's data
 * text in the same variable; SetResponseData always reports success.
 */
using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.UCPROG1;

namespace SELBERO.DTM.Cmds
{
	/// <summary>
	/// A text value, sent and answered as it is.
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1StringCmd : UCPROG1BaseCmd
	{
		private int m_Var = 0;

		public UCPROG1StringCmd(BaseBo bo, UCPROG1CMD cmd, int var)
			: base(bo, cmd)
		{
			m_Var = var;
		}

		protected override string GetRequestData()
		{
			return GetVar(m_Var).String;
		}

		protected override bool SetResponseData(string data)
		{
			GetVar(m_Var).Value = data;
			return true;
		}
	}
}
