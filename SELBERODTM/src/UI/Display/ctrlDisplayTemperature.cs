/*
 * Binds the temperature page to named variables. It has three rows, each with a caption, a value
 * control and a unit label sharing one variable: the measured temperature, the compensation mode
 * and the working temperature. Below them sit a description label and the ambient temperature
 * button. Only the compensation drop-down and the working temperature box forward edits to
 * OnVarChanged of the base page. The measured temperature box gets no handler, because the
 * designer makes it read-only and removes it from the tab order.
 */
using CWGuiControls;
using SELBERO.DTM.VARIKONTL;

namespace SELBERO.DTM.UI.Display
{
	/// <summary>
	/// Temperature page: the measured temperature, the temperature compensation with its working
	/// temperature, and the button that sets the ambient temperature of the device.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayTemperature : ctrlBaseDisplayControl
	{
		private System.ComponentModel.Container components = null;
		private CWGuiControls.GenericControl.BaseLabel lblHeadlineTemperature;
		private CWGuiControls.GenericControl.BaseLabel lblCDisplayTemperature;
		private CWGuiControls.GenericControl.BaseTextBox txtDisplayTemperature;
		private CWGuiControls.GenericControl.BaseLabel lblDisplayTemperatureUnit;
		private CWGuiControls.GenericControl.BaseLabel lblCTemperatureCompensation;
		private CWGuiControls.GenericControl.BaseComboBox cmbTemperatureCompensation;
		private CWGuiControls.GenericControl.BaseLabel lblCWorkingTemperature;
		private CWGuiControls.GenericControl.BaseTextBox txtWorkingTemperature;
		private CWGuiControls.GenericControl.BaseLabel lblWorkingTemperatureUnit;
		private CWGuiControls.GenericControl.BaseLabel lblWorkingTemperatureDescription;
		private CWGuiControls.GenericControl.BaseButton btSetAmbientTemperature;

		public ctrlDisplayTemperature() : base(VAR.MenuTemperature.ToString(), false)
		{
			InitializeComponent();

			// The designer leaves every VariableName empty, so the bindings follow here.
			lblHeadlineTemperature.VariableName = VAR.MenuTemperature.ToString();
			// The temperature measured by the device (VarTemperature, shown as the text the business
			// object keeps in VarDisplayTemperature; "-/-" before a read) is only shown.
			lblCDisplayTemperature.VariableName = VAR.VarDisplayTemperature.ToString();
			// The value box and the unit label below share VarDisplayTemperature with the caption.
			// All three controls of this row are therefore bound to a single variable.
			txtDisplayTemperature.VariableName = VAR.VarDisplayTemperature.ToString();
			lblDisplayTemperatureUnit.VariableName = VAR.VarDisplayTemperature.ToString();
			lblCTemperatureCompensation.VariableName = VAR.VarTemperatureCompensation.ToString();
			cmbTemperatureCompensation.VariableName = VAR.VarTemperatureCompensation.ToString();
			// Without this subscription, a new compensation selection would not reach the base
			// page's OnVarChanged.
			cmbTemperatureCompensation.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			lblCWorkingTemperature.VariableName = VAR.VarWorkingTemperature.ToString();
			txtWorkingTemperature.VariableName = VAR.VarWorkingTemperature.ToString();
			// CVALIDDECCHARSMINUS limits which characters can be typed, and the designer's
			// MaxLength of 6 limits how many.
			txtWorkingTemperature.ValidCharacters = General.GeneralConsts.CVALIDDECCHARSMINUS;
			txtWorkingTemperature.ValidationVariableName = VAR.VarValidateVariable.ToString();
			// Like the drop-down, the working temperature box reports its edits to OnVarChanged,
			// using the shared validation variable set just above.
			txtWorkingTemperature.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			lblWorkingTemperatureUnit.VariableName = VAR.VarWorkingTemperature.ToString();
			lblWorkingTemperatureDescription.VariableName = VAR.LabelWorkingTemperatureDescription.ToString();
			// The button writes its variable; the business object then opens the ambient temperature
			// dialog and sends the confirmed temperature to the device.
			btSetAmbientTemperature.VariableName = VAR.ButtonSetAmbientTemperature.ToString();
		}

		/// <summary>
		/// components stays null on this page, so only the base disposal runs.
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
		/// The rows are laid out 24 px apart from y = 44 (44, 68, 92), with the description at 116
		/// and the button at 172. Every VariableName is left empty here and set in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblHeadlineTemperature = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCDisplayTemperature = new CWGuiControls.GenericControl.BaseLabel();
			this.txtDisplayTemperature = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblDisplayTemperatureUnit = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCTemperatureCompensation = new CWGuiControls.GenericControl.BaseLabel();
			this.cmbTemperatureCompensation = new CWGuiControls.GenericControl.BaseComboBox();
			this.lblCWorkingTemperature = new CWGuiControls.GenericControl.BaseLabel();
			this.txtWorkingTemperature = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblWorkingTemperatureUnit = new CWGuiControls.GenericControl.BaseLabel();
			this.lblWorkingTemperatureDescription = new CWGuiControls.GenericControl.BaseLabel();
			this.btSetAmbientTemperature = new CWGuiControls.GenericControl.BaseButton();
			this.SuspendLayout();
			// 
			// lblHeadlineTemperature
			// 
			this.lblHeadlineTemperature.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeadlineTemperature.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblHeadlineTemperature.Location = new System.Drawing.Point(12, 12);
			this.lblHeadlineTemperature.Name = "lblHeadlineTemperature";
			this.lblHeadlineTemperature.Size = new System.Drawing.Size(424, 24);
			this.lblHeadlineTemperature.TabIndex = 100;
			this.lblHeadlineTemperature.Text = "#Temperature#";
			this.lblHeadlineTemperature.VariableName = "";
			// 
			// lblCDisplayTemperature
			// 
			this.lblCDisplayTemperature.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCDisplayTemperature.Location = new System.Drawing.Point(12, 44);
			this.lblCDisplayTemperature.Name = "lblCDisplayTemperature";
			this.lblCDisplayTemperature.Size = new System.Drawing.Size(152, 20);
			this.lblCDisplayTemperature.TabIndex = 101;
			this.lblCDisplayTemperature.Text = "#DisplayTemperature#";
			this.lblCDisplayTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCDisplayTemperature.VariableName = "";
			// 
			// txtDisplayTemperature
			// 
			this.txtDisplayTemperature.Location = new System.Drawing.Point(168, 44);
			this.txtDisplayTemperature.Name = "txtDisplayTemperature";
			this.txtDisplayTemperature.ReadOnly = true;
			this.txtDisplayTemperature.Size = new System.Drawing.Size(72, 20);
			this.txtDisplayTemperature.TabIndex = 102;
			this.txtDisplayTemperature.TabStop = false;
			this.txtDisplayTemperature.Text = "";
			this.txtDisplayTemperature.VariableName = "";
			// 
			// lblDisplayTemperatureUnit
			// 
			this.lblDisplayTemperatureUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
			this.lblDisplayTemperatureUnit.Location = new System.Drawing.Point(244, 44);
			this.lblDisplayTemperatureUnit.Name = "lblDisplayTemperatureUnit";
			this.lblDisplayTemperatureUnit.Size = new System.Drawing.Size(44, 20);
			this.lblDisplayTemperatureUnit.TabIndex = 103;
			this.lblDisplayTemperatureUnit.Text = "";
			this.lblDisplayTemperatureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDisplayTemperatureUnit.VariableName = "";
			// 
			// lblCTemperatureCompensation
			// 
			this.lblCTemperatureCompensation.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCTemperatureCompensation.Location = new System.Drawing.Point(12, 68);
			this.lblCTemperatureCompensation.Name = "lblCTemperatureCompensation";
			this.lblCTemperatureCompensation.Size = new System.Drawing.Size(152, 20);
			this.lblCTemperatureCompensation.TabIndex = 104;
			this.lblCTemperatureCompensation.Text = "#TemperatureCompensation#";
			this.lblCTemperatureCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCTemperatureCompensation.VariableName = "";
			// 
			// cmbTemperatureCompensation
			// 
			this.cmbTemperatureCompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTemperatureCompensation.Location = new System.Drawing.Point(168, 68);
			this.cmbTemperatureCompensation.Name = "cmbTemperatureCompensation";
			this.cmbTemperatureCompensation.Size = new System.Drawing.Size(132, 21);
			this.cmbTemperatureCompensation.TabIndex = 0;
			this.cmbTemperatureCompensation.VariableName = "";
			// 
			// lblCWorkingTemperature
			// 
			this.lblCWorkingTemperature.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCWorkingTemperature.Location = new System.Drawing.Point(12, 92);
			this.lblCWorkingTemperature.Name = "lblCWorkingTemperature";
			this.lblCWorkingTemperature.Size = new System.Drawing.Size(152, 20);
			this.lblCWorkingTemperature.TabIndex = 105;
			this.lblCWorkingTemperature.Text = "#WorkingTemperature#";
			this.lblCWorkingTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCWorkingTemperature.VariableName = "";
			// 
			// txtWorkingTemperature
			// 
			this.txtWorkingTemperature.Location = new System.Drawing.Point(168, 92);
			this.txtWorkingTemperature.MaxLength = 6;
			this.txtWorkingTemperature.Name = "txtWorkingTemperature";
			this.txtWorkingTemperature.Size = new System.Drawing.Size(72, 20);
			this.txtWorkingTemperature.TabIndex = 1;
			this.txtWorkingTemperature.Text = "";
			this.txtWorkingTemperature.VariableName = "";
			// 
			// lblWorkingTemperatureUnit
			// 
			this.lblWorkingTemperatureUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeUnit;
			this.lblWorkingTemperatureUnit.Location = new System.Drawing.Point(244, 92);
			this.lblWorkingTemperatureUnit.Name = "lblWorkingTemperatureUnit";
			this.lblWorkingTemperatureUnit.Size = new System.Drawing.Size(44, 20);
			this.lblWorkingTemperatureUnit.TabIndex = 106;
			this.lblWorkingTemperatureUnit.Text = "";
			this.lblWorkingTemperatureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblWorkingTemperatureUnit.VariableName = "";
			// 
			// lblWorkingTemperatureDescription
			// 
			this.lblWorkingTemperatureDescription.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblWorkingTemperatureDescription.Location = new System.Drawing.Point(168, 116);
			this.lblWorkingTemperatureDescription.Name = "lblWorkingTemperatureDescription";
			this.lblWorkingTemperatureDescription.Size = new System.Drawing.Size(268, 52);
			this.lblWorkingTemperatureDescription.TabIndex = 107;
			this.lblWorkingTemperatureDescription.Text = "#WorkingTemperatureDescription#";
			this.lblWorkingTemperatureDescription.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblWorkingTemperatureDescription.VariableName = "";
			// 
			// btSetAmbientTemperature
			// 
			this.btSetAmbientTemperature.Location = new System.Drawing.Point(168, 172);
			this.btSetAmbientTemperature.Name = "btSetAmbientTemperature";
			this.btSetAmbientTemperature.Size = new System.Drawing.Size(172, 24);
			this.btSetAmbientTemperature.TabIndex = 2;
			this.btSetAmbientTemperature.Text = "#SetAmbientTemperature#";
			this.btSetAmbientTemperature.VariableName = "";
			// 
			// ctrlDisplayTemperature
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.btSetAmbientTemperature);
			this.Controls.Add(this.lblWorkingTemperatureDescription);
			this.Controls.Add(this.lblWorkingTemperatureUnit);
			this.Controls.Add(this.txtWorkingTemperature);
			this.Controls.Add(this.lblCWorkingTemperature);
			this.Controls.Add(this.cmbTemperatureCompensation);
			this.Controls.Add(this.lblCTemperatureCompensation);
			this.Controls.Add(this.lblDisplayTemperatureUnit);
			this.Controls.Add(this.txtDisplayTemperature);
			this.Controls.Add(this.lblCDisplayTemperature);
			this.Controls.Add(this.lblHeadlineTemperature);
			this.Name = "ctrlDisplayTemperature";
			this.Size = new System.Drawing.Size(448, 208);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
