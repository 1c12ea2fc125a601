using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.UCPROG1;

namespace SELBERO.DTM.Cmds
{
	/// <summary>
	/// An enumeration: the variable's value is the index of the sensor's token, the first token
	/// standing for 0. An unknown token is refused.
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1EnumItemCmd : UCPROG1BaseCmd
	{
		private int m_Var = 0;
		private string[] m_Items = null;

		public UCPROG1EnumItemCmd(BaseBo bo, UCPROG1CMD cmd, int var, string cmditem, string[] cmditems)
			: base(bo, cmd)
		{
			Init(var, cmditem, cmditems);
		}

		public UCPROG1EnumItemCmd(BaseBo bo, string cmd, int var, string cmditem, string[] cmditems)
			: base(bo, cmd)
		{
			Init(var, cmditem, cmditems);
		}

		private void Init(int var, string cmditem, string[] cmditems)
		{
			m_Var = var;
			m_Items = new string[cmditems.Length + 1];
			m_Items[0] = cmditem;
			cmditems.CopyTo(m_Items, 1);
		}

		protected override string GetRequestData()
		{
			return m_Items[GetVar(m_Var).Int];
		}

		protected override bool SetResponseData(string data)
		{
			int index = Array.IndexOf(m_Items, data);

			if (index >= 0)
			{
				GetVar(m_Var).Value = index;
			}
			return (index >= 0);
		}
	}
}
