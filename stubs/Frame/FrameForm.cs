// Stand-in for the FDT frame application: the main window (device types, instance, communication, functions, log).
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CWBaseDefinitions;

namespace Frame
{
	/// <summary>
	/// A window that drives a FrameHost, where every button and double-click goes through Run,
	/// which logs any exception and then refreshes the function list, sensor device ID and title
	/// from the host. On load it subscribes to the host's log and state events, copies the existing
	/// log under its lock and lists the device types; when the device name given to the constructor
	/// matches a type, that type is selected and an instance is created at once. The event handlers
	/// are removed when the form closes.
	/// </summary>
	public class FrameForm : Form
	{
		private readonly FrameHost m_Host;
		private readonly ListBox lstTypes = new ListBox { Dock = DockStyle.Fill };
		private readonly ListBox lstFunctions = new ListBox { Dock = DockStyle.Fill };
		private readonly ListBox lstLog = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };
		private readonly TextBox txtTag = new TextBox { Width = 100 };
		private readonly TextBox txtVersion = new TextBox { Width = 40 };
		private readonly TextBox txtDeviceId = new TextBox { Width = 100 };
		private readonly NumericUpDown numDistance = new NumericUpDown { Width = 70, Maximum = 100000, DecimalPlaces = 1 };
		private readonly FlowLayoutPanel pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
		private List<DeviceTypeInfo> m_Types = new List<DeviceTypeInfo>();
		private List<FunctionInfo> m_Functions = new List<FunctionInfo>();
		private readonly string m_Device;

		public FrameForm(FrameHost host, string device)
		{
			m_Host = host;
			Text = "FDT frame";
			ClientSize = new System.Drawing.Size(900, 600);

			AddButton("New instance", NewInstance);
			AddButton("Load...", LoadInstance);
			AddButton("Save...", SaveInstance);
			AddField("Tag", txtTag);
			AddButton("Set tag", () => m_Host.SetTag(txtTag.Text));
			AddField("UC-PROG1 version", txtVersion);
			AddButton("Set communication", () => { m_Host.Parent.Version = txtVersion.Text; m_Host.SetCommunication(); });
			AddButton("Connect", () => m_Host.Connect());
			AddButton("Disconnect", () => m_Host.Disconnect());
			AddButton("Upload", () => m_Host.Upload());
			AddButton("Download", () => m_Host.Download());
			AddField("Sensor distance", numDistance);
			AddField("Sensor device ID", txtDeviceId);
			AddButton("Set sensor", () => { m_Host.Sensor.Distance = (double)numDistance.Value; m_Host.Sensor.DeviceId = txtDeviceId.Text; });
			AddButton("Documentation", ShowDocumentation);

			Controls.Add(Group("Functions (double-click opens)", lstFunctions, DockStyle.Fill, 0));
			Controls.Add(Group("Log", lstLog, DockStyle.Bottom, 160));
			Controls.Add(Group("Device types", lstTypes, DockStyle.Left, 260));
			Controls.Add(pnlTop);

			lstTypes.DoubleClick += (s, e) => Run(NewInstance);
			lstFunctions.DoubleClick += (s, e) => Run(OpenFunction);
			txtVersion.Text = m_Host.Parent.Version;
			numDistance.Value = (decimal)m_Host.Sensor.Distance;
			m_Device = device;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			m_Host.LogAdded += OnLog;
			m_Host.StateChanged += OnStateChanged;
			lock (m_Host.Log) foreach (string line in m_Host.Log) lstLog.Items.Add(line);
			Run(() => m_Types = m_Host.DeviceTypes);
			foreach (DeviceTypeInfo type in m_Types) lstTypes.Items.Add(type.Name + " (" + type.Vendor + ")");
			int index = m_Types.FindIndex(t => t.Name == m_Device);
			if (index >= 0)
			{
				lstTypes.SelectedIndex = index;
				Run(NewInstance);
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			m_Host.LogAdded -= OnLog;
			m_Host.StateChanged -= OnStateChanged;
			base.OnFormClosed(e);
		}

		private void NewInstance()
		{
			if (lstTypes.SelectedIndex < 0) return;
			m_Host.NewInstance(m_Types[lstTypes.SelectedIndex].Name);
		}

		private void LoadInstance()
		{
			using (OpenFileDialog dlg = new OpenFileDialog { Filter = "DTM instance (*.xml)|*.xml|All files|*.*" })
			{
				if (dlg.ShowDialog(this) == DialogResult.OK) m_Host.Load(File.ReadAllText(dlg.FileName));
			}
		}

		private void SaveInstance()
		{
			using (SaveFileDialog dlg = new SaveFileDialog { Filter = "DTM instance (*.xml)|*.xml|All files|*.*" })
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					File.WriteAllText(dlg.FileName, m_Host.Save());
					m_Host.AddLog("Saved to " + dlg.FileName);
				}
			}
		}

		private void OpenFunction()
		{
			if (lstFunctions.SelectedIndex >= 0) m_Host.OpenFunction((int)m_Functions[lstFunctions.SelectedIndex].Id);
		}

		private void ShowDocumentation()
		{
			Form form = new Form { Text = "Documentation (function 100)", ClientSize = new System.Drawing.Size(700, 500) };
			form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = m_Host.GetDocumentation() ?? "" });
			form.FormClosed += (s, e) => form.Dispose();
			form.Show(this);
		}

		/// <summary>Runs a command, logs what it throws, then shows the functions, sensor ID and state anew.</summary>
		private void Run(Action action)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				m_Host.AddLog("Exception: " + ex.Message);
			}
			UpdateView();
		}

		private void UpdateView()
		{
			try
			{
				m_Functions = m_Host.GetFunctions();
			}
			catch (Exception)
			{
				m_Functions = new List<FunctionInfo>();
			}
			lstFunctions.Items.Clear();
			foreach (FunctionInfo f in m_Functions) lstFunctions.Items.Add(f.Id + "  " + f.Name + (f.ProgId != "" ? "  [" + f.ProgId + "]" : ""));
			txtDeviceId.Text = m_Host.Sensor.DeviceId;
			Text = "FDT frame - " + m_Host.Dtm.DtmDeviceName + " - " + m_Host.Dtm.State;
		}

		/// <summary>Log lines and state changes may come from the communication worker.</summary>
		private void OnLog(string line)
		{
			if (IsDisposed || !IsHandleCreated) return;
			BeginInvoke((Action)(() =>
			{
				if (line != null)
				{
					lstLog.Items.Add(line);
					lstLog.TopIndex = lstLog.Items.Count - 1;
				}
				Text = "FDT frame - " + m_Host.Dtm.DtmDeviceName + " - " + m_Host.Dtm.State;
			}));
		}

		private void OnStateChanged(FDT_STATE oldState, FDT_STATE newState)
		{
			OnLog(null);
		}

		private void AddButton(string text, Action action)
		{
			Button button = new Button { Text = text, AutoSize = true };
			button.Click += (s, e) => Run(action);
			pnlTop.Controls.Add(button);
		}

		private void AddField(string text, Control field)
		{
			pnlTop.Controls.Add(new Label { Text = text, AutoSize = true, Margin = new Padding(3, 8, 0, 0) });
			pnlTop.Controls.Add(field);
		}

		private static Panel Group(string text, Control inner, DockStyle dock, int size)
		{
			Panel box = new Panel { Dock = dock, Padding = new Padding(3) };
			if (dock == DockStyle.Left) box.Width = size;
			if (dock == DockStyle.Bottom) box.Height = size;
			box.Controls.Add(inner);
			box.Controls.Add(new Label { Text = text, Dock = DockStyle.Top, Height = 18 });
			return box;
		}
	}
}
