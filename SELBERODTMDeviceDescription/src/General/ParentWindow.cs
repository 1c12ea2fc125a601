using System;
using System.Windows.Forms;

namespace SELBERO.DTM.General
{
	/// <summary>
	/// The owner window for the DTM's own dialogs.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ParentWindow
	{
		/// <summary>
		/// The active form of the application, or null when none is active; a null owner lets the
		/// dialog choose its own.
		/// </summary>
		public static IWin32Window ForegroundWindow()
		{
			return Form.ActiveForm;
		}
	}
}
