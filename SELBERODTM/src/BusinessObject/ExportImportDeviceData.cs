using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using CWGenericBase;
using CWBaseDefinitions;
using SELBERO.DTM.General;

namespace SELBERO.DTM.BusinessObject
{
	/// <summary>
	/// Writes the instance's device data to a file the user chooses: one line "label;value;unit"
	/// per valid variable that is saved with the instance, in the order the variables were
	/// registered.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ExportImportDeviceData : BaseClass
	{
		const string CLNG_SCOPE = "frmExport";
		const string CLNG_FILTERCSV = "FilterCsv";
		const string CLNG_FILTERTXT = "FilterTxt";

		private BaseBo m_Bo = null;

		public ExportImportDeviceData(CWTracer tracer, BaseBo bo)
			: base(tracer)
		{
			m_Bo = bo;
		}

		protected override bool Dispose(bool disposing)
		{
			m_Bo = null;
			return true;
		}

		/// <summary>
		/// False when the user cancels (nothing is written) or the file cannot be written.
		/// </summary>
		public bool ExportToFile()
		{
			bool result = false;

			try
			{
				Tracer.TraceIn();

				SaveFileDialog dialogSaveAs = new SaveFileDialog();
				dialogSaveAs.Filter = ToolFunctions.GetLabel(m_Bo.DTMModule.Resource, CLNG_SCOPE, CLNG_FILTERCSV, "CSV Files") + "(*.csv)|*.csv|"
					+ ToolFunctions.GetLabel(m_Bo.DTMModule.Resource, CLNG_SCOPE, CLNG_FILTERTXT, "Text Files") + "(*.txt)|*.txt";
				dialogSaveAs.FilterIndex = 1;
				dialogSaveAs.DefaultExt = "csv";
				dialogSaveAs.OverwritePrompt = true;
				dialogSaveAs.ValidateNames = true;
				dialogSaveAs.RestoreDirectory = true;

				result = (dialogSaveAs.ShowDialog(ParentWindow.ForegroundWindow()) == DialogResult.OK);
				if (result)
				{
					WriteFile(dialogSaveAs.FileName);
				}

				Tracer.TraceOut();
			}
			catch (Exception ex)
			{
				result = false;
				Tracer.Exception(TRACE_MODULE.MODULE_COMMON, ex);
			}
			return result;
		}

		/// <summary>
		/// Writes the lines of ExportToFile to the named file.
		/// </summary>
		private void WriteFile(string filename)
		{
			Hashtable saved = m_Bo.GetPersistentData();

			using (StreamWriter sw = new StreamWriter(filename))
			{
				foreach (CWGenericDataType obj in m_Bo.GetDataSet(DATASET.DS_MAIN))
				{
					if (obj.Validity && saved.ContainsKey(obj.Name))
					{
						sw.WriteLine(m_Bo.GetLabel(obj.Name) + ";" + m_Bo.GetValueText(obj) + ";" + obj.Unit);
					}
				}
			}
		}
	}
}
