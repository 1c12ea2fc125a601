using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using CWBaseDefinitions;
using CWGenericBase;
using CWGenericSDKModule;
using CWGuiControls;
using CWGuiControls.GenericControl;
using SELBERO.DTM.General;
using SELBERO.DTM.VARIKONTL;

namespace SELBERO.DTM.UI.Display
{
	/// <summary>
	/// One recorded sample of the cyclic read.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class TrendSample
	{
		public DateTime	Time;
		public float	Distance;
		public float	Temperature;
		public bool		Switch1;
		public bool		Switch2;
		public float	AnalogOut;
	}

	/// <summary>
	/// Trend page. The page has no device command of its own: while the DTM is connected it
	/// records, once per read cycle, what the cyclic read brings (distance, temperature, switch
	/// states, analog output) and draws it over time. Follow mode keeps the newest values in view;
	/// otherwise the scroll bar moves through the recording. The recording can be saved to a CSV
	/// file and loaded back.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayTrend : ctrlBaseDisplayControl, IBaseVariableManager, IXPObserverCallback
	{
		/// <summary>
		/// Sample period in milliseconds, the period of the cyclic read.
		/// </summary>
		public const int CTRENDCYCLETIME = 250;

		/// <summary>
		/// Seconds shown at once.
		/// </summary>
		private const int CVIEWSPAN = 60;

		private const string CCSVHEADER = "Time,Distance,Temperature,Switch1,Switch2,AnalogOut";

		/// <summary>
		/// The observed variables; the index in this list is the index of the observer id.
		/// </summary>
		private static readonly VAR[] m_ObservedVars = new VAR[] { VAR.VarDistanceFloat, VAR.VarTemperature, VAR.VarSwitch1, VAR.VarSwitch2, VAR.VarAnalogOut, VAR.VarDeviceAnalogOutputType, VAR.VarDeviceMeasurementDistance };

		private System.ComponentModel.IContainer components = null;
		private BaseLabel lblHeadlineTrend;
		private ctrlTrendChart ctrlChart;
		private HScrollBar hsbTime;
		private BaseLabel lblTrendAD;
		private BaseLabel lblTrendTEM;
		private BaseLabel lblTrendSS1;
		private BaseLabel lblTrendSS2;
		private BaseLabel lblTrendIOUT;
		private BaseLabel lblTrendUOUT;
		private BaseLabel lblCTrendCycleTime;
		private Label lblTrendCycleTime;
		private BaseLabel lblCTrendData;
		private Label lblTrendData;
		private BaseButton btTrendSave;
		private BaseButton btTrendLoad;
		private BaseButton btTrendFollowMode;
		private Timer tmrTrend;

		private IXPComponentManager m_ComponentManager = null;
		private int[] m_ObserverIds = new int[m_ObservedVars.Length];

		private List<TrendSample> m_Samples = new List<TrendSample>();
		private bool m_FollowMode = true;
		/// <summary>
		/// Set by the first value reported while connected; samples are taken only then.
		/// </summary>
		private bool m_Receiving = false;
		private float m_Distance = 0;
		private float m_Temperature = 0;
		private bool m_Switch1 = false;
		private bool m_Switch2 = false;
		private float m_AnalogOut = 0;
		private string m_AnalogOutputType = "";

		public ctrlDisplayTrend() : base(VAR.MenuTrend.ToString(), false)
		{
			InitializeComponent();

			// The designer leaves every VariableName empty, so the bindings follow here. The
			// legend and the buttons show the labels of the VarTrend... and ButtonTrend... names.
			lblHeadlineTrend.VariableName = VAR.MenuTrend.ToString();
			lblTrendAD.VariableName = VAR.VarTrendAD.ToString();
			lblTrendTEM.VariableName = VAR.VarTrendTEM.ToString();
			lblTrendSS1.VariableName = VAR.VarTrendSS1.ToString();
			lblTrendSS2.VariableName = VAR.VarTrendSS2.ToString();
			lblTrendIOUT.VariableName = VAR.VarTrendIOUT.ToString();
			lblTrendUOUT.VariableName = VAR.VarTrendUOUT.ToString();
			lblCTrendCycleTime.VariableName = VAR.VarTrendCycleTime.ToString();
			lblCTrendData.VariableName = VAR.VarTrendData.ToString();
			btTrendSave.VariableName = VAR.ButtonTrendSave.ToString();
			btTrendLoad.VariableName = VAR.ButtonTrendLoad.ToString();
			btTrendFollowMode.VariableName = VAR.ButtonTrendFollowMode.ToString();

			lblTrendAD.ForeColor = ctrlTrendChart.CCOLOR_DISTANCE;
			lblTrendTEM.ForeColor = ctrlTrendChart.CCOLOR_TEMPERATURE;
			lblTrendSS1.ForeColor = ctrlTrendChart.CCOLOR_SWITCH1;
			lblTrendSS2.ForeColor = ctrlTrendChart.CCOLOR_SWITCH2;
			lblTrendIOUT.ForeColor = ctrlTrendChart.CCOLOR_ANALOG;
			lblTrendUOUT.ForeColor = ctrlTrendChart.CCOLOR_ANALOG;
			lblTrendCycleTime.Text = CTRENDCYCLETIME.ToString() + " ms";
			tmrTrend.Interval = CTRENDCYCLETIME;

			ctrlChart.Samples = m_Samples;
			FollowMode = true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblHeadlineTrend = new CWGuiControls.GenericControl.BaseLabel();
			this.ctrlChart = new SELBERO.DTM.UI.Display.ctrlTrendChart();
			this.hsbTime = new System.Windows.Forms.HScrollBar();
			this.lblTrendAD = new CWGuiControls.GenericControl.BaseLabel();
			this.lblTrendTEM = new CWGuiControls.GenericControl.BaseLabel();
			this.lblTrendSS1 = new CWGuiControls.GenericControl.BaseLabel();
			this.lblTrendSS2 = new CWGuiControls.GenericControl.BaseLabel();
			this.lblTrendIOUT = new CWGuiControls.GenericControl.BaseLabel();
			this.lblTrendUOUT = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCTrendCycleTime = new CWGuiControls.GenericControl.BaseLabel();
			this.lblTrendCycleTime = new System.Windows.Forms.Label();
			this.lblCTrendData = new CWGuiControls.GenericControl.BaseLabel();
			this.lblTrendData = new System.Windows.Forms.Label();
			this.btTrendSave = new CWGuiControls.GenericControl.BaseButton();
			this.btTrendLoad = new CWGuiControls.GenericControl.BaseButton();
			this.btTrendFollowMode = new CWGuiControls.GenericControl.BaseButton();
			this.tmrTrend = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lblHeadlineTrend
			// 
			this.lblHeadlineTrend.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeadlineTrend.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblHeadlineTrend.Location = new System.Drawing.Point(12, 12);
			this.lblHeadlineTrend.Name = "lblHeadlineTrend";
			this.lblHeadlineTrend.Size = new System.Drawing.Size(424, 24);
			this.lblHeadlineTrend.TabIndex = 100;
			this.lblHeadlineTrend.Text = "#Trend#";
			this.lblHeadlineTrend.VariableName = "";
			// 
			// ctrlChart
			// 
			this.ctrlChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlChart.Location = new System.Drawing.Point(12, 40);
			this.ctrlChart.Name = "ctrlChart";
			this.ctrlChart.Size = new System.Drawing.Size(520, 160);
			this.ctrlChart.TabIndex = 101;
			// 
			// hsbTime
			// 
			this.hsbTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.hsbTime.Location = new System.Drawing.Point(12, 200);
			this.hsbTime.Name = "hsbTime";
			this.hsbTime.Size = new System.Drawing.Size(520, 16);
			this.hsbTime.TabIndex = 3;
			this.hsbTime.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsbTime_Scroll);
			// 
			// lblTrendAD
			// 
			this.lblTrendAD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTrendAD.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblTrendAD.Location = new System.Drawing.Point(12, 220);
			this.lblTrendAD.Name = "lblTrendAD";
			this.lblTrendAD.Size = new System.Drawing.Size(88, 20);
			this.lblTrendAD.TabIndex = 102;
			this.lblTrendAD.Text = "#Distance#";
			this.lblTrendAD.VariableName = "";
			// 
			// lblTrendTEM
			// 
			this.lblTrendTEM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTrendTEM.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblTrendTEM.Location = new System.Drawing.Point(100, 220);
			this.lblTrendTEM.Name = "lblTrendTEM";
			this.lblTrendTEM.Size = new System.Drawing.Size(88, 20);
			this.lblTrendTEM.TabIndex = 103;
			this.lblTrendTEM.Text = "#Temperature#";
			this.lblTrendTEM.VariableName = "";
			// 
			// lblTrendSS1
			// 
			this.lblTrendSS1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTrendSS1.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblTrendSS1.Location = new System.Drawing.Point(188, 220);
			this.lblTrendSS1.Name = "lblTrendSS1";
			this.lblTrendSS1.Size = new System.Drawing.Size(88, 20);
			this.lblTrendSS1.TabIndex = 104;
			this.lblTrendSS1.Text = "#SS1#";
			this.lblTrendSS1.VariableName = "";
			// 
			// lblTrendSS2
			// 
			this.lblTrendSS2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTrendSS2.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblTrendSS2.Location = new System.Drawing.Point(276, 220);
			this.lblTrendSS2.Name = "lblTrendSS2";
			this.lblTrendSS2.Size = new System.Drawing.Size(88, 20);
			this.lblTrendSS2.TabIndex = 105;
			this.lblTrendSS2.Text = "#SS2#";
			this.lblTrendSS2.VariableName = "";
			// 
			// lblTrendIOUT
			// 
			this.lblTrendIOUT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTrendIOUT.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblTrendIOUT.Location = new System.Drawing.Point(364, 220);
			this.lblTrendIOUT.Name = "lblTrendIOUT";
			this.lblTrendIOUT.Size = new System.Drawing.Size(88, 20);
			this.lblTrendIOUT.TabIndex = 106;
			this.lblTrendIOUT.Text = "#IOUT#";
			this.lblTrendIOUT.VariableName = "";
			this.lblTrendIOUT.Visible = false;
			// 
			// lblTrendUOUT
			// 
			this.lblTrendUOUT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTrendUOUT.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblTrendUOUT.Location = new System.Drawing.Point(364, 220);
			this.lblTrendUOUT.Name = "lblTrendUOUT";
			this.lblTrendUOUT.Size = new System.Drawing.Size(88, 20);
			this.lblTrendUOUT.TabIndex = 107;
			this.lblTrendUOUT.Text = "#UOUT#";
			this.lblTrendUOUT.VariableName = "";
			this.lblTrendUOUT.Visible = false;
			// 
			// lblCTrendCycleTime
			// 
			this.lblCTrendCycleTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblCTrendCycleTime.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCTrendCycleTime.Location = new System.Drawing.Point(12, 244);
			this.lblCTrendCycleTime.Name = "lblCTrendCycleTime";
			this.lblCTrendCycleTime.Size = new System.Drawing.Size(84, 20);
			this.lblCTrendCycleTime.TabIndex = 108;
			this.lblCTrendCycleTime.Text = "#CycleTime#";
			this.lblCTrendCycleTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCTrendCycleTime.VariableName = "";
			// 
			// lblTrendCycleTime
			// 
			this.lblTrendCycleTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTrendCycleTime.Location = new System.Drawing.Point(100, 244);
			this.lblTrendCycleTime.Name = "lblTrendCycleTime";
			this.lblTrendCycleTime.Size = new System.Drawing.Size(60, 20);
			this.lblTrendCycleTime.TabIndex = 109;
			this.lblTrendCycleTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCTrendData
			// 
			this.lblCTrendData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblCTrendData.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCTrendData.Location = new System.Drawing.Point(164, 244);
			this.lblCTrendData.Name = "lblCTrendData";
			this.lblCTrendData.Size = new System.Drawing.Size(84, 20);
			this.lblCTrendData.TabIndex = 110;
			this.lblCTrendData.Text = "#Data#";
			this.lblCTrendData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCTrendData.VariableName = "";
			// 
			// lblTrendData
			// 
			this.lblTrendData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTrendData.Location = new System.Drawing.Point(252, 244);
			this.lblTrendData.Name = "lblTrendData";
			this.lblTrendData.Size = new System.Drawing.Size(60, 20);
			this.lblTrendData.TabIndex = 111;
			this.lblTrendData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btTrendSave
			// 
			this.btTrendSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btTrendSave.Location = new System.Drawing.Point(12, 268);
			this.btTrendSave.Name = "btTrendSave";
			this.btTrendSave.Size = new System.Drawing.Size(100, 24);
			this.btTrendSave.TabIndex = 0;
			this.btTrendSave.Text = "#Save#";
			this.btTrendSave.VariableName = "";
			this.btTrendSave.Click += new System.EventHandler(this.btTrendSave_Click);
			// 
			// btTrendLoad
			// 
			this.btTrendLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btTrendLoad.Location = new System.Drawing.Point(116, 268);
			this.btTrendLoad.Name = "btTrendLoad";
			this.btTrendLoad.Size = new System.Drawing.Size(100, 24);
			this.btTrendLoad.TabIndex = 1;
			this.btTrendLoad.Text = "#Load#";
			this.btTrendLoad.VariableName = "";
			this.btTrendLoad.Click += new System.EventHandler(this.btTrendLoad_Click);
			// 
			// btTrendFollowMode
			// 
			this.btTrendFollowMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btTrendFollowMode.Location = new System.Drawing.Point(220, 268);
			this.btTrendFollowMode.Name = "btTrendFollowMode";
			this.btTrendFollowMode.Size = new System.Drawing.Size(100, 24);
			this.btTrendFollowMode.TabIndex = 2;
			this.btTrendFollowMode.Text = "#FollowMode#";
			this.btTrendFollowMode.VariableName = "";
			this.btTrendFollowMode.Click += new System.EventHandler(this.btTrendFollowMode_Click);
			// 
			// tmrTrend
			// 
			this.tmrTrend.Tick += new System.EventHandler(this.tmrTrend_Tick);
			// 
			// ctrlDisplayTrend
			// 
			this.Controls.Add(this.btTrendFollowMode);
			this.Controls.Add(this.btTrendLoad);
			this.Controls.Add(this.btTrendSave);
			this.Controls.Add(this.lblTrendData);
			this.Controls.Add(this.lblCTrendData);
			this.Controls.Add(this.lblTrendCycleTime);
			this.Controls.Add(this.lblCTrendCycleTime);
			this.Controls.Add(this.lblTrendUOUT);
			this.Controls.Add(this.lblTrendIOUT);
			this.Controls.Add(this.lblTrendSS2);
			this.Controls.Add(this.lblTrendSS1);
			this.Controls.Add(this.lblTrendTEM);
			this.Controls.Add(this.lblTrendAD);
			this.Controls.Add(this.hsbTime);
			this.Controls.Add(this.ctrlChart);
			this.Controls.Add(this.lblHeadlineTrend);
			this.Name = "ctrlDisplayTrend";
			this.Size = new System.Drawing.Size(544, 300);
			this.ResumeLayout(false);
		}
		#endregion

		#region Recording
		/// <summary>
		/// The recorded (or loaded) samples, oldest first.
		/// </summary>
		public IList<TrendSample> Samples
		{
			get
			{
				return m_Samples.AsReadOnly();
			}
		}

		/// <summary>
		/// In follow mode the view shows the newest samples.
		/// </summary>
		public bool FollowMode
		{
			get
			{
				return m_FollowMode;
			}
			set
			{
				m_FollowMode = value;
				btTrendFollowMode.BackColor = (m_FollowMode ? SystemColors.ControlDark : SystemColors.Control);
				btTrendFollowMode.UseVisualStyleBackColor = !m_FollowMode;
				UpdateView();
			}
		}

		/// <summary>
		/// Adds a sample of the newest values of the cyclic read, stamped with the current time.
		/// </summary>
		public void RecordSample()
		{
			TrendSample sample = new TrendSample();
			sample.Time = DateTime.Now;
			sample.Distance = m_Distance;
			sample.Temperature = m_Temperature;
			sample.Switch1 = m_Switch1;
			sample.Switch2 = m_Switch2;
			sample.AnalogOut = m_AnalogOut;
			m_Samples.Add(sample);
			UpdateView();
		}

		/// <summary>
		/// Samples only while the DTM is connected and the cyclic read has reported values.
		/// </summary>
		private void tmrTrend_Tick(object sender, EventArgs e)
		{
			CWBaseDTM dtm = (m_ComponentManager != null ? m_ComponentManager.Dtm : null);
			if (dtm == null || dtm.State != FDT_STATE.CS_CONNECTED)
			{
				m_Receiving = false;
				return;
			}
			if (m_Receiving)
			{
				RecordSample();
			}
		}
		#endregion

		#region Save and load
		/// <summary>
		/// Writes the samples as CSV: a header line, then one line per sample with the time
		/// (round-trip format) and the values (invariant culture, switch states as 0/1).
		/// </summary>
		public void SaveTrend(string fileName)
		{
			using (StreamWriter writer = new StreamWriter(fileName, false))
			{
				writer.WriteLine(CCSVHEADER);
				foreach (TrendSample sample in m_Samples)
				{
					writer.WriteLine(string.Join(",", new string[] {
						sample.Time.ToString("o", CultureInfo.InvariantCulture),
						sample.Distance.ToString("R", CultureInfo.InvariantCulture),
						sample.Temperature.ToString("R", CultureInfo.InvariantCulture),
						(sample.Switch1 ? "1" : "0"),
						(sample.Switch2 ? "1" : "0"),
						sample.AnalogOut.ToString("R", CultureInfo.InvariantCulture) }));
				}
			}
		}

		/// <summary>
		/// Replaces the samples by those of a file written by SaveTrend and shows its beginning
		/// (follow mode ends). A malformed file throws and leaves the samples unchanged.
		/// </summary>
		public void LoadTrend(string fileName)
		{
			List<TrendSample> samples = new List<TrendSample>();
			string[] lines = File.ReadAllLines(fileName);
			// The first line is the header.
			for (int i = 1; i < lines.Length; i++)
			{
				if (lines[i].Trim() == "")
					continue;
				string[] fields = lines[i].Split(',');
				if (fields.Length != 6)
					throw new FormatException(fileName + " (" + (i + 1).ToString() + ")");
				TrendSample sample = new TrendSample();
				sample.Time = DateTime.Parse(fields[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
				sample.Distance = float.Parse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture);
				sample.Temperature = float.Parse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture);
				sample.Switch1 = (fields[3].Trim() == "1");
				sample.Switch2 = (fields[4].Trim() == "1");
				sample.AnalogOut = float.Parse(fields[5], NumberStyles.Float, CultureInfo.InvariantCulture);
				samples.Add(sample);
			}
			m_Samples.Clear();
			m_Samples.AddRange(samples);
			ctrlChart.ViewStart = (m_Samples.Count > 0 ? m_Samples[0].Time : DateTime.MinValue);
			FollowMode = false;
		}

		private void btTrendSave_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = "CSV (*.csv)|*.csv|*.*|*.*";
				dlg.DefaultExt = "csv";
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					try
					{
						SaveTrend(dlg.FileName);
					}
					catch (Exception ex)
					{
						ReportError(VAR.ButtonTrendSave, ex);
					}
				}
			}
		}

		private void btTrendLoad_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "CSV (*.csv)|*.csv|*.*|*.*";
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					try
					{
						LoadTrend(dlg.FileName);
					}
					catch (Exception ex)
					{
						ReportError(VAR.ButtonTrendLoad, ex);
					}
				}
			}
		}

		/// <summary>
		/// Reports a failed save or load through the DTM (the frame shows it): the button's label
		/// and the reason.
		/// </summary>
		private void ReportError(VAR action, Exception ex)
		{
			CWBaseDTM dtm = (m_ComponentManager != null ? m_ComponentManager.Dtm : null);
			if (dtm != null)
			{
				dtm.Events.OnErrorMessage(dtm.BOModule.GetLabel(action.ToString()) + ": " + ex.Message);
			}
		}
		#endregion

		#region View
		private void btTrendFollowMode_Click(object sender, EventArgs e)
		{
			FollowMode = !FollowMode;
		}

		private void hsbTime_Scroll(object sender, ScrollEventArgs e)
		{
			// Moving through the recording ends follow mode.
			if (m_Samples.Count > 0)
			{
				ctrlChart.ViewStart = m_Samples[0].Time.AddSeconds(e.NewValue);
				if (m_FollowMode)
				{
					FollowMode = false;
				}
				else
				{
					ctrlChart.Invalidate();
				}
			}
		}

		/// <summary>
		/// Moves the view to the newest samples in follow mode, sets the scroll bar to the view and
		/// redraws.
		/// </summary>
		private void UpdateView()
		{
			DateTime first = (m_Samples.Count > 0 ? m_Samples[0].Time : DateTime.MinValue);
			DateTime last = (m_Samples.Count > 0 ? m_Samples[m_Samples.Count - 1].Time : DateTime.MinValue);
			int maxStart = (int)Math.Ceiling(Math.Max(0, (last - first).TotalSeconds - CVIEWSPAN));

			if (m_FollowMode || ctrlChart.ViewStart < first)
			{
				ctrlChart.ViewStart = first.AddSeconds(maxStart);
			}
			hsbTime.Value = 0;
			hsbTime.Minimum = 0;
			hsbTime.LargeChange = CVIEWSPAN;
			hsbTime.Maximum = maxStart + CVIEWSPAN - 1;
			hsbTime.Value = Math.Min(maxStart, Math.Max(0, (int)(ctrlChart.ViewStart - first).TotalSeconds));

			ctrlChart.ViewSpan = CVIEWSPAN;
			ctrlChart.AnalogOutputType = m_AnalogOutputType;
			lblTrendData.Text = m_Samples.Count.ToString();
			ctrlChart.Invalidate();
		}
		#endregion

		#region Observers
		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
		{
			m_ComponentManager = componentmanager;
			for (int i = 0; i < m_ObservedVars.Length; i++)
			{
				m_ObserverIds[i] = SDKComponentObserverDesc.GetNextId();
				m_ComponentManager.AddComponent(m_ObserverIds[i].ToString(),
					new CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.READ
					, m_ObservedVars[i].ToString()
					, this, m_ObserverIds[i]
					, SDKTYPELIBLib.enumSDKStdAttributeObserver.enumSDKStdOnUpdate));
			}
			tmrTrend.Start();
		}

		private delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);

		private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			int index = Array.IndexOf(m_ObserverIds, iVariable);
			if (index < 0)
				return;

			switch (m_ObservedVars[index])
			{
				case VAR.VarDistanceFloat:
					m_Distance = Convert.ToSingle(newValue, CultureInfo.InvariantCulture);
					break;
				case VAR.VarTemperature:
					m_Temperature = Convert.ToSingle(newValue, CultureInfo.InvariantCulture);
					break;
				case VAR.VarSwitch1:
					m_Switch1 = (ToolFunctions.ToInt(newValue) != 0);
					break;
				case VAR.VarSwitch2:
					m_Switch2 = (ToolFunctions.ToInt(newValue) != 0);
					break;
				case VAR.VarAnalogOut:
					m_AnalogOut = Convert.ToSingle(newValue, CultureInfo.InvariantCulture);
					break;
				case VAR.VarDeviceAnalogOutputType:
					// The legend shows current or voltage after the device's analog output type;
					// a device without analog output shows neither.
					m_AnalogOutputType = Convert.ToString(newValue, CultureInfo.InvariantCulture);
					lblTrendIOUT.Visible = (m_AnalogOutputType == "I");
					lblTrendUOUT.Visible = (m_AnalogOutputType == "U");
					UpdateView();
					return;
				case VAR.VarDeviceMeasurementDistance:
					ctrlChart.DistanceRange = ToolFunctions.ToInt(newValue);
					ctrlChart.Invalidate();
					return;
			}

			// A value of the cyclic read: from now on every cycle is recorded.
			CWBaseDTM dtm = (m_ComponentManager != null ? m_ComponentManager.Dtm : null);
			if (dtm != null && dtm.State == FDT_STATE.CS_CONNECTED)
			{
				m_Receiving = true;
			}
		}

		void IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (!this.IsDisposed)
			{
				// Observer callbacks can arrive on the communication thread; the update is posted
				// to the UI thread before any control or sample is touched.
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[] { iVariable, enObserver, newValue });
				}
				else
				{
					DoOnUpdate(iVariable, enObserver, newValue);
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// Draws the trend samples of a time window: distance (left scale, mm), temperature (right
	/// scale, °C), analog output (0 to 20 mA or 0 to 10 V over the full height) and the two switch
	/// states as steps in the lower part.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	internal class ctrlTrendChart : Control
	{
		public static readonly Color CCOLOR_DISTANCE = Color.Blue;
		public static readonly Color CCOLOR_TEMPERATURE = Color.Red;
		public static readonly Color CCOLOR_SWITCH1 = Color.Green;
		public static readonly Color CCOLOR_SWITCH2 = Color.DarkOrange;
		public static readonly Color CCOLOR_ANALOG = Color.Purple;

		private const float CTEMPERATUREMIN = -25;
		private const float CTEMPERATUREMAX = 75;

		public List<TrendSample> Samples = null;
		public DateTime ViewStart = DateTime.MinValue;
		public int ViewSpan = 60;
		/// <summary>
		/// Measurement range of the device in mm; 0 scales to the largest distance shown.
		/// </summary>
		public int DistanceRange = 0;
		public string AnalogOutputType = "";

		public ctrlTrendChart()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			Rectangle plot = new Rectangle(48, 8, Math.Max(1, Width - 96), Math.Max(1, Height - 28));
			DateTime viewEnd = ViewStart.AddSeconds(ViewSpan);

			List<TrendSample> shown = new List<TrendSample>();
			float distanceMax = DistanceRange;
			if (Samples != null)
			{
				foreach (TrendSample sample in Samples)
				{
					if (sample.Time >= ViewStart && sample.Time <= viewEnd)
					{
						shown.Add(sample);
						distanceMax = Math.Max(distanceMax, sample.Distance);
					}
				}
			}
			if (distanceMax <= 0)
				distanceMax = 1;
			float analogMax = (AnalogOutputType == "U" ? 10 : 20);

			// Grid with the distance scale on the left and the temperature scale on the right.
			using (Pen gridPen = new Pen(Color.LightGray))
			using (Brush textBrush = new SolidBrush(ForeColor))
			{
				for (int i = 0; i <= 4; i++)
				{
					float y = plot.Bottom - i * plot.Height / 4f;
					g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
					g.DrawString((distanceMax * i / 4).ToString("0"), Font, textBrush, 0, y - 6);
					g.DrawString((CTEMPERATUREMIN + (CTEMPERATUREMAX - CTEMPERATUREMIN) * i / 4).ToString("0") + " °C", Font, textBrush, plot.Right + 4, y - 6);
				}
				g.DrawRectangle(Pens.Gray, plot);
				if (ViewStart != DateTime.MinValue)
				{
					g.DrawString(ViewStart.ToString("HH:mm:ss"), Font, textBrush, plot.Left, plot.Bottom + 2);
					string end = viewEnd.ToString("HH:mm:ss");
					g.DrawString(end, Font, textBrush, plot.Right - g.MeasureString(end, Font).Width, plot.Bottom + 2);
				}
			}

			if (shown.Count < 1)
				return;

			DrawSeries(g, plot, shown, CCOLOR_DISTANCE, false, delegate(TrendSample s) { return s.Distance / distanceMax; });
			DrawSeries(g, plot, shown, CCOLOR_TEMPERATURE, false, delegate(TrendSample s) { return (s.Temperature - CTEMPERATUREMIN) / (CTEMPERATUREMAX - CTEMPERATUREMIN); });
			DrawSeries(g, plot, shown, CCOLOR_SWITCH1, true, delegate(TrendSample s) { return (s.Switch1 ? 0.1f : 0f); });
			DrawSeries(g, plot, shown, CCOLOR_SWITCH2, true, delegate(TrendSample s) { return (s.Switch2 ? 0.25f : 0.15f); });
			if (AnalogOutputType != "")
			{
				DrawSeries(g, plot, shown, CCOLOR_ANALOG, false, delegate(TrendSample s) { return s.AnalogOut / analogMax; });
			}
		}

		private delegate float SampleScale(TrendSample sample);

		/// <summary>
		/// Connects the samples; scale gives the height as part of the plot (0 bottom, 1 top).
		/// With step (switch states) a value holds until the next sample.
		/// </summary>
		private void DrawSeries(Graphics g, Rectangle plot, List<TrendSample> shown, Color color, bool step, SampleScale scale)
		{
			List<PointF> points = new List<PointF>();
			foreach (TrendSample sample in shown)
			{
				float x = plot.Left + (float)((sample.Time - ViewStart).TotalSeconds / ViewSpan * plot.Width);
				float part = Math.Max(0f, Math.Min(1f, scale(sample)));
				float y = plot.Bottom - part * plot.Height;
				if (step && points.Count > 0)
				{
					points.Add(new PointF(x, points[points.Count - 1].Y));
				}
				points.Add(new PointF(x, y));
			}
			using (Pen pen = new Pen(color, 1.5f))
			{
				if (points.Count > 1)
					g.DrawLines(pen, points.ToArray());
				else
					g.DrawEllipse(pen, points[0].X - 1, points[0].Y - 1, 2, 2);
			}
		}
	}
}
