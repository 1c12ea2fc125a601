/*
 * Records a time series of measured values from the device's business object and draws it in a
 * picture box. InitializeControl takes the DTM, caches the device properties that set the scales
 * and the legend, and starts the timer. Each tick while connected appends a TrendSample and calls
 * UpdateView, which places the view, sets the scroll bar and the sample count, and invalidates the
 * chart so that picChart_Paint draws one 60-second window. The scroll bar, the follow button and
 * loading change m_ViewStart and m_FollowMode, and SetFollowMode always ends in UpdateView. Save
 * and load convert m_Samples to and from CSV in invariant culture.
 */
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
		/// <summary>
		/// A switch is stored as true when the business object's integer is non-zero.
		/// </summary>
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
	public class ctrlDisplayTrend : ctrlBaseDisplayControl, IBaseVariableManager
	{
		/// <summary>
		/// Sample period in milliseconds, the period of the cyclic read.
		/// </summary>
		private const int CTRENDCYCLETIME = 250;

		/// <summary>
		/// Seconds shown at once.
		/// </summary>
		private const int CVIEWSPAN = 60;

		/// <summary>
		/// Fixed span of the right-hand scale: 100 degrees over four grid steps gives the labels
		/// -25, 0, 25, 50 and 75.
		/// </summary>
		private const float CTEMPERATUREMIN = -25;
		private const float CTEMPERATUREMAX = 75;

		/// <summary>
		/// Save writes the fields in this order, and load reads them by position; load skips the
		/// first line without checking it.
		/// </summary>
		private const string CCSVHEADER = "Time,Distance,Temperature,Switch1,Switch2,AnalogOut";

		private System.ComponentModel.IContainer components = null;
		private BaseLabel lblHeadlineTrend;
		private PictureBox picChart;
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

		/// <summary>
		/// Set in InitializeControl before the timer starts, so a tick always finds it assigned.
		/// </summary>
		private CWBaseDTM m_Dtm = null;
		/// <summary>
		/// Grows by one sample per connected tick; load replaces the list as a whole.
		/// </summary>
		private List<TrendSample> m_Samples = new List<TrendSample>();
		private bool m_FollowMode = true;
		/// <summary>
		/// Seconds from the first sample to the left edge of the view.
		/// </summary>
		private int m_ViewStart = 0;
		/// <summary>
		/// Starts at 1 so the distance division in picChart_Paint has a non-zero divisor until the
		/// device's range is read.
		/// </summary>
		private float m_DistanceRange = 1;
		/// <summary>
		/// "I" shows the IOUT legend and "U" the UOUT legend. "U" scales the trace to 10 and any
		/// other value to 20, and an empty string draws no analog trace.
		/// </summary>
		private string m_AnalogOutputType = "";
		private int m_NumDigitalOutput = 0;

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

			lblTrendCycleTime.Text = CTRENDCYCLETIME.ToString() + " ms";
			tmrTrend.Interval = CTRENDCYCLETIME;
			// Already runs UpdateView on the empty list, giving a scroll range of 0 to 59 and a
			// count of 0.
			SetFollowMode(true);
		}

		/// <summary>
		/// Here InitializeComponent creates components and the timer is constructed with it, so
		/// disposing the container also disposes tmrTrend.
		/// </summary>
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
		/// <summary>
		/// The chart and the scroll bar stretch with the page, while everything below them stays
		/// anchored bottom-left. The IOUT and UOUT legends start hidden at one shared position, and
		/// the legend ForeColors later serve as the pen colours in picChart_Paint.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblHeadlineTrend = new CWGuiControls.GenericControl.BaseLabel();
			this.picChart = new System.Windows.Forms.PictureBox();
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
			this.lblHeadlineTrend.TabIndex = 0;
			this.lblHeadlineTrend.Text = "#Trend#";
			this.lblHeadlineTrend.VariableName = "";
			// 
			// picChart
			// 
			this.picChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.picChart.BackColor = System.Drawing.Color.White;
			this.picChart.Location = new System.Drawing.Point(12, 40);
			this.picChart.Name = "picChart";
			this.picChart.Size = new System.Drawing.Size(520, 160);
			this.picChart.TabIndex = 1;
			this.picChart.TabStop = false;
			this.picChart.Paint += new System.Windows.Forms.PaintEventHandler(this.picChart_Paint);
			this.picChart.Resize += new System.EventHandler(this.picChart_Resize);
			// 
			// hsbTime
			// 
			this.hsbTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.hsbTime.LargeChange = CVIEWSPAN;
			this.hsbTime.Location = new System.Drawing.Point(12, 200);
			this.hsbTime.Name = "hsbTime";
			this.hsbTime.Size = new System.Drawing.Size(520, 16);
			this.hsbTime.TabIndex = 2;
			this.hsbTime.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsbTime_Scroll);
			// 
			// lblTrendAD
			// 
			this.lblTrendAD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTrendAD.ForeColor = System.Drawing.Color.Blue;
			this.lblTrendAD.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblTrendAD.Location = new System.Drawing.Point(12, 220);
			this.lblTrendAD.Name = "lblTrendAD";
			this.lblTrendAD.Size = new System.Drawing.Size(88, 20);
			this.lblTrendAD.TabIndex = 3;
			this.lblTrendAD.Text = "#Distance#";
			this.lblTrendAD.VariableName = "";
			// 
			// lblTrendTEM
			// 
			this.lblTrendTEM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTrendTEM.ForeColor = System.Drawing.Color.Red;
			this.lblTrendTEM.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblTrendTEM.Location = new System.Drawing.Point(100, 220);
			this.lblTrendTEM.Name = "lblTrendTEM";
			this.lblTrendTEM.Size = new System.Drawing.Size(88, 20);
			this.lblTrendTEM.TabIndex = 4;
			this.lblTrendTEM.Text = "#Temperature#";
			this.lblTrendTEM.VariableName = "";
			// 
			// lblTrendSS1
			// 
			this.lblTrendSS1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTrendSS1.ForeColor = System.Drawing.Color.Green;
			this.lblTrendSS1.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblTrendSS1.Location = new System.Drawing.Point(188, 220);
			this.lblTrendSS1.Name = "lblTrendSS1";
			this.lblTrendSS1.Size = new System.Drawing.Size(88, 20);
			this.lblTrendSS1.TabIndex = 5;
			this.lblTrendSS1.Text = "#SS1#";
			this.lblTrendSS1.VariableName = "";
			// 
			// lblTrendSS2
			// 
			this.lblTrendSS2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTrendSS2.ForeColor = System.Drawing.Color.DarkOrange;
			this.lblTrendSS2.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblTrendSS2.Location = new System.Drawing.Point(276, 220);
			this.lblTrendSS2.Name = "lblTrendSS2";
			this.lblTrendSS2.Size = new System.Drawing.Size(88, 20);
			this.lblTrendSS2.TabIndex = 6;
			this.lblTrendSS2.Text = "#SS2#";
			this.lblTrendSS2.VariableName = "";
			// 
			// lblTrendIOUT
			// 
			this.lblTrendIOUT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTrendIOUT.ForeColor = System.Drawing.Color.Purple;
			this.lblTrendIOUT.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblTrendIOUT.Location = new System.Drawing.Point(364, 220);
			this.lblTrendIOUT.Name = "lblTrendIOUT";
			this.lblTrendIOUT.Size = new System.Drawing.Size(88, 20);
			this.lblTrendIOUT.TabIndex = 7;
			this.lblTrendIOUT.Text = "#IOUT#";
			this.lblTrendIOUT.VariableName = "";
			this.lblTrendIOUT.Visible = false;
			// 
			// lblTrendUOUT
			// 
			this.lblTrendUOUT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTrendUOUT.ForeColor = System.Drawing.Color.Purple;
			this.lblTrendUOUT.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblTrendUOUT.Location = new System.Drawing.Point(364, 220);
			this.lblTrendUOUT.Name = "lblTrendUOUT";
			this.lblTrendUOUT.Size = new System.Drawing.Size(88, 20);
			this.lblTrendUOUT.TabIndex = 8;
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
			this.lblCTrendCycleTime.TabIndex = 9;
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
			this.lblTrendCycleTime.TabIndex = 10;
			this.lblTrendCycleTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCTrendData
			// 
			this.lblCTrendData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblCTrendData.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCTrendData.Location = new System.Drawing.Point(164, 244);
			this.lblCTrendData.Name = "lblCTrendData";
			this.lblCTrendData.Size = new System.Drawing.Size(84, 20);
			this.lblCTrendData.TabIndex = 11;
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
			this.lblTrendData.TabIndex = 12;
			this.lblTrendData.Text = "0";
			this.lblTrendData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btTrendSave
			// 
			this.btTrendSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btTrendSave.Location = new System.Drawing.Point(12, 268);
			this.btTrendSave.Name = "btTrendSave";
			this.btTrendSave.Size = new System.Drawing.Size(100, 24);
			this.btTrendSave.TabIndex = 13;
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
			this.btTrendLoad.TabIndex = 14;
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
			this.btTrendFollowMode.TabIndex = 15;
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
			this.Controls.Add(this.picChart);
			this.Controls.Add(this.lblHeadlineTrend);
			this.Name = "ctrlDisplayTrend";
			this.Size = new System.Drawing.Size(544, 300);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The container hands over the DTM; the device's measurement range, switch outputs and
		/// analog output type set the scales and the legend, then the recording starts.
		/// </summary>
		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
		{
			m_Dtm = componentmanager.Dtm;
			m_DistanceRange = m_Dtm.BOModule.GetObjectByName(VAR.VarDeviceMeasurementDistance.ToString()).Float;
			m_AnalogOutputType = m_Dtm.BOModule.GetObjectByName(VAR.VarDeviceAnalogOutputType.ToString()).String;
			m_NumDigitalOutput = m_Dtm.BOModule.GetObjectByName(VAR.VarDeviceNumOutputDigital.ToString()).Int;
			// Example: a device with one switch output and type "U" shows SS1 and UOUT, and hides
			// SS2 and IOUT.
			lblTrendSS1.Visible = (m_NumDigitalOutput > 0);
			lblTrendSS2.Visible = (m_NumDigitalOutput > 1);
			lblTrendIOUT.Visible = (m_AnalogOutputType == "I");
			lblTrendUOUT.Visible = (m_AnalogOutputType == "U");
			tmrTrend.Start();
		}

		#region Recording
		/// <summary>
		/// While the DTM is connected, adds a sample of the newest values of the cyclic read,
		/// stamped with the current time.
		/// </summary>
		private void tmrTrend_Tick(object sender, EventArgs e)
		{
			// A tick while not connected adds nothing and does not refresh the view, so an
			// interruption shows up only as a jump between two time stamps.
			if (m_Dtm.State != FDT_STATE.CS_CONNECTED)
				return;

			CWBaseBO bo = m_Dtm.BOModule;
			TrendSample sample = new TrendSample();
			// The x position later comes from this clock time, not from a tick count, so late
			// ticks shift points by their real delay.
			sample.Time = DateTime.Now;
			sample.Distance = bo.GetObjectByName(VAR.VarDistanceFloat.ToString()).Float;
			sample.Temperature = bo.GetObjectByName(VAR.VarTemperature.ToString()).Float;
			sample.Switch1 = (bo.GetObjectByName(VAR.VarSwitch1.ToString()).Int != 0);
			sample.Switch2 = (bo.GetObjectByName(VAR.VarSwitch2.ToString()).Int != 0);
			sample.AnalogOut = bo.GetObjectByName(VAR.VarAnalogOut.ToString()).Float;
			m_Samples.Add(sample);
			// In follow mode this moves the view to the newest minute; otherwise it only widens
			// the scroll range and updates the count.
			UpdateView();
		}
		#endregion

		#region Save and load
		/// <summary>
		/// Writes the samples as CSV: a header line, then one line per sample with the time
		/// (round-trip format) and the values (invariant culture, switch states as 0/1).
		/// </summary>
		private void btTrendSave_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = "CSV (*.csv)|*.csv|*.*|*.*";
				dlg.DefaultExt = "csv";
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				try
				{
					using (StreamWriter writer = new StreamWriter(dlg.FileName, false))
					{
						writer.WriteLine(CCSVHEADER);
						foreach (TrendSample sample in m_Samples)
						{
							// "o" keeps the DateTime kind and fractions of a second. "R" writes a
							// float that float.Parse restores exactly. The invariant culture keeps
							// a decimal comma from being mistaken for the field separator.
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
				catch (Exception ex)
				{
					// Any exception from opening or writing the file is reported here instead of
					// propagating.
					ReportError(VAR.ButtonTrendSave, ex);
				}
			}
		}

		/// <summary>
		/// Replaces the samples by those of a saved file and shows its beginning (follow mode
		/// ends). A malformed file is reported and leaves the samples unchanged.
		/// </summary>
		private void btTrendLoad_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "CSV (*.csv)|*.csv|*.*|*.*";
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				try
				{
					// Parsing into a separate list, assigned only after the loop finishes, is what
					// keeps the current recording when any line fails.
					List<TrendSample> samples = new List<TrendSample>();
					string[] lines = File.ReadAllLines(dlg.FileName);
					// The first line is the header.
					for (int i = 1; i < lines.Length; i++)
					{
						// A line with fewer than six fields, or with a field that does not parse,
						// throws and aborts the whole load.
						string[] fields = lines[i].Split(',');
						TrendSample sample = new TrendSample();
						// RoundtripKind restores the kind that "o" wrote, so local times come back
						// as local times.
						sample.Time = DateTime.Parse(fields[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
						sample.Distance = float.Parse(fields[1], CultureInfo.InvariantCulture);
						sample.Temperature = float.Parse(fields[2], CultureInfo.InvariantCulture);
						// Any text other than "1" reads as off.
						sample.Switch1 = (fields[3] == "1");
						sample.Switch2 = (fields[4] == "1");
						sample.AnalogOut = float.Parse(fields[5], CultureInfo.InvariantCulture);
						samples.Add(sample);
					}
					// While connected, ticks keep appending to the loaded list.
					m_Samples = samples;
					m_ViewStart = 0;
					SetFollowMode(false);
				}
				catch (Exception ex)
				{
					ReportError(VAR.ButtonTrendLoad, ex);
				}
			}
		}

		/// <summary>
		/// Reports a failed save or load through the DTM (the frame shows it): the button's label
		/// and the reason.
		/// </summary>
		private void ReportError(VAR action, Exception ex)
		{
			// The message is the label the business object returns for the button's variable name,
			// followed by ": " and the exception text.
			m_Dtm.Events.OnErrorMessage(m_Dtm.BOModule.GetLabel(action.ToString()) + ": " + ex.Message);
		}
		#endregion

		#region View
		private void SetFollowMode(bool followMode)
		{
			m_FollowMode = followMode;
			// The pressed look of the follow button is just its background colour: ControlDark
			// while following, Control otherwise.
			btTrendFollowMode.BackColor = (m_FollowMode ? SystemColors.ControlDark : SystemColors.Control);
			UpdateView();
		}

		private void btTrendFollowMode_Click(object sender, EventArgs e)
		{
			SetFollowMode(!m_FollowMode);
		}

		/// <summary>
		/// Moving through the recording ends follow mode.
		/// </summary>
		private void hsbTime_Scroll(object sender, ScrollEventArgs e)
		{
			// The bar value is used directly as seconds from the first sample. Since UpdateView
			// sets Maximum to maxStart + 59 with a LargeChange of 60, the furthest reachable value
			// is maxStart, so the view cannot pass the last sample.
			m_ViewStart = e.NewValue;
			SetFollowMode(false);
		}

		private void picChart_Resize(object sender, EventArgs e)
		{
			// Paint derives the plot rectangle from the current size, so a resize only needs a
			// redraw.
			picChart.Invalidate();
		}

		/// <summary>
		/// Seconds recorded from the first to the last sample.
		/// </summary>
		private int RecordedSeconds
		{
			get
			{
				// Rounded up to whole seconds, e.g. 130.2 s between the first and last sample
				// gives 131. Only those two samples count, so the list is expected in time order.
				return (m_Samples.Count > 0 ? (int)Math.Ceiling((m_Samples[m_Samples.Count - 1].Time - m_Samples[0].Time).TotalSeconds) : 0);
			}
		}

		/// <summary>
		/// Moves the view to the newest samples in follow mode, sets the scroll bar to the view and
		/// redraws.
		/// </summary>
		private void UpdateView()
		{
			// Latest possible view start: 131 recorded seconds give 131 - 60 = 71, and under a
			// minute gives 0.
			int maxStart = Math.Max(0, RecordedSeconds - CVIEWSPAN);
			if (m_FollowMode)
			{
				m_ViewStart = maxStart;
			}
			// With a LargeChange of 60, the thumb covers one view, e.g. 71 + 60 - 1 = 130 as the
			// Maximum.
			hsbTime.Maximum = maxStart + CVIEWSPAN - 1;
			// Keeps Value within range, since setting it above Maximum throws; m_ViewStart itself
			// is left as it is.
			hsbTime.Value = Math.Min(m_ViewStart, maxStart);
			lblTrendData.Text = m_Samples.Count.ToString();
			picChart.Invalidate();
		}

		/// <summary>
		/// Draws the samples of the view: distance (left scale, mm, up to the measurement range),
		/// temperature (right scale, °C), analog output (0 to 20 mA or 0 to 10 V over the full
		/// height) and the two switch states as steps in the lower part.
		/// </summary>
		private void picChart_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// Leaves 48 px on each side for the scale labels, 8 px at the top and 20 px at the
			// bottom for the times. With the designer size of 520×160, the plot runs from (48, 8)
			// to (472, 140), which is 424×132.
			Rectangle plot = new Rectangle(48, 8, picChart.Width - 96, picChart.Height - 28);

			for (int i = 0; i <= 4; i++)
			{
				float y = plot.Bottom - i * plot.Height / 4f;
				g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
				// The left labels are quarters of the range, e.g. 0, 250, 500, 750 and 1000 for a
				// range of 1000.
				g.DrawString((m_DistanceRange * i / 4).ToString("0"), Font, Brushes.Black, 0, y - 6);
				g.DrawString((CTEMPERATUREMIN + (CTEMPERATUREMAX - CTEMPERATUREMIN) * i / 4).ToString("0") + " °C", Font, Brushes.Black, plot.Right + 4, y - 6);
			}
			g.DrawRectangle(Pens.Gray, plot);
			// Without samples, only the grid and the scales are drawn.
			if (m_Samples.Count == 0)
				return;

			// Example: m_ViewStart = 71 shows the span from 71 to 131 s after the first sample.
			DateTime viewStart = m_Samples[0].Time.AddSeconds(m_ViewStart);
			g.DrawString(viewStart.ToString("HH:mm:ss"), Font, Brushes.Black, plot.Left, plot.Bottom + 2);
			string end = viewStart.AddSeconds(CVIEWSPAN).ToString("HH:mm:ss");
			// The end time is right-aligned by subtracting its measured width from the plot's
			// right edge.
			g.DrawString(end, Font, Brushes.Black, plot.Right - g.MeasureString(end, Font).Width, plot.Bottom + 2);

			// Example: 12 mA is drawn at 12/20 = 0.6 of the height.
			float analogMax = (m_AnalogOutputType == "U" ? 10 : 20);
			// One point list per trace, in the order of the legend array below.
			List<PointF>[] lines = new List<PointF>[5];
			for (int i = 0; i < lines.Length; i++)
			{
				lines[i] = new List<PointF>();
			}
			foreach (TrendSample sample in m_Samples)
			{
				double seconds = (sample.Time - viewStart).TotalSeconds;
				// Samples outside the window are skipped, but every sample is still visited on
				// each paint.
				if (seconds < 0 || seconds > CVIEWSPAN)
					continue;
				// Example: 30 s into the view on a 424 px plot gives x = 48 + 212 = 260.
				float x = plot.Left + (float)(seconds / CVIEWSPAN * plot.Width);
				AddPoint(lines[0], plot, x, sample.Distance / m_DistanceRange, false);
				// Example: 25 °C maps to (25 + 25) / 100 = 0.5, the middle height.
				AddPoint(lines[1], plot, x, (sample.Temperature - CTEMPERATUREMIN) / (CTEMPERATUREMAX - CTEMPERATUREMIN), false);
				// The two switch traces keep apart in the lower quarter: switch 1 moves between 0
				// and 0.1, switch 2 between 0.15 and 0.25.
				AddPoint(lines[2], plot, x, (sample.Switch1 ? 0.1f : 0f), true);
				AddPoint(lines[3], plot, x, (sample.Switch2 ? 0.25f : 0.15f), true);
				AddPoint(lines[4], plot, x, sample.AnalogOut / analogMax, false);
			}
			// Pen colours come from these labels, so the analog trace always takes lblTrendIOUT's
			// colour, which matches lblTrendUOUT's in the designer.
			BaseLabel[] legend = new BaseLabel[] { lblTrendAD, lblTrendTEM, lblTrendSS1, lblTrendSS2, lblTrendIOUT };
			// Only the outputs that the device has are drawn.
			bool[] drawn = new bool[] { true, true, m_NumDigitalOutput > 0, m_NumDigitalOutput > 1, m_AnalogOutputType != "" };
			for (int i = 0; i < lines.Length; i++)
			{
				// DrawLines needs at least two points, so a trace with a single visible sample is
				// not drawn.
				if (drawn[i] && lines[i].Count > 1)
				{
					using (Pen pen = new Pen(legend[i].ForeColor, 1.5f))
					{
						g.DrawLines(pen, lines[i].ToArray());
					}
				}
			}
		}

		/// <summary>
		/// Adds a point at the height part (0 bottom, 1 top, clipped to the plot). A step (switch
		/// state) holds the previous value until this sample.
		/// </summary>
		private static void AddPoint(List<PointF> line, Rectangle plot, float x, float part, bool step)
		{
			// part is clamped first, e.g. 1.2 is drawn at the top and -0.3 at the bottom.
			float y = plot.Bottom - Math.Max(0f, Math.Min(1f, part)) * plot.Height;
			if (step && line.Count > 0)
			{
				// The previous height is repeated at the new x first, so a switch change draws as
				// a vertical edge instead of a slope.
				line.Add(new PointF(x, line[line.Count - 1].Y));
			}
			line.Add(new PointF(x, y));
		}
		#endregion
	}
}
