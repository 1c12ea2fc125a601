using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.UCPROG1;

namespace SELBERO.DTM.Cmds
{
	/// <summary>
	/// The evaluation method with the parameters of every method, whichever is chosen:
	/// "method;P_W;P_D;P_C;M_M;M_N", all whole numbers.
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1EMCmd : UCPROG1IntListCmd
	{
		public UCPROG1EMCmd(BaseBo bo, UCPROG1CMD cmd, int varmethod, int varpw, int varpd, int varpc, int varmm, int varmn)
			: base(bo, cmd, varmethod, new int[] { varpw, varpd, varpc, varmm, varmn })
		{
		}
	}
}
