/*
 * Carries the temperature compensation switch and the working temperature as one command, a whole
 * number and a decimal joined by ';', on two PDS variables.
 */
using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.UCPROG1;

namespace SELBERO.DTM.Cmds
{
	/// <summary>
	/// The temperature compensation switch with the working temperature: "1;25".
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1DTCCmd : UCPROG1BaseCmd
	{
		private int m_VarCompensation = 0;
		private int m_VarTemperature = 0;

		public UCPROG1DTCCmd(BaseBo bo, UCPROG1CMD cmd, int varcompensation, int vartemperature)
			: base(bo, cmd)
		{
			m_VarCompensation = varcompensation;
			m_VarTemperature = vartemperature;
		}

		protected override string GetRequestData()
		{
			return ToText(GetVar(m_VarCompensation).Int) + CSEPARATOR + ToText(GetVar(m_VarTemperature).Float);
		}

		protected override bool SetResponseData(string data)
		{
			string[] values = Split(data, 2);

			if (values == null)
			{
				return false;
			}

			// Both values are parsed before either variable is set, so an answer like "1;x" throws
			// in ToFloat and leaves both variables unchanged, and the base class then marks the
			// read invalid.
			int compensation = ToInt(values[0]);
			float temperature = ToFloat(values[1]);
			GetVar(m_VarCompensation).Value = compensation;
			GetVar(m_VarTemperature).Value = temperature;
			return true;
		}
	}
}
