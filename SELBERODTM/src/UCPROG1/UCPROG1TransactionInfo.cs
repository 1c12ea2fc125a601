using System;
using System.Runtime.InteropServices;
using CWGenericBase;

namespace SELBERO.DTM.UCPROG1
{
	/// <summary>
	/// One request to the sensor through the UC-PROG1 adapter and, once answered, the answer's
	/// data. A read is sent as "code?", a write as "code=data"; the sensor answers "code=data".
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1TransactionInfo : BaseTransactionInfo
	{
		private UCPROG1CMD m_Cmd = UCPROG1CMD.CMD_UNKNOWN;
		private string m_Hashkey = "";
		private bool m_Write = false;
		private string m_CmdRequestData = "";
		private string m_CmdResponseData = "";

		/// <summary>
		/// For a write of a CMD_UNKNOWN command the request data is the whole "code=data" text.
		/// </summary>
		public UCPROG1TransactionInfo(string commRef, UCPROG1CMD cmd, string hashkey, bool write, string requestData, int timeout)
			: base(commRef, timeout)
		{
			m_Cmd = cmd;
			m_Hashkey = hashkey;
			m_Write = write;
			m_CmdRequestData = requestData;
		}

		public UCPROG1CMD Cmd
		{
			get { return m_Cmd; }
		}

		public string Hashkey
		{
			get { return m_Hashkey; }
		}

		public bool Write
		{
			get { return m_Write; }
		}

		public string CmdRequestData
		{
			get { return m_CmdRequestData; }
		}

		/// <summary>
		/// The answer's data behind "code=", set by the XML converter.
		/// </summary>
		public string CmdResponseData
		{
			get { return m_CmdResponseData; }
			set { m_CmdResponseData = value; }
		}

		/// <summary>
		/// The command's code on the wire; a CMD_UNKNOWN command's code is its hashkey.
		/// </summary>
		public string Code
		{
			get
			{
				if (m_Cmd == UCPROG1CMD.CMD_UNKNOWN)
				{
					return m_Hashkey;
				}
				return ((UCPROG1CodeAttribute)Attribute.GetCustomAttribute(typeof(UCPROG1CMD).GetField(m_Cmd.ToString()), typeof(UCPROG1CodeAttribute))).Code;
			}
		}

		/// <summary>
		/// The text sent to the sensor.
		/// </summary>
		public string RequestText
		{
			get
			{
				if (!m_Write)
				{
					return Code + "?";
				}
				return (m_Cmd == UCPROG1CMD.CMD_UNKNOWN) ? m_CmdRequestData : Code + "=" + m_CmdRequestData;
			}
		}
	}
}
