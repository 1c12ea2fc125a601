// Stand-in for the DTM framework: the DTM events' report of finished connects, disconnects, uploads and downloads.
using System;

namespace CWGenericBase
{
	public partial class DtmEvents
	{
		/// <summary>(operation: "Connect", "Disconnect", "Upload" or "Download", success), raised on the communication worker.</summary>
		public event Action<string, bool> CommunicationFinished;

		public void OnCommunicationFinished(string operation, bool result)
		{
			Action<string, bool> handler = CommunicationFinished;
			if (handler != null) handler(operation, result);
		}
	}
}
