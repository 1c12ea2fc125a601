using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.UCPROG1;

namespace SELBERO.DTM.Cmds
{
	/// <summary>
	/// The display read: the sensor's current measurement and states in one answer of fifteen
	/// fields, in the order of the constructor's variables:
	/// distance (mm, 0 without echo); temperature (°C); switch output 1 and 2 (0/1); echo received,
	/// result valid, no-echo error, hardware error, signal error (0/1); key state; teach input
	/// state; error state text; analog output (mA or V); analog echo mode and hardware mode flags.
	/// Devices without an analog output leave the last three variables untouched.
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1RDCmd : UCPROG1BaseCmd
	{
		private const int CFIELDS = 15;
		private const int CFIELDERRORTEXT = 11;
		private const int CFIELDANALOGOUT = 12;

		private string m_AnalogOutputType = "";
		private int[] m_Vars = null;

		public UCPROG1RDCmd(BaseBo bo, string analogoutputtype, UCPROG1CMD cmd,
		                    int vardistance, int vartemperature, int varswitch1, int varswitch2,
		                    int varechoreceived, int varresultvalid, int varnoechoerror, int varhardwareerror, int varsignalerror,
		                    int varkeysstate, int varteachinputstate, int varerrorstatetext,
		                    int varanalogout, int varanalogechomode, int varanaloghardwaremode)
			: base(bo, cmd)
		{
			m_AnalogOutputType = analogoutputtype;
			m_Vars = new int[] { vardistance, vartemperature, varswitch1, varswitch2,
			                     varechoreceived, varresultvalid, varnoechoerror, varhardwareerror, varsignalerror,
			                     varkeysstate, varteachinputstate, varerrorstatetext,
			                     varanalogout, varanalogechomode, varanaloghardwaremode };
		}

		/// <summary>
		/// The display is only read.
		/// </summary>
		protected override string GetRequestData()
		{
			return "";
		}

		protected override bool SetResponseData(string data)
		{
			string[] fields = Split(data, CFIELDS);

			if (fields == null)
			{
				return false;
			}

			// Every field is converted before any variable changes, so a bad answer changes nothing.
			object[] values = new object[CFIELDS];
			for (int i = 0; i < CFIELDS; i++)
			{
				if ((i < 2) || (i == CFIELDANALOGOUT))
				{
					values[i] = ToFloat(fields[i]);
				}
				else if (i == CFIELDERRORTEXT)
				{
					values[i] = fields[i];
				}
				else
				{
					values[i] = ToInt(fields[i]);
				}
			}

			int count = (m_AnalogOutputType != "") ? CFIELDS : CFIELDANALOGOUT;
			for (int i = 0; i < count; i++)
			{
				GetVar(m_Vars[i]).Value = values[i];
			}
			return true;
		}
	}
}
