using System;
using System.Runtime.InteropServices;
using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.DTM.Cmds;
using SELBERO.DTM.General;
using SELBERO.DTM.UCPROG1;

namespace PFUCPROG1Communication
{
	public delegate void ValidateFinishedHandler(bool success);

	/// <summary>
	/// Checks on connect that the sensor is the device of the instance: reads the sensor's device
	/// ID and compares it with the catalogue entry's. A mismatch shows the message and refuses the
	/// answer, so the connect fails; ValidateFinished tells the result when the block ends.
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1ConnectValidator : BaseClass, ITransactionCallback
	{
		/// <summary>
		/// The sensor's device-ID read, a command outside the business object's list.
		/// </summary>
		private const string CDEVICEIDCMD = "ID";

		private CWBaseDTM m_Dtm = null;
		private string m_DeviceId = "";
		private string m_MsgKey = "";
		private bool m_Valid = false;

		public event ValidateFinishedHandler ValidateFinished;

		public UCPROG1ConnectValidator(CWBaseDTM dtm, string deviceId, string msgKey)
			: base(dtm.Tracer)
		{
			m_Dtm = dtm;
			m_DeviceId = deviceId;
			m_MsgKey = msgKey;
		}

		protected override bool Dispose(bool disposing)
		{
			if (disposing)
			{
				ValidateFinished = null;
				m_Dtm = null;
			}
			return true;
		}

		public TransactionQueue GetValidationTransactions()
		{
			TransactionQueue queue = new TransactionQueue();

			m_Valid = false;
			queue.Enqueue(new UCPROG1TransactionInfo(m_Dtm.CommModule.CommunicationReference, UCPROG1CMD.CMD_UNKNOWN, CDEVICEIDCMD, false, "", UCPROG1BaseCmd.CREADTIMEOUT));
			return queue;
		}

		public void OnTransactionResponse(BaseTransactionInfo TInfo)
		{
			try
			{
				Tracer.TraceIn();

				UCPROG1TransactionInfo info = TInfo as UCPROG1TransactionInfo;
				if ((info != null) && (info.CommError == COMM_ERROR.OK))
				{
					m_Valid = (info.CmdResponseData.Trim() == m_DeviceId);
					if (!m_Valid)
					{
						info.CommError = COMM_ERROR.DEVICE_ERROR;
						ToolFunctions.ShowErrorMessage(m_Dtm, m_MsgKey, info.CmdResponseData);
					}
				}

				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_COMM, ex);
			}
		}

		public void OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE blockState)
		{
			if (blockState != TBLOCK_STATE.STATE_STARTED)
			{
				ValidateFinishedHandler handler = ValidateFinished;
				if (handler != null)
				{
					handler((blockState == TBLOCK_STATE.STATE_FINISHED) && m_Valid);
				}
			}
		}
	}
}
