using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.UCPROG1;

namespace SELBERO.DTM.Cmds
{
	/// <summary>
	/// The failure-output triple: mode, on delay and off delay, "2;0;5".
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1FODCmd : UCPROG1IntListCmd
	{
		public UCPROG1FODCmd(BaseBo bo, UCPROG1CMD cmd, int var, int varon, int varoff)
			: base(bo, cmd, var, new int[] { varon, varoff })
		{
		}
	}
}
