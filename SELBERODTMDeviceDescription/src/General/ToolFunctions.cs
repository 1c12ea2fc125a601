using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CWComponentsBase;
using CWGenericBase;

namespace SELBERO.DTM.General
{
	/// <summary>
	/// Conversions, language texts and small helpers shared by the DTM's classes.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ToolFunctions
	{
		/// <summary>
		/// Section of the language file that holds the labels.
		/// </summary>
		public const string CSECTION_GLOBAL = "GLOBAL";
		/// <summary>
		/// Section of the language file that holds the messages.
		/// </summary>
		public const string CSECTION_MESSAGES = "MESSAGES";

		/// <summary>
		/// Text that is not an integer, empty text and null give 0.
		/// </summary>
		public static int ToInt(object value)
		{
			int result = 0;

			if (value is string)
			{
				int.TryParse(((string)value).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
			}
			else if (value != null)
			{
				result = Convert.ToInt32(value, CultureInfo.InvariantCulture);
			}
			return result;
		}

		/// <summary>
		/// Like ToInt, limited to the byte range: values outside it give 0.
		/// </summary>
		public static byte ToByte(string value)
		{
			int iValue = ToInt(value);
			return (iValue >= byte.MinValue && iValue <= byte.MaxValue) ? (byte)iValue : (byte)0;
		}

		/// <summary>
		/// Accepts "." and "," as the decimal separator. Text that is no number throws a
		/// FormatException, so callers can tell it from 0.
		/// </summary>
		public static float ToFloat(string value)
		{
			return float.Parse(value.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns the text before the first separator and removes it, with the separator, from
		/// text. Without a separator the whole text is returned and text becomes empty.
		/// "1.2.3" gives "1" and leaves "2.3".
		/// </summary>
		public static string NextString(ref string text, string separator)
		{
			string result = text;
			int pos = text.IndexOf(separator);

			if (pos >= 0)
			{
				result = text.Substring(0, pos);
				text = text.Substring(pos + separator.Length);
			}
			else
			{
				text = "";
			}
			return result;
		}

		/// <summary>
		/// A text from the given section of the language file, or defaultvalue when the file or
		/// the key is missing.
		/// </summary>
		public static string GetLabel(PacResource res, string section, string key, string defaultvalue)
		{
			if (res == null)
			{
				return defaultvalue;
			}
			return res.GetString(section, key, defaultvalue);
		}

		/// <summary>
		/// A label from the GLOBAL section. With markmissing a missing key gives "#key#" instead of
		/// defaultvalue.
		/// </summary>
		public static string GetLabel(PacResource res, string key, string defaultvalue, bool markmissing)
		{
			return GetLabel(res, CSECTION_GLOBAL, key, defaultvalue, "", markmissing);
		}

		/// <summary>
		/// A text from the given section in which "%1" is replaced by param. With markmissing a
		/// missing key gives "#key#" instead of defaultvalue.
		/// </summary>
		public static string GetLabel(PacResource res, string section, string key, string defaultvalue, string param, bool markmissing)
		{
			return GetLabel(res, section, key, (markmissing ? "#" + key + "#" : defaultvalue)).Replace("%1", param);
		}

		/// <summary>
		/// Reports the message of the MESSAGES section through the DTM's events; the frame shows it.
		/// The detail replaces "%1" in the text, or is appended in brackets when the text has no
		/// "%1".
		/// </summary>
		public static void ShowErrorMessage(CWBaseDTM dtm, string key, string detail)
		{
			string text = GetLabel(dtm.Resource, CSECTION_MESSAGES, key, "#" + key + "#");

			if (text.IndexOf("%1") >= 0)
			{
				text = text.Replace("%1", detail);
			}
			else if (detail != "")
			{
				text = text + " (" + detail + ")";
			}
			dtm.Events.OnErrorMessage(text);
		}

		/// <summary>
		/// Opens the file with the program the system associates with it. False when the file
		/// does not exist or cannot be opened. The catalogue's backslashes become the system's
		/// separator, so the opener gets a path it understands.
		/// </summary>
		public static bool RunShellExecute(string file)
		{
			bool result = false;

			try
			{
				file = file.Replace('\\', Path.DirectorySeparatorChar);
				if (File.Exists(file))
				{
					// Outside Windows the desktop's opener stands for the shell.
					ProcessStartInfo info = new ProcessStartInfo(file);
					info.UseShellExecute = true;
					if (Path.DirectorySeparatorChar == '/')
					{
						info = new ProcessStartInfo("xdg-open", "\"" + file + "\"");
						info.UseShellExecute = false;
					}
					Process.Start(info);
					result = true;
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Removes every character of the control's text that is not in validchars. Returns false
		/// when something had to be removed.
		/// </summary>
		public static bool ValidateControlText(Control ctrl, string validchars)
		{
			string text = ctrl.Text;
			string validText = "";

			foreach (char c in text)
			{
				if (validchars.IndexOf(c) >= 0)
				{
					validText += c;
				}
			}

			if (validText != text)
			{
				ctrl.Text = validText;
				return false;
			}
			return true;
		}
	}
}
