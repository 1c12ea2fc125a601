// Stand-in for the ultrasonic sensor behind the UC-PROG1 adapter: keeps a value per command code and answers
// a read ("code?") with the last value written ("code=data"; its defaults at start), the device-ID read with
// DeviceId, the display read from its state, and carries out the factory reset. No sensor physics.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Frame
{
	public class Sensor
	{
		/// <summary>The value of each command code at start and after a factory reset.</summary>
		private static readonly string[] Defaults =
		{
			"PN", "1000001", "SN", "12345678", "FW", "VKL", "FV", "1.0.0", "FD", "2026-01-01",
			"LI", "0", "AL", "4", "AH", "20", "TG", "", "UC1", "00000000", "UC2", "0000",
			"BW", "S", "CB", "A", "CT", "100", "BR", "200;0", "MM", "A", "TE", "20", "TC", "1;25",
			"EM", "0;0;0;0;0;0", "FOD", "2;0;0", "ELD", "0;0",
			"OF1", "S", "ST1", "NO", "SD11", "500", "SD21", "1000", "HY11", "20", "HY21", "20", "BO1", "0;0", "SOD1", "0;0",
			"OF2", "S", "ST2", "NO", "SD12", "500", "SD22", "1000", "HY12", "20", "HY22", "20", "BO2", "0;0", "SOD2", "0;0",
			"OFA", "R", "SD1A", "300", "SD2A", "3000", "SY", "D", "SYN", "1", "KY", "0", "TI", "0",
			"FODH", "2;0;0", "FODS", "2;0;0",
			"FOM1H", "R", "FOM1S", "R", "FOM1E", "R", "FOM2H", "R", "FOM2S", "R", "FOM2E", "R",
			"FOMCH", "R", "FOMCS", "R", "FOMCE", "R", "FOMVH", "R", "FOMVS", "R", "FOMVE", "R",
			"AFC", "1", "AFU", "0", "AFW", "0", "AFS", "0", "AFES", "L", "AFEL", "L", "AFM", "0",
		};

		private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>();

		public Sensor()
		{
			DeviceId = "";
			Distance = 1000;
			ErrorText = "";
			AnalogOut = 12;
			FactoryReset();
		}

		/// <summary>What the device-ID read answers (the chosen catalogue entry's DeviceId; another one shows a mismatch).</summary>
		public string DeviceId { get; set; }
		/// <summary>The measured distance in mm; 0 or less: no echo.</summary>
		public double Distance { get; set; }
		public bool Switch1 { get; set; }
		public bool Switch2 { get; set; }
		public int KeysState { get; set; }
		public int TeachInputState { get; set; }
		public bool SignalError { get; set; }
		public bool HardwareError { get; set; }
		public string ErrorText { get; set; }
		/// <summary>The analog output in mA or V.</summary>
		public double AnalogOut { get; set; }
		/// <summary>The sensor answers nothing (the adapter times out).</summary>
		public bool NoAnswer { get; set; }
		/// <summary>The sensor answers unreadable data ("code=#?~").</summary>
		public bool Garbage { get; set; }

		/// <summary>The value kept for a command code (null when the sensor has no such command).</summary>
		public string this[string code]
		{
			get { lock (m_Values) { string value; return m_Values.TryGetValue(code, out value) ? value : null; } }
			set { lock (m_Values) m_Values[code] = value; }
		}

		public void FactoryReset()
		{
			lock (m_Values)
			{
				m_Values.Clear();
				for (int i = 0; i < Defaults.Length; i += 2) m_Values[Defaults[i]] = Defaults[i + 1];
			}
		}

		/// <summary>Answers one request text; null when it answers nothing. "ERR" for an unknown command.</summary>
		public string Request(string text)
		{
			if (NoAnswer) return null;
			bool read = text.EndsWith("?");
			int pos = text.IndexOf('=');
			string code = read ? text.Substring(0, text.Length - 1) : (pos > 0 ? text.Substring(0, pos) : text);
			if (Garbage) return code + "=#?~";
			switch (code)
			{
				case "ID": return "ID=" + DeviceId;
				case "RD": return "RD=" + Display();
				case "FR":
					FactoryReset();
					return "FR=OK";
			}
			lock (m_Values)
			{
				if (!m_Values.ContainsKey(code) || (!read && pos < 0)) return "ERR";
				if (!read) m_Values[code] = text.Substring(pos + 1);
				return code + "=" + m_Values[code];
			}
		}

		/// <summary>The display read's fifteen fields (see UCPROG1RDCmd); the temperature is the TE value.</summary>
		private string Display()
		{
			bool echo = Distance > 0;
			CultureInfo inv = CultureInfo.InvariantCulture;
			return string.Join(";", new string[]
			{
				(echo ? Distance : 0).ToString("0.0", inv), this["TE"], Flag(Switch1), Flag(Switch2),
				Flag(echo), Flag(echo && !SignalError && !HardwareError), Flag(!echo), Flag(HardwareError), Flag(SignalError),
				KeysState.ToString(inv), TeachInputState.ToString(inv), ErrorText,
				AnalogOut.ToString("0.00", inv), Flag(!echo), Flag(HardwareError),
			});
		}

		private static string Flag(bool value)
		{
			return value ? "1" : "0";
		}
	}
}
