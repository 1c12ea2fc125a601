using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.UCPROG1;

namespace SELBERO.DTM.Cmds
{
	/// <summary>
	/// A switch distance that may be the no-echo switch point: the sensor's token "NE", held in
	/// the variable as 0. Other values travel like UCPROG1FloatCmd's.
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1FloatNECmd : UCPROG1BaseCmd
	{
		private const string CNOECHO = "NE";

		private int m_Var = 0;

		public UCPROG1FloatNECmd(BaseBo bo, UCPROG1CMD cmd, int var)
			: base(bo, cmd)
		{
			m_Var = var;
		}

		protected override string GetRequestData()
		{
			float value = GetVar(m_Var).Float;
			return (value == 0) ? CNOECHO : ToText(value);
		}

		protected override bool SetResponseData(string data)
		{
			GetVar(m_Var).Value = (data == CNOECHO) ? 0f : ToFloat(data);
			return true;
		}
	}
}
