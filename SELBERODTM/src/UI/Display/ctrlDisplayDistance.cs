/*
 * Shows the distance, two switch states, the analog output with its range and the temperature,
 * with no editable field and no OnChanged handler. InitializeComponent builds and places the
 * controls with empty VariableName values, and the constructor then binds each one to a VAR name.
 * The caption, value and unit label of a row share one name and differ only in LabelType. The only
 * logic of its own is the TextChanged handler that shows the no-echo note exactly while the
 * distance text is empty.
 */
using SELBERO.DTM.UI.Controls;
using SELBERO.DTM.VARIKONTL;

namespace SELBERO.DTM.UI.Display
{
	/// <summary>
	/// Distance page: the measured distance (or the no-echo note), the switch states as LEDs, the
	/// analog output and the temperature from the cyclic read, and the analog output's range read
	/// at connect.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayDistance : ctrlBaseDisplayControl
	{
		private System.ComponentModel.Container components = null;
		private CWGuiControls.GenericControl.BaseLabel lblHeadlineDistance;
		private CWGuiControls.GenericControl.BaseLabel lblCDistance;
		private CWGuiControls.GenericControl.BaseLabel lblDistance;
		private CWGuiControls.GenericControl.BaseLabel lblDistanceUnit;
		private CWGuiControls.GenericControl.BaseLabel lblNoEcho;
		private System.Windows.Forms.GroupBox groupBox1;
		private CWGuiControls.GenericControl.BaseLabel lblCSwitch1;
		private SELBERO.DTM.UI.Controls.ctrlLED ctrlLEDSwitch1;
		private CWGuiControls.GenericControl.BaseLabel lblCSwitch2;
		private SELBERO.DTM.UI.Controls.ctrlLED ctrlLEDSwitch2;
		private CWGuiControls.GenericControl.BaseLabel lblCAnalogOut;
		private CWGuiControls.GenericControl.BaseLabel lblAnalogOut;
		private CWGuiControls.GenericControl.BaseLabel lblCAnalogLow;
		private CWGuiControls.GenericControl.BaseTextBox txtAnalogLow;
		private CWGuiControls.GenericControl.BaseLabel lblAnalogLowUnit;
		private CWGuiControls.GenericControl.BaseLabel lblCAnalogHigh;
		private CWGuiControls.GenericControl.BaseTextBox txtAnalogHigh;
		private CWGuiControls.GenericControl.BaseLabel lblAnalogHighUnit;
		private CWGuiControls.GenericControl.BaseLabel lblCTemperature;
		private CWGuiControls.GenericControl.BaseLabel lblTemperature;
		private CWGuiControls.GenericControl.BaseLabel lblTemperatureUnit;

		public ctrlDisplayDistance() : base(VAR.MenuDistance.ToString(), false)
		{
			// Must come first: every control field is null until InitializeComponent creates it,
			// so the VariableName assignments below would throw a NullReferenceException if moved
			// above it.
			InitializeComponent();

			// The designer leaves every VariableName empty, so the bindings follow here. The text
			// variables show the float values of the read (VarDistanceFloat, VarAnalogOut,
			// VarTemperature) as the business object formats them.
			lblHeadlineDistance.VariableName = VAR.MenuDistance.ToString();
			lblCDistance.VariableName = VAR.VarDistance.ToString();
			lblDistance.VariableName = VAR.VarDistance.ToString();
			lblDistanceUnit.VariableName = VAR.VarDistance.ToString();
			// The business object empties the distance text when the device reports no distance
			// (0: no echo); the note is shown then.
			lblNoEcho.VariableName = VAR.LabelNoEcho.ToString();
			// Starts hidden although lblDistance.Text is empty at this point;
			// lblDistance_TextChanged decides visibility only once the text changes.
			lblNoEcho.Visible = false;
			lblDistance.TextChanged += new System.EventHandler(this.lblDistance_TextChanged);

			lblCSwitch1.VariableName = VAR.VarSwitch1.ToString();
			ctrlLEDSwitch1.VariableName = VAR.VarSwitch1.ToString();
			ctrlLEDSwitch1.FixColor = enumLEDColor.eLEDColorGreen;
			lblCSwitch2.VariableName = VAR.VarSwitch2.ToString();
			ctrlLEDSwitch2.VariableName = VAR.VarSwitch2.ToString();
			ctrlLEDSwitch2.FixColor = enumLEDColor.eLEDColorGreen;

			// The analog output is shown as the text the business object formats (mA or V).
			lblCAnalogOut.VariableName = VAR.VarAnalogOutText.ToString();
			lblAnalogOut.VariableName = VAR.VarAnalogOutText.ToString();
			lblCAnalogLow.VariableName = VAR.VarAnalogLow.ToString();
			// The range boxes are ReadOnly with TabStop off in the designer and get no OnChanged
			// handler, so the range is shown here but cannot be changed.
			txtAnalogLow.VariableName = VAR.VarAnalogLow.ToString();
			lblAnalogLowUnit.VariableName = VAR.VarAnalogLow.ToString();
			lblCAnalogHigh.VariableName = VAR.VarAnalogHigh.ToString();
			txtAnalogHigh.VariableName = VAR.VarAnalogHigh.ToString();
			lblAnalogHighUnit.VariableName = VAR.VarAnalogHigh.ToString();

			lblCTemperature.VariableName = VAR.VarDisplayTemperature.ToString();
			lblTemperature.VariableName = VAR.VarDisplayTemperature.ToString();
			lblTemperatureUnit.VariableName = VAR.VarDisplayTemperature.ToString();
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
			// Child controls sit in Controls and are disposed by the base Control.Dispose, so only
			// the components container is handled here.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Grid: captions at x=12, 152 wide and right-aligned; values at x=168; units at x=304, or
		/// x=244 beside the range boxes; rows from y=120 on are 24 px apart.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblHeadlineDistance = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCDistance = new CWGuiControls.GenericControl.BaseLabel();
			this.lblDistance = new CWGuiControls.GenericControl.BaseLabel();
			this.lblDistanceUnit = new CWGuiControls.GenericControl.BaseLabel();
			this.lblNoEcho = new CWGuiControls.GenericControl.BaseLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblCSwitch1 = new CWGuiControls.GenericControl.BaseLabel();
			this.ctrlLEDSwitch1 = new SELBERO.DTM.UI.Controls.ctrlLED();
			this.lblCSwitch2 = new CWGuiControls.GenericControl.BaseLabel();
			this.ctrlLEDSwitch2 = new SELBERO.DTM.UI.Controls.ctrlLED();
			this.lblCAnalogOut = new CWGuiControls.GenericControl.BaseLabel();
			this.lblAnalogOut = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCAnalogLow = new CWGuiControls.GenericControl.BaseLabel();
			this.txtAnalogLow = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblAnalogLowUnit = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCAnalogHigh = new CWGuiControls.GenericControl.BaseLabel();
			this.txtAnalogHigh = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblAnalogHighUnit = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCTemperature = new CWGuiControls.GenericControl.BaseLabel();
			this.lblTemperature = new CWGuiControls.GenericControl.BaseLabel();
			this.lblTemperatureUnit = new CWGuiControls.GenericControl.BaseLabel();
			this.SuspendLayout();
			// 
			// lblHeadlineDistance
			// 
			this.lblHeadlineDistance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeadlineDistance.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblHeadlineDistance.Location = new System.Drawing.Point(12, 12);
			this.lblHeadlineDistance.Name = "lblHeadlineDistance";
			this.lblHeadlineDistance.Size = new System.Drawing.Size(424, 24);
			this.lblHeadlineDistance.TabIndex = 100;
			this.lblHeadlineDistance.Text = "#Distance#";
			this.lblHeadlineDistance.VariableName = "";
			// 
			// lblCDistance
			// 
			this.lblCDistance.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCDistance.Location = new System.Drawing.Point(12, 48);
			this.lblCDistance.Name = "lblCDistance";
			this.lblCDistance.Size = new System.Drawing.Size(152, 32);
			this.lblCDistance.TabIndex = 101;
			this.lblCDistance.Text = "#Distance#";
			this.lblCDistance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCDistance.VariableName = "";
			// 
			// lblDistance
			// 
			this.lblDistance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDistance.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeValue;
			this.lblDistance.Location = new System.Drawing.Point(168, 48);
			this.lblDistance.Name = "lblDistance";
			this.lblDistance.Size = new System.Drawing.Size(132, 32);
			this.lblDistance.TabIndex = 102;
			this.lblDistance.Text = "";
			this.lblDistance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblDistance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDistance.VariableName = "";
			// 
			// lblDistanceUnit
			// 
			this.lblDistanceUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
			this.lblDistanceUnit.Location = new System.Drawing.Point(304, 48);
			this.lblDistanceUnit.Name = "lblDistanceUnit";
			this.lblDistanceUnit.Size = new System.Drawing.Size(44, 32);
			this.lblDistanceUnit.TabIndex = 103;
			this.lblDistanceUnit.Text = "";
			this.lblDistanceUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDistanceUnit.VariableName = "";
			// 
			// lblNoEcho
			// 
			this.lblNoEcho.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblNoEcho.Location = new System.Drawing.Point(168, 84);
			this.lblNoEcho.Name = "lblNoEcho";
			this.lblNoEcho.Size = new System.Drawing.Size(268, 20);
			this.lblNoEcho.TabIndex = 104;
			this.lblNoEcho.Text = "#NoEcho#";
			this.lblNoEcho.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblNoEcho.VariableName = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(8, 108);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(428, 4);
			this.groupBox1.TabIndex = 105;
			this.groupBox1.TabStop = false;
			// 
			// lblCSwitch1
			// 
			this.lblCSwitch1.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCSwitch1.Location = new System.Drawing.Point(12, 120);
			this.lblCSwitch1.Name = "lblCSwitch1";
			this.lblCSwitch1.Size = new System.Drawing.Size(152, 20);
			this.lblCSwitch1.TabIndex = 106;
			this.lblCSwitch1.Text = "#SwitchState1#";
			this.lblCSwitch1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCSwitch1.VariableName = "";
			// 
			// ctrlLEDSwitch1
			// 
			this.ctrlLEDSwitch1.BackColor = System.Drawing.Color.Transparent;
			this.ctrlLEDSwitch1.Location = new System.Drawing.Point(168, 124);
			this.ctrlLEDSwitch1.Name = "ctrlLEDSwitch1";
			this.ctrlLEDSwitch1.Size = new System.Drawing.Size(12, 12);
			this.ctrlLEDSwitch1.TabIndex = 107;
			this.ctrlLEDSwitch1.VariableName = "";
			// 
			// lblCSwitch2
			// 
			this.lblCSwitch2.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCSwitch2.Location = new System.Drawing.Point(12, 144);
			this.lblCSwitch2.Name = "lblCSwitch2";
			this.lblCSwitch2.Size = new System.Drawing.Size(152, 20);
			this.lblCSwitch2.TabIndex = 108;
			this.lblCSwitch2.Text = "#SwitchState2#";
			this.lblCSwitch2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCSwitch2.VariableName = "";
			// 
			// ctrlLEDSwitch2
			// 
			this.ctrlLEDSwitch2.BackColor = System.Drawing.Color.Transparent;
			this.ctrlLEDSwitch2.Location = new System.Drawing.Point(168, 148);
			this.ctrlLEDSwitch2.Name = "ctrlLEDSwitch2";
			this.ctrlLEDSwitch2.Size = new System.Drawing.Size(12, 12);
			this.ctrlLEDSwitch2.TabIndex = 109;
			this.ctrlLEDSwitch2.VariableName = "";
			// 
			// lblCAnalogOut
			// 
			this.lblCAnalogOut.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCAnalogOut.Location = new System.Drawing.Point(12, 168);
			this.lblCAnalogOut.Name = "lblCAnalogOut";
			this.lblCAnalogOut.Size = new System.Drawing.Size(152, 20);
			this.lblCAnalogOut.TabIndex = 110;
			this.lblCAnalogOut.Text = "#AnalogOutput#";
			this.lblCAnalogOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCAnalogOut.VariableName = "";
			// 
			// lblAnalogOut
			// 
			this.lblAnalogOut.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeValue;
			this.lblAnalogOut.Location = new System.Drawing.Point(168, 168);
			this.lblAnalogOut.Name = "lblAnalogOut";
			this.lblAnalogOut.Size = new System.Drawing.Size(132, 20);
			this.lblAnalogOut.TabIndex = 111;
			this.lblAnalogOut.Text = "";
			this.lblAnalogOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblAnalogOut.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblAnalogOut.VariableName = "";
			// 
			// lblCAnalogLow
			// 
			this.lblCAnalogLow.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCAnalogLow.Location = new System.Drawing.Point(12, 192);
			this.lblCAnalogLow.Name = "lblCAnalogLow";
			this.lblCAnalogLow.Size = new System.Drawing.Size(152, 20);
			this.lblCAnalogLow.TabIndex = 112;
			this.lblCAnalogLow.Text = "#AnalogLow#";
			this.lblCAnalogLow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCAnalogLow.VariableName = "";
			// 
			// txtAnalogLow
			// 
			this.txtAnalogLow.Location = new System.Drawing.Point(168, 192);
			this.txtAnalogLow.Name = "txtAnalogLow";
			this.txtAnalogLow.ReadOnly = true;
			this.txtAnalogLow.Size = new System.Drawing.Size(72, 20);
			this.txtAnalogLow.TabIndex = 113;
			this.txtAnalogLow.TabStop = false;
			this.txtAnalogLow.Text = "";
			this.txtAnalogLow.VariableName = "";
			// 
			// lblAnalogLowUnit
			// 
			this.lblAnalogLowUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
			this.lblAnalogLowUnit.Location = new System.Drawing.Point(244, 192);
			this.lblAnalogLowUnit.Name = "lblAnalogLowUnit";
			this.lblAnalogLowUnit.Size = new System.Drawing.Size(44, 20);
			this.lblAnalogLowUnit.TabIndex = 114;
			this.lblAnalogLowUnit.Text = "";
			this.lblAnalogLowUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAnalogLowUnit.VariableName = "";
			// 
			// lblCAnalogHigh
			// 
			this.lblCAnalogHigh.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCAnalogHigh.Location = new System.Drawing.Point(12, 216);
			this.lblCAnalogHigh.Name = "lblCAnalogHigh";
			this.lblCAnalogHigh.Size = new System.Drawing.Size(152, 20);
			this.lblCAnalogHigh.TabIndex = 115;
			this.lblCAnalogHigh.Text = "#AnalogHigh#";
			this.lblCAnalogHigh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCAnalogHigh.VariableName = "";
			// 
			// txtAnalogHigh
			// 
			this.txtAnalogHigh.Location = new System.Drawing.Point(168, 216);
			this.txtAnalogHigh.Name = "txtAnalogHigh";
			this.txtAnalogHigh.ReadOnly = true;
			this.txtAnalogHigh.Size = new System.Drawing.Size(72, 20);
			this.txtAnalogHigh.TabIndex = 116;
			this.txtAnalogHigh.TabStop = false;
			this.txtAnalogHigh.Text = "";
			this.txtAnalogHigh.VariableName = "";
			// 
			// lblAnalogHighUnit
			// 
			this.lblAnalogHighUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
			this.lblAnalogHighUnit.Location = new System.Drawing.Point(244, 216);
			this.lblAnalogHighUnit.Name = "lblAnalogHighUnit";
			this.lblAnalogHighUnit.Size = new System.Drawing.Size(44, 20);
			this.lblAnalogHighUnit.TabIndex = 117;
			this.lblAnalogHighUnit.Text = "";
			this.lblAnalogHighUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAnalogHighUnit.VariableName = "";
			// 
			// lblCTemperature
			// 
			this.lblCTemperature.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCTemperature.Location = new System.Drawing.Point(12, 240);
			this.lblCTemperature.Name = "lblCTemperature";
			this.lblCTemperature.Size = new System.Drawing.Size(152, 20);
			this.lblCTemperature.TabIndex = 118;
			this.lblCTemperature.Text = "#Temperature#";
			this.lblCTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCTemperature.VariableName = "";
			// 
			// lblTemperature
			// 
			this.lblTemperature.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeValue;
			this.lblTemperature.Location = new System.Drawing.Point(168, 240);
			this.lblTemperature.Name = "lblTemperature";
			this.lblTemperature.Size = new System.Drawing.Size(132, 20);
			this.lblTemperature.TabIndex = 119;
			this.lblTemperature.Text = "";
			this.lblTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblTemperature.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTemperature.VariableName = "";
			// 
			// lblTemperatureUnit
			// 
			this.lblTemperatureUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
			this.lblTemperatureUnit.Location = new System.Drawing.Point(304, 240);
			this.lblTemperatureUnit.Name = "lblTemperatureUnit";
			this.lblTemperatureUnit.Size = new System.Drawing.Size(44, 20);
			this.lblTemperatureUnit.TabIndex = 120;
			this.lblTemperatureUnit.Text = "";
			this.lblTemperatureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTemperatureUnit.VariableName = "";
			// 
			// ctrlDisplayDistance
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.lblTemperatureUnit);
			this.Controls.Add(this.lblTemperature);
			this.Controls.Add(this.lblCTemperature);
			this.Controls.Add(this.lblAnalogHighUnit);
			this.Controls.Add(this.txtAnalogHigh);
			this.Controls.Add(this.lblCAnalogHigh);
			this.Controls.Add(this.lblAnalogLowUnit);
			this.Controls.Add(this.txtAnalogLow);
			this.Controls.Add(this.lblCAnalogLow);
			this.Controls.Add(this.lblAnalogOut);
			this.Controls.Add(this.lblCAnalogOut);
			this.Controls.Add(this.ctrlLEDSwitch2);
			this.Controls.Add(this.lblCSwitch2);
			this.Controls.Add(this.ctrlLEDSwitch1);
			this.Controls.Add(this.lblCSwitch1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblNoEcho);
			this.Controls.Add(this.lblDistanceUnit);
			this.Controls.Add(this.lblDistance);
			this.Controls.Add(this.lblCDistance);
			this.Controls.Add(this.lblHeadlineDistance);
			this.Name = "ctrlDisplayDistance";
			this.Size = new System.Drawing.Size(448, 272);
			this.ResumeLayout(false);
		}
		#endregion

		private void lblDistance_TextChanged(object sender, System.EventArgs e)
		{
			// Empty text shows the note and any other text hides it: "1.234" gives Visible false,
			// "" gives Visible true.
			lblNoEcho.Visible = (lblDistance.Text == "");
		}
	}
}
