// Stand-in for the UC-PROG1 adapter's communication channel (its communication DTM's IFdtCommunication): carries
// the device DTM's XML to the sensor stand-in and its answers back (the XML of PFUCPROG1Communication.UCPROG1XMLConverter).
using System;
using System.Threading;
using System.Xml;

namespace Frame
{
	public class Channel : Jigfdt.Fdt100.IFdtCommunication
	{
		private readonly Sensor m_Sensor;
		/// <summary>The open connection's reference, null when closed.</summary>
		private string m_Reference;

		public Channel(Sensor sensor)
		{
			m_Sensor = sensor;
		}

		/// <summary>Not null: the adapter refuses connects with this reason.</summary>
		public string RefuseReason { get; set; }

		public string ConnectRequest(string requestXml)
		{
			XmlElement answer = Create("ConnectResponse");
			if (RefuseReason != null)
			{
				answer.SetAttribute("error", RefuseReason);
			}
			else if (m_Sensor.NoAnswer)
			{
				answer.SetAttribute("error", "No sensor answers at the UC-PROG1 adapter");
			}
			else
			{
				m_Reference = Guid.NewGuid().ToString();
				answer.SetAttribute("communicationReference", m_Reference);
			}
			return answer.OuterXml;
		}

		public string DisconnectRequest(string requestXml)
		{
			m_Reference = null;
			return Create("DisconnectResponse").OuterXml;
		}

		/// <summary>Hands the request text to the sensor; when it answers nothing, waits the request's timeout and throws.</summary>
		public string TransactionRequest(string requestXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(requestXml);
			XmlElement request = doc.DocumentElement;
			XmlElement answer = Create("TransactionResponse");
			string reference = request.GetAttribute("communicationReference");
			answer.SetAttribute("communicationReference", reference);
			if (m_Reference == null || reference != m_Reference)
			{
				answer.SetAttribute("error", "Not connected");
				return answer.OuterXml;
			}
			string response = m_Sensor.Request(request.GetAttribute("request"));
			if (response == null)
			{
				Thread.Sleep(int.Parse(request.GetAttribute("timeout")));
				throw new TimeoutException("The sensor did not answer");
			}
			answer.SetAttribute("response", response);
			return answer.OuterXml;
		}

		private static XmlElement Create(string name)
		{
			return new XmlDocument().CreateElement(name);
		}
	}
}
