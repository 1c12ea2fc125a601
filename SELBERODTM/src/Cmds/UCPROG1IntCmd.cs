using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.UCPROG1;

namespace SELBERO.DTM.Cmds
{
	/// <summary>
	/// A whole number, for a command with a code or one known only by its text.
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1IntCmd : UCPROG1BaseCmd
	{
		private int m_Var = 0;

		public UCPROG1IntCmd(BaseBo bo, UCPROG1CMD cmd, int var)
			: base(bo, cmd)
		{
			m_Var = var;
		}

		public UCPROG1IntCmd(BaseBo bo, string cmd, int var)
			: base(bo, cmd)
		{
			m_Var = var;
		}

		protected override string GetRequestData()
		{
			return ToText(GetVar(m_Var).Int);
		}

		protected override bool SetResponseData(string data)
		{
			GetVar(m_Var).Value = ToInt(data);
			return true;
		}
	}
}
