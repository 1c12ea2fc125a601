using System;
using System.Globalization;
using System.Runtime.InteropServices;
using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.UCPROG1;

namespace SELBERO.DTM.Cmds
{
	public delegate void CmdReadResponseHandler(object source, bool success);

	/// <summary>
	/// One sensor command bound to variables of the business object. It builds the read and write
	/// transactions from the variables and puts a read answer back into them. Numbers travel in
	/// invariant notation, several values separated by ";".
	/// </summary>
	[ComVisible(false)]
	public abstract class UCPROG1BaseCmd
	{
		/// <summary>
		/// Milliseconds the adapter waits for an answer to a read, and by default to a write.
		/// </summary>
		public const int CREADTIMEOUT = 500;
		private const int CWRITETIMEOUT = 500;
		protected const char CSEPARATOR = ';';

		private BaseBo m_Bo = null;
		private UCPROG1CMD m_Cmd = UCPROG1CMD.CMD_UNKNOWN;
		private string m_Hashkey = "";
		private int m_WriteTimeout = CWRITETIMEOUT;

		/// <summary>
		/// Raised for every read answer, with false when it could not be taken.
		/// </summary>
		public event CmdReadResponseHandler OnCmdReadResponse;

		protected UCPROG1BaseCmd(BaseBo bo, UCPROG1CMD cmd)
		{
			m_Bo = bo;
			m_Cmd = cmd;
			m_Hashkey = cmd.ToString();
		}

		/// <summary>
		/// A command known only by its text: Cmd is CMD_UNKNOWN and the text is hashkey and code.
		/// </summary>
		protected UCPROG1BaseCmd(BaseBo bo, string cmd)
		{
			m_Bo = bo;
			m_Hashkey = cmd;
		}

		public string Hashkey
		{
			get { return m_Hashkey; }
		}

		public UCPROG1CMD Cmd
		{
			get { return m_Cmd; }
		}

		public int WriteTimeout
		{
			get { return m_WriteTimeout; }
			set { m_WriteTimeout = value; }
		}

		protected BaseBo Bo
		{
			get { return m_Bo; }
		}

		public UCPROG1TransactionInfo GetReadTransaction(string commRef)
		{
			return new UCPROG1TransactionInfo(commRef, m_Cmd, m_Hashkey, false, "", CREADTIMEOUT);
		}

		/// <summary>
		/// The write of the variables' current values. A CMD_UNKNOWN command's request data starts
		/// with its text: "AFC=3".
		/// </summary>
		public UCPROG1TransactionInfo GetWriteTransaction(string commRef)
		{
			string data = GetRequestData();

			if (m_Cmd == UCPROG1CMD.CMD_UNKNOWN)
			{
				data = m_Hashkey + "=" + data;
			}
			return new UCPROG1TransactionInfo(commRef, m_Cmd, m_Hashkey, true, data, m_WriteTimeout);
		}

		/// <summary>
		/// Takes the sensor's answer. A read answer goes into the variables; one that cannot be
		/// taken marks the transaction INVALID_RESPONSE, which ends its block.
		/// </summary>
		public bool OnTransactionResponse(UCPROG1TransactionInfo info)
		{
			bool result = true;

			try
			{
				m_Bo.Tracer.TraceIn();

				if (!info.Write)
				{
					result = SetResponseData(info.CmdResponseData);
				}

				m_Bo.Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				result = false;
				m_Bo.Tracer.Exception(TRACE_MODULE.TM_COMM, ex);
			}

			if (!result)
			{
				info.CommError = COMM_ERROR.INVALID_RESPONSE;
			}

			if (!info.Write)
			{
				CmdReadResponseHandler handler = OnCmdReadResponse;
				if (handler != null)
				{
					handler(this, result);
				}
			}
			return result;
		}

		/// <summary>
		/// The data of a write, from the variables.
		/// </summary>
		protected abstract string GetRequestData();

		/// <summary>
		/// Puts a read answer's data into the variables; false (or an exception) when it does not fit.
		/// </summary>
		protected abstract bool SetResponseData(string data);

		protected CWGenericDataType GetVar(int id)
		{
			return m_Bo.GetObject(DATASET.PDS, id);
		}

		protected static string ToText(float value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		protected static string ToText(int value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Text that is no number throws a FormatException.
		/// </summary>
		protected static float ToFloat(string text)
		{
			return float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		protected static int ToInt(string text)
		{
			return int.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The answer's values, or null when their number is not count.
		/// </summary>
		protected static string[] Split(string data, int count)
		{
			string[] values = data.Split(CSEPARATOR);
			return (values.Length == count) ? values : null;
		}
	}
}
