using System;
using System.Runtime.InteropServices;
using System.Xml;
using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.DTM.UCPROG1;

namespace PFUCPROG1Communication
{
	public delegate void ConnectRequestFailedHandler(string reason);

	/// <summary>
	/// The XML spoken with the UC-PROG1 communication DTM's channel:
	/// &lt;ConnectRequest/&gt; → &lt;ConnectResponse communicationReference="…"/&gt; (or error="reason"),
	/// &lt;DisconnectRequest communicationReference="…"/&gt; → &lt;DisconnectResponse/&gt;,
	/// &lt;TransactionRequest communicationReference="…" timeout="ms" request="BW?"/&gt; →
	/// &lt;TransactionResponse communicationReference="…" response="BW=S"/&gt; (or error="reason").
	/// The sensor answers "code=data", or "ERR" when it refuses the command.
	/// </summary>
	[ComVisible(false)]
	public class UCPROG1XMLConverter : IXMLConverter
	{
		private const string CDEVICEERROR = "ERR";

		/// <summary>
		/// Raised when the adapter refuses the connect or does not answer it.
		/// </summary>
		public event ConnectRequestFailedHandler OnConnectRequestFailed;

		public string ConnectRequest()
		{
			return "<ConnectRequest/>";
		}

		public string ConnectResponse(string responseXml)
		{
			string reference = null;
			string reason = "No answer from the UC-PROG1 adapter";

			if (responseXml != null)
			{
				XmlElement answer = Parse(responseXml, "ConnectResponse");
				if (answer == null)
				{
					reason = "Invalid answer from the UC-PROG1 adapter";
				}
				else if (answer.HasAttribute("error"))
				{
					reason = answer.GetAttribute("error");
				}
				else
				{
					reference = answer.GetAttribute("communicationReference");
				}
			}

			if (reference == null)
			{
				ConnectRequestFailedHandler handler = OnConnectRequestFailed;
				if (handler != null)
				{
					handler(reason);
				}
			}
			return reference;
		}

		public string DisconnectRequest(string communicationReference)
		{
			XmlElement request = Create("DisconnectRequest");
			request.SetAttribute("communicationReference", communicationReference);
			return request.OuterXml;
		}

		public string TransactionRequest(BaseTransactionInfo info)
		{
			UCPROG1TransactionInfo ucInfo = (UCPROG1TransactionInfo)info;
			XmlElement request = Create("TransactionRequest");
			request.SetAttribute("communicationReference", info.CommunicationReference);
			request.SetAttribute("timeout", info.Timeout.ToString());
			request.SetAttribute("request", ucInfo.RequestText);
			return request.OuterXml;
		}

		/// <summary>
		/// No answer: TIMEOUT. The adapter's error: NOT_CONNECTED. The sensor's "ERR": DEVICE_ERROR.
		/// Anything but "code=data" for the command sent: INVALID_RESPONSE.
		/// </summary>
		public void TransactionResponse(BaseTransactionInfo info, string responseXml)
		{
			UCPROG1TransactionInfo ucInfo = (UCPROG1TransactionInfo)info;
			string prefix = ucInfo.Code + "=";

			if (responseXml == null)
			{
				info.CommError = COMM_ERROR.TIMEOUT;
				return;
			}

			XmlElement answer = Parse(responseXml, "TransactionResponse");
			if (answer == null)
			{
				info.CommError = COMM_ERROR.INVALID_RESPONSE;
			}
			else if (answer.HasAttribute("error"))
			{
				info.CommError = COMM_ERROR.NOT_CONNECTED;
			}
			else if (answer.GetAttribute("response") == CDEVICEERROR)
			{
				info.CommError = COMM_ERROR.DEVICE_ERROR;
			}
			else if (!answer.GetAttribute("response").StartsWith(prefix))
			{
				info.CommError = COMM_ERROR.INVALID_RESPONSE;
			}
			else
			{
				ucInfo.CmdResponseData = answer.GetAttribute("response").Substring(prefix.Length);
				info.CommError = COMM_ERROR.OK;
			}
		}

		private static XmlElement Create(string name)
		{
			return new XmlDocument().CreateElement(name);
		}

		/// <summary>
		/// The answer's root element when it is well-formed and has the expected name, else null.
		/// </summary>
		private static XmlElement Parse(string xml, string name)
		{
			XmlDocument doc = new XmlDocument();

			try
			{
				doc.LoadXml(xml);
			}
			catch (XmlException)
			{
				return null;
			}
			return (doc.DocumentElement.Name == name) ? doc.DocumentElement : null;
		}
	}
}
