// Stand-in for the DTM framework: the communication module. Transaction blocks run in order on one worker
// thread (like a serial line), each transaction through the XML converter over the channel the frame handed in;
// answers and block states go to the callbacks. Connect, validation, disconnect, upload and download.
using System;
using System.Collections.Generic;
using System.Threading;
using CWBaseDefinitions;
using Jigfdt.Fdt100;

namespace CWGenericBase
{
	public partial class CommConfiguration
	{
		/// <summary>Set by the DTM: it connects to its device itself. That is the only way this stand-in connects,
		/// so nothing reads it.</summary>
		public bool DirectConnect;
	}

	public abstract partial class CWBaseComm : BaseClass
	{
		private readonly Queue<Action> m_Jobs = new Queue<Action>();
		private bool m_Released;
		private Thread m_Worker;
		private IFdtCommunication m_Channel;
		private IXMLConverter m_Converter;
		private volatile string m_Reference;
		private volatile bool m_Connecting;

		protected CWBaseComm() : base(null)
		{
			Configuration = new CommConfiguration();
		}

		public CWBaseDTM DTMModule { get; private set; }
		public CWBaseBO BOModule { get; private set; }
		public CommConfiguration Configuration { get; private set; }
		public IXMLConverter SetXMLConverter { set { m_Converter = value; } }
		/// <summary>The reference of the open connection, "" when there is none.</summary>
		public string CommunicationReference { get { return m_Reference ?? ""; } }
		private bool IsConnected { get { return m_Reference != null; } }

		internal void Initialize(CWBaseDTM dtm, CWBaseBO bo)
		{
			DTMModule = dtm;
			BOModule = bo;
			OnInitialized();
		}

		protected virtual void OnInitialized() { }

		/// <summary>Stops the worker and forgets the channel and connection; blocks still queued are dropped.</summary>
		protected virtual void OnRelease()
		{
			lock (m_Jobs)
			{
				m_Released = true;
				m_Jobs.Clear();
				Monitor.PulseAll(m_Jobs);
			}
			m_Channel = null;
			m_Reference = null;
		}

		protected override bool Dispose(bool disposing)
		{
			if (disposing) OnRelease();
			return true;
		}

		internal bool SetChannel(IFdtCommunication channel)
		{
			m_Channel = channel;
			return channel != null;
		}

		/// <summary>Queues one transaction (a block of type ACTION); false when there is no connection.</summary>
		public bool TransactionRequest(BaseTransactionInfo info, ITransactionCallback callback)
		{
			TransactionQueue queue = new TransactionQueue();
			queue.Enqueue(info);
			return TransactionRequest(new TransactionBlock(queue, callback, TRANSACTION_TYPE.ACTION, TRANSACTION_PRIORITY.NORMAL, TBLOCK_ATTRIBUTES.NONE, Guid.NewGuid().ToString(), "Transaction"));
		}

		/// <summary>Queues a block; false when there is no connection (nor one being made).</summary>
		public bool TransactionRequest(TransactionBlock block)
		{
			if (!IsConnected && !m_Connecting) return false;
			return Post(delegate { RunBlock(block); });
		}

		/// <summary>Connects over the channel, then runs the validation block; CS_CONNECTED when both succeed.
		/// Asynchronous: the result arrives as the state change and DtmEvents.CommunicationFinished.</summary>
		internal bool Connect()
		{
			if (m_Channel == null || m_Converter == null || IsConnected || m_Connecting) return false;
			m_Connecting = true;
			if (!Post(RunConnect))
			{
				m_Connecting = false;
				return false;
			}
			return true;
		}

		internal bool Disconnect()
		{
			if (!IsConnected && !m_Connecting) return false;
			return Post(RunDisconnect);
		}

		internal virtual bool Upload() { return false; }
		internal virtual bool Download() { return false; }

		/// <summary>The validation block run after the channel connected; false: no validation.</summary>
		protected virtual bool GetValidationTransactions(ref TransactionQueue TValidation, ref ITransactionCallback TCallback)
		{
			return false;
		}

		/// <summary>True while a connection is open or being made (requests queued now run after the connect).</summary>
		protected bool IsConnectedOrConnecting { get { return IsConnected || m_Connecting; } }

		protected bool Post(Action job)
		{
			lock (m_Jobs)
			{
				if (m_Released) return false;
				m_Jobs.Enqueue(job);
				if (m_Worker == null)
				{
					m_Worker = new Thread(WorkerLoop);
					m_Worker.IsBackground = true;
					m_Worker.Name = "CWBaseComm worker";
					m_Worker.Start();
				}
				Monitor.PulseAll(m_Jobs);
			}
			return true;
		}

		private void WorkerLoop()
		{
			while (true)
			{
				Action job;
				lock (m_Jobs)
				{
					while (m_Jobs.Count == 0 && !m_Released) Monitor.Wait(m_Jobs);
					if (m_Released) return;
					job = m_Jobs.Dequeue();
				}
				try
				{
					job();
				}
				catch (Exception ex)
				{
					Tracer.Exception(TRACE_MODULE.TM_COMM, ex);
				}
			}
		}

		/// <summary>Runs a block on the worker: STARTED, each transaction in order, then FINISHED, or ABORTED at the
		/// first transaction that fails (the rest are not sent). Returns the final state.</summary>
		protected TBLOCK_STATE RunBlock(TransactionBlock block)
		{
			COMM_ERROR error = COMM_ERROR.OK;
			Notify(block, TBLOCK_STATE.STATE_STARTED);
			while (error == COMM_ERROR.OK && block.Queue.Count > 0)
			{
				BaseTransactionInfo info = block.Queue.Dequeue();
				Send(info);
				if (block.Callback != null)
				{
					try
					{
						block.Callback.OnTransactionResponse(info);
					}
					catch (Exception ex)
					{
						Tracer.Exception(TRACE_MODULE.TM_COMM, ex);
					}
				}
				error = info.CommError;
			}
			TBLOCK_STATE state = (error == COMM_ERROR.OK) ? TBLOCK_STATE.STATE_FINISHED : TBLOCK_STATE.STATE_ABORTED;
			Notify(block, state);
			return state;
		}

		private void Send(BaseTransactionInfo info)
		{
			IFdtCommunication channel = m_Channel;
			if (!IsConnected || channel == null)
			{
				info.CommError = COMM_ERROR.NOT_CONNECTED;
				return;
			}
			string answer = null;
			try
			{
				answer = channel.TransactionRequest(m_Converter.TransactionRequest(info));
			}
			catch (TimeoutException)
			{
				answer = null;
			}
			m_Converter.TransactionResponse(info, answer);
		}

		private void Notify(TransactionBlock block, TBLOCK_STATE state)
		{
			if (block.Callback == null) return;
			try
			{
				block.Callback.OnTransactionBlockStateChange(block, state);
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_COMM, ex);
			}
		}

		private void RunConnect()
		{
			bool result = false;
			try
			{
				string reference = m_Converter.ConnectResponse(Call(m_Channel.ConnectRequest, m_Converter.ConnectRequest()));
				if (reference != null)
				{
					m_Reference = reference;
					TransactionQueue queue = null;
					ITransactionCallback callback = null;
					result = !GetValidationTransactions(ref queue, ref callback)
						|| RunBlock(new TransactionBlock(queue, callback, TRANSACTION_TYPE.VALIDATION, TRANSACTION_PRIORITY.NORMAL, TBLOCK_ATTRIBUTES.NONE, Guid.NewGuid().ToString(), "Validation")) == TBLOCK_STATE.STATE_FINISHED;
					if (!result) CloseChannel();
				}
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_COMM, ex);
				CloseChannel();
			}
			m_Connecting = false;
			if (result) DTMModule.SetState(FDT_STATE.CS_CONNECTED);
			DTMModule.Events.OnCommunicationFinished("Connect", result);
		}

		private void RunDisconnect()
		{
			bool wasConnected = IsConnected;
			CloseChannel();
			if (wasConnected) DTMModule.SetState(FDT_STATE.CS_DISCONNECTED);
			DTMModule.Events.OnCommunicationFinished("Disconnect", wasConnected);
		}

		private void CloseChannel()
		{
			string reference = m_Reference;
			m_Reference = null;
			if (reference != null && m_Channel != null)
			{
				Call(m_Channel.DisconnectRequest, m_Converter.DisconnectRequest(reference));
			}
		}

		private static string Call(Func<string, string> request, string xml)
		{
			try
			{
				return request(xml);
			}
			catch (TimeoutException)
			{
				return null;
			}
		}
	}

	/// <summary>The communication module of a device DTM: upload, download and their failures.</summary>
	public abstract partial class CWBaseDeviceComm : CWBaseComm
	{
		/// <summary>gateway: whether the device leads to further devices; the stand-in has none, so it is not kept.</summary>
		public CWBaseDeviceComm(bool gateway)
		{
		}

		internal override bool Upload()
		{
			return HandleIDtmOnlineParameter_UploadRequest(Guid.NewGuid().ToString(), "");
		}

		internal override bool Download()
		{
			return HandleIDtmOnlineParameter_DownloadRequest(Guid.NewGuid().ToString(), "");
		}

		/// <summary>Queues the upload block (read at its turn from GetUploadTransactions); false without a connection.</summary>
		protected virtual bool HandleIDtmOnlineParameter_UploadRequest(string invokeId, string parameterPath)
		{
			return IsConnectedOrConnecting && Post(delegate { RunOnline(TRANSACTION_TYPE.DATA_READ, invokeId, parameterPath); });
		}

		protected virtual bool HandleIDtmOnlineParameter_DownloadRequest(string invokeId, string parameterPath)
		{
			return IsConnectedOrConnecting && Post(delegate { RunOnline(TRANSACTION_TYPE.DATA_WRITE, invokeId, parameterPath); });
		}

		protected virtual void HandleIDtmOnlineParameter_UploadRequestFailed(string invokeId, string parameterPath) { }
		protected virtual void HandleIDtmOnlineParameter_DownloadRequestFailed(string invokeId, string parameterPath) { }

		protected virtual void GetUploadTransactions(ref TransactionQueue TUpload, ref ITransactionCallback TCallback) { }
		protected virtual void GetDownloadTransactions(ref TransactionQueue TDownload, ref ITransactionCallback TCallback) { }

		private void RunOnline(TRANSACTION_TYPE type, string invokeId, string parameterPath)
		{
			bool upload = (type == TRANSACTION_TYPE.DATA_READ);
			bool result = false;
			try
			{
				TransactionQueue queue = null;
				ITransactionCallback callback = null;
				if (upload)
				{
					GetUploadTransactions(ref queue, ref callback);
				}
				else
				{
					GetDownloadTransactions(ref queue, ref callback);
				}
				result = RunBlock(new TransactionBlock(queue, callback, type, TRANSACTION_PRIORITY.NORMAL, TBLOCK_ATTRIBUTES.NONE, invokeId, upload ? "Upload" : "Download")) == TBLOCK_STATE.STATE_FINISHED;
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.TM_COMM, ex);
			}
			if (!result)
			{
				if (upload)
				{
					HandleIDtmOnlineParameter_UploadRequestFailed(invokeId, parameterPath);
				}
				else
				{
					HandleIDtmOnlineParameter_DownloadRequestFailed(invokeId, parameterPath);
				}
			}
			DTMModule.Events.OnCommunicationFinished(upload ? "Upload" : "Download", result);
		}
	}
}
