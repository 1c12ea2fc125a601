using System;

namespace SELBERO.DTM.General
{
	/// <summary>
	/// Character sets that the text boxes accept while typing.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class GeneralConsts
	{
		public const string CVALIDINTCHARS = "0123456789";
		public const string CVALIDDECCHARSMINUS = "0123456789.,-";
	}

	/// <summary>
	/// The languages the DTM offers, as LCIDs.
	/// </summary>
	public enum LangIDs
	{
		enumGerman = 1031,
		enumEnglishUS = 1033,
	}
}
