// Stand-in for the DTM framework: the communication channel interface of FDT (Jigfdt.Fdt100.IFdtCommunication)
// and the transaction types of the communication module (requests, queues, blocks, callbacks, XML converter).
using System;
using System.Collections.Generic;
using CWBaseDefinitions;

namespace Jigfdt.Fdt100
{
	/// <summary>
	/// The channel a communication DTM hands to the device DTM. Each call sends one XML request and
	/// waits for the XML answer. No answer: null, or a TimeoutException.
	/// </summary>
	public partial interface IFdtCommunication
	{
		string ConnectRequest(string requestXml);
		string DisconnectRequest(string requestXml);
		string TransactionRequest(string requestXml);
	}
}

namespace CWGenericBase
{
	/// <summary>One request to the device; CommError tells how its answer went.</summary>
	public partial class BaseTransactionInfo
	{
		public BaseTransactionInfo(string communicationReference, int timeout)
		{
			CommunicationReference = communicationReference;
			Timeout = timeout;
			CommError = COMM_ERROR.OK;
		}

		public string CommunicationReference { get; set; }
		/// <summary>Milliseconds the channel waits for the answer.</summary>
		public int Timeout { get; set; }
		/// <summary>Set by the converter from the answer; a callback may set it to reject the answer,
		/// which ends the block as aborted.</summary>
		public COMM_ERROR CommError { get; set; }
	}

	public partial interface ITransactionCallback
	{
		void OnTransactionResponse(BaseTransactionInfo TInfo);
		void OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE blockState);
	}

	/// <summary>Turns connects and transactions into the channel's XML and the answers back.</summary>
	public partial interface IXMLConverter
	{
		string ConnectRequest();
		/// <summary>The communication reference of an accepted connect, else null (xml null: no answer).</summary>
		string ConnectResponse(string responseXml);
		string DisconnectRequest(string communicationReference);
		string TransactionRequest(BaseTransactionInfo info);
		/// <summary>Fills the info from the answer and sets its CommError (xml null: no answer).</summary>
		void TransactionResponse(BaseTransactionInfo info, string responseXml);
	}

	public partial class TransactionQueue
	{
		private readonly Queue<BaseTransactionInfo> m_Items = new Queue<BaseTransactionInfo>();

		public void Enqueue(BaseTransactionInfo info) { m_Items.Enqueue(info); }
		public BaseTransactionInfo Dequeue() { return m_Items.Dequeue(); }
		public int Count { get { return m_Items.Count; } }
	}

	/// <summary>Transactions that run together, in order; the callback hears each answer and the block's states.</summary>
	public partial class TransactionBlock
	{
		/// <summary>priority, attributes, invokeId and name are accepted as the framework's callers pass them;
		/// blocks run in the order they were requested.</summary>
		public TransactionBlock(TransactionQueue queue, ITransactionCallback callback, TRANSACTION_TYPE type, TRANSACTION_PRIORITY priority, TBLOCK_ATTRIBUTES attributes, string invokeId, string name)
		{
			Queue = queue ?? new TransactionQueue();
			Callback = callback;
			Type = type;
		}

		public TransactionQueue Queue { get; private set; }
		public ITransactionCallback Callback { get; private set; }
		public TRANSACTION_TYPE Type { get; private set; }
	}
}
