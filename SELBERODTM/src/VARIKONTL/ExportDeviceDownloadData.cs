/*
 * Writes the device's download commands to a text file chosen by the user. The file starts with a
 * device-name line and a timestamp line. After DtmBo.PrepareDownload runs, each command in
 * UploadCmdList adds one line built from its "EXPORT" write transaction. The method returns true
 * only when the dialog was confirmed, the stream was writable and no exception occurred.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;

using CWDeviceCTypes;
using CWGenericBase;
using SELBERO.DTM.UCPROG1;
using SELBERO.DTM.VARIKONTL;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Cmds;
using SELBERO.DTM.General;
using System.Windows.Forms;

namespace SELBERO.DTM.VARIKONTL
{
	/// <summary>
	/// Summary description for ExportDeviceDownloadData.
	/// </summary>
	[ComVisible(false)]
	public class ExportDeviceDownloadData : BaseClass
	{
		#region Member Variables

		const string CLNG_SCOPE		= "frmExport";
		const string CLNG_FILTERCSV	= "FilterCsv";
		const string CLNG_FILTERTXT	= "FilterTxt";

		/// <summary>
		/// These are the header keys, written as "#DEVICE#=name" and "#TIME#=yyyy/MM/dd HH:mm:ss"
		/// before the command lines.
		/// </summary>
		const string CDEVICE		= "#DEVICE#";
		const string CTIME			= "#TIME#";

		#region dll-Functions

		[DllImport("user32")]
		public static extern IntPtr GetForegroundWindow();
		#endregion

		//-------------------------------------------------------------------------
		DtmBo				m_Bo = null;

		#endregion
	
		//-------------------------------------------------------------------------
		#region Properties, Constructors, Destructors, etc,...

		public ExportDeviceDownloadData(CWGenericBase.CWTracer tracer, DtmBo bo) : base(tracer)
		{
			m_Bo = bo;
		}
		//-------------------------------------------------------------------------
		protected override bool Dispose(bool disposing)
		{
			bool result = false;

			if (disposing)
			{
				try
				{
					result = true;
				}
				catch
				{
				}
			}
			else
			{
				result = true;
			}

			if (result)
			{
				m_Bo = null;
			}
			return result;
		}

		#endregion

		//--------------------------------------------------------------------------------------
		public bool ExportToFile()
		{
			bool result = false;

			try
			{
				Tracer.TraceIn();

				SaveFileDialog dialogSaveAs = new SaveFileDialog();

				dialogSaveAs.Filter = ToolFunctions.GetLabel(m_Bo.DTMModule.Resource, CLNG_SCOPE, CLNG_FILTERTXT, "Text Files")+"(*.txt)|*.txt";
				dialogSaveAs.FilterIndex = 1;
				dialogSaveAs.DefaultExt = "csv";
				dialogSaveAs.OverwritePrompt = true;
				dialogSaveAs.ValidateNames = true;
				dialogSaveAs.RestoreDirectory = true;

                // Cancelling the dialog leaves result false and writes nothing.
                result = (dialogSaveAs.ShowDialog(ParentWindow.ForegroundWindow()) == DialogResult.OK);
				
				if(result)
				{
					using (Stream tempStream = dialogSaveAs.OpenFile())
					{
						if(tempStream.CanWrite == true)
						{
							using (StreamWriter sw = new StreamWriter(tempStream))
							{
								sw.WriteLine(CDEVICE+"="+m_Bo.DTMModule.DtmDeviceName);
								sw.WriteLine(CTIME+"="+DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

								// UploadCmdList is read only after PrepareDownload has run.
								m_Bo.PrepareDownload();

								ArrayList listUCPROG1 = m_Bo.UploadCmdList;
								for (int i = 0; i < listUCPROG1.Count; i++) 
								{
									UCPROG1TransactionInfo info = ((UCPROG1BaseCmd)listUCPROG1[i]).GetWriteTransaction("EXPORT");
									// A command with a known Cmd is written as "Cmd=request data";
									// a CMD_UNKNOWN entry writes only its request data.
									if (info.Cmd != UCPROG1CMD.CMD_UNKNOWN) 
									{
										sw.WriteLine(info.Cmd.ToString() + "=" + info.CmdRequestData);
									}
									else
									{
										sw.WriteLine(info.CmdRequestData);
									}
								}

								sw.Close();
							}
						}
						else
						{
							// A stream that cannot be written makes the export return false.
							result = false;
						}

						tempStream.Close();
					}
				}
				Tracer.TraceOut();
			
			}
			catch (Exception ex)
			{
				Tracer.Exception(TRACE_MODULE.MODULE_COMMON, ex);
				// Any exception while writing is traced and turns the result into false, even if
				// the dialog was confirmed.
				result = false;
			}

			return result;
		}
		//----------------------------------------------------------------------------------
	}
}
