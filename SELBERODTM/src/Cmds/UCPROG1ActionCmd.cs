using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;
using SELBERO.DTM.UCPROG1;

namespace SELBERO.DTM.Cmds
{
	/// <summary>
	/// A device action without a variable, sent through the read transaction. The sensor answers
	/// "OK" when it carried the action out; the success message then goes to the progress line,
	/// any other answer shows the failure message.
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1ActionCmd : UCPROG1BaseCmd
	{
		private const string CSUCCESS = "OK";

		private string m_SuccessMsg = "";
		private string m_FailMsg = "";

		public UCPROG1ActionCmd(BaseBo bo, UCPROG1CMD cmd, string successmsg, string failmsg)
			: base(bo, cmd)
		{
			m_SuccessMsg = successmsg;
			m_FailMsg = failmsg;
		}

		protected override string GetRequestData()
		{
			return "";
		}

		protected override bool SetResponseData(string data)
		{
			bool result = (data == CSUCCESS);

			if (result)
			{
				Bo.DTMModule.Events.OnProgressMessage(Bo.GetLangStringMsg(m_SuccessMsg));
			}
			else
			{
				ToolFunctions.ShowErrorMessage(Bo.DTMModule, m_FailMsg, data);
			}
			return result;
		}
	}
}
