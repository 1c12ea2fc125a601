/*
 * Binds the synchronisation page to named variables: a drop-down list for the mode and a text box
 * for the device count, each with a caption label. Both editors forward their changes to
 * OnVarChanged of the base page. The text box restricts typing through ValidCharacters and a
 * designer MaxLength of 2, and it points at the shared VarValidateVariable as its validation
 * variable.
 */
using CWGuiControls;
using SELBERO.DTM.VARIKONTL;

namespace SELBERO.DTM.UI.Display
{
	/// <summary>
	/// Synchronisation page: the synchronisation mode and the number of synchronised devices.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplaySynchronisation : ctrlBaseDisplayControl
	{
		private System.ComponentModel.Container components = null;
		private CWGuiControls.GenericControl.BaseLabel lblHeadlineSynchronisation;
		private CWGuiControls.GenericControl.BaseLabel lblCSynchronisation;
		private CWGuiControls.GenericControl.BaseComboBox cmbSynchronisation;
		private CWGuiControls.GenericControl.BaseLabel lblCSynchronisationAmountOfDevices;
		private CWGuiControls.GenericControl.BaseTextBox txtSynchronisationAmountOfDevices;

		public ctrlDisplaySynchronisation() : base(VAR.MenuSynchronisation.ToString(), false)
		{
			// This must run before the bindings: it creates the fields the bindings use, and it
			// resets every VariableName to an empty string.
			InitializeComponent();

			// The designer leaves every VariableName empty, so the bindings follow here.
			lblHeadlineSynchronisation.VariableName = VAR.MenuSynchronisation.ToString();
			lblCSynchronisation.VariableName = VAR.VarSynchronisation.ToString();
			cmbSynchronisation.VariableName = VAR.VarSynchronisation.ToString();
			// Without this subscription, a change of the selection would not reach the base page's
			// OnVarChanged.
			cmbSynchronisation.OnChanged += new DelegateOnChanged(this.OnVarChanged);
			lblCSynchronisationAmountOfDevices.VariableName = VAR.VarSynchronisationAmountOfDevices.ToString();
			txtSynchronisationAmountOfDevices.VariableName = VAR.VarSynchronisationAmountOfDevices.ToString();
			// Typing is limited to the characters of CVALIDINTCHARS, and the length to two
			// characters by the designer's MaxLength.
			txtSynchronisationAmountOfDevices.ValidCharacters = General.GeneralConsts.CVALIDINTCHARS;
			// The temperature page's working temperature box uses the same validation variable.
			txtSynchronisationAmountOfDevices.ValidationVariableName = VAR.VarValidateVariable.ToString();
			txtSynchronisationAmountOfDevices.OnChanged += new DelegateOnChanged(this.OnVarChanged);
		}

		/// <summary>
		/// The designer never creates components here, so only the base disposal has any effect.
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
		private void InitializeComponent()
		{
			this.lblHeadlineSynchronisation = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCSynchronisation = new CWGuiControls.GenericControl.BaseLabel();
			this.cmbSynchronisation = new CWGuiControls.GenericControl.BaseComboBox();
			this.lblCSynchronisationAmountOfDevices = new CWGuiControls.GenericControl.BaseLabel();
			this.txtSynchronisationAmountOfDevices = new CWGuiControls.GenericControl.BaseTextBox();
			this.SuspendLayout();
			// 
			// lblHeadlineSynchronisation
			// 
			this.lblHeadlineSynchronisation.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeadlineSynchronisation.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblHeadlineSynchronisation.Location = new System.Drawing.Point(12, 12);
			this.lblHeadlineSynchronisation.Name = "lblHeadlineSynchronisation";
			this.lblHeadlineSynchronisation.Size = new System.Drawing.Size(424, 24);
			this.lblHeadlineSynchronisation.TabIndex = 100;
			this.lblHeadlineSynchronisation.Text = "#Synchronisation#";
			this.lblHeadlineSynchronisation.VariableName = "";
			// 
			// lblCSynchronisation
			// 
			this.lblCSynchronisation.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCSynchronisation.Location = new System.Drawing.Point(12, 44);
			this.lblCSynchronisation.Name = "lblCSynchronisation";
			this.lblCSynchronisation.Size = new System.Drawing.Size(152, 20);
			this.lblCSynchronisation.TabIndex = 101;
			this.lblCSynchronisation.Text = "#Synchronisation#";
			this.lblCSynchronisation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCSynchronisation.VariableName = "";
			// 
			// cmbSynchronisation
			// 
			this.cmbSynchronisation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSynchronisation.Location = new System.Drawing.Point(168, 44);
			this.cmbSynchronisation.Name = "cmbSynchronisation";
			this.cmbSynchronisation.Size = new System.Drawing.Size(132, 21);
			this.cmbSynchronisation.TabIndex = 0;
			this.cmbSynchronisation.VariableName = "";
			// 
			// lblCSynchronisationAmountOfDevices
			// 
			this.lblCSynchronisationAmountOfDevices.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCSynchronisationAmountOfDevices.Location = new System.Drawing.Point(12, 68);
			this.lblCSynchronisationAmountOfDevices.Name = "lblCSynchronisationAmountOfDevices";
			this.lblCSynchronisationAmountOfDevices.Size = new System.Drawing.Size(152, 20);
			this.lblCSynchronisationAmountOfDevices.TabIndex = 102;
			this.lblCSynchronisationAmountOfDevices.Text = "#SynchronisationAmountOfDevices#";
			this.lblCSynchronisationAmountOfDevices.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCSynchronisationAmountOfDevices.VariableName = "";
			// 
			// txtSynchronisationAmountOfDevices
			// 
			this.txtSynchronisationAmountOfDevices.Location = new System.Drawing.Point(168, 68);
			this.txtSynchronisationAmountOfDevices.MaxLength = 2;
			this.txtSynchronisationAmountOfDevices.Name = "txtSynchronisationAmountOfDevices";
			this.txtSynchronisationAmountOfDevices.Size = new System.Drawing.Size(72, 20);
			this.txtSynchronisationAmountOfDevices.TabIndex = 1;
			this.txtSynchronisationAmountOfDevices.Text = "";
			this.txtSynchronisationAmountOfDevices.VariableName = "";
			// 
			// ctrlDisplaySynchronisation
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.txtSynchronisationAmountOfDevices);
			this.Controls.Add(this.lblCSynchronisationAmountOfDevices);
			this.Controls.Add(this.cmbSynchronisation);
			this.Controls.Add(this.lblCSynchronisation);
			this.Controls.Add(this.lblHeadlineSynchronisation);
			this.Name = "ctrlDisplaySynchronisation";
			this.Size = new System.Drawing.Size(448, 100);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
