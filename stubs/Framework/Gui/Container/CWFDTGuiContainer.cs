// Stand-in for the DTM framework: CWGuiControls.Container.CWFDTGuiContainer – registers a control as a GUI of the DTM.
using System;
using Microsoft.Win32;

namespace CWGuiControls.Container
{
	/// <summary>
	/// Called from the controls' ComRegisterFunction/ComUnregisterFunction. Marks the control's CLSID
	/// with the "DTM GUI" category under HKCU\Software\Classes\CLSID\{clsid}\Implemented Categories
	/// (the ProgId and InprocServer32 keys are written the way regasm does by the registering host).
	/// </summary>
	public partial class CWFDTGuiContainer
	{
		/// <summary>Component category of a DTM GUI control.</summary>
		private const string CATID_DTM_GUI = "{6F1E4C2A-8B3D-4F5E-9A7C-0D2B3E4F5A61}";

		private static string CategoryKey(Type t)
		{
			return @"Software\Classes\CLSID\" + t.GUID.ToString("B").ToUpperInvariant() + @"\Implemented Categories\" + CATID_DTM_GUI;
		}

		public static void ComRegisterGui(Type t)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CategoryKey(t)))
			{
			}
		}

		public static void ComUnregisterGui(Type t)
		{
			Registry.CurrentUser.DeleteSubKeyTree(CategoryKey(t), false);
		}
	}
}
