/*
 * Maps a hysteresis command onto three PDS variables: the unit variable picks whether the mm or
 * the percent value is sent, and an answer's trailing "%" picks which one is set.
 */
using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.UCPROG1;

namespace SELBERO.DTM.Cmds
{
	/// <summary>
	/// A switch hysteresis in mm ("20") or, with unit 1, in percent ("5%"). An answer sets the
	/// unit and the value of that unit.
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1HysteresisCmd : UCPROG1BaseCmd
	{
		private const int CUNITPERCENT = 1;
		private const int CUNITMM = 0;
		private const string CPERCENT = "%";

		private int m_VarUnit = 0;
		private int m_VarMM = 0;
		private int m_VarPercent = 0;

		public UCPROG1HysteresisCmd(BaseBo bo, UCPROG1CMD cmd, int varunit, int varmm, int varpercent)
			: base(bo, cmd)
		{
			m_VarUnit = varunit;
			m_VarMM = varmm;
			m_VarPercent = varpercent;
		}

		protected override string GetRequestData()
		{
			// Any unit other than 1 sends the mm value; with unit 1 and percent 5 the data is
			// "5%".
			if (GetVar(m_VarUnit).Int == CUNITPERCENT)
			{
				return ToText(GetVar(m_VarPercent).Float) + CPERCENT;
			}
			return ToText(GetVar(m_VarMM).Float);
		}

		protected override bool SetResponseData(string data)
		{
			if (data.EndsWith(CPERCENT))
			{
				// "5%" puts 5 in the percent variable, and the mm variable keeps its old value.
				GetVar(m_VarPercent).Value = ToFloat(data.Substring(0, data.Length - CPERCENT.Length));
				GetVar(m_VarUnit).Value = CUNITPERCENT;
			}
			else
			{
				GetVar(m_VarMM).Value = ToFloat(data);
				GetVar(m_VarUnit).Value = CUNITMM;
			}
			return true;
		}
	}
}
