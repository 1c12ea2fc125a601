/*
 * A Windows Forms display page for an analog output: a combo box picks the output function, and
 * two switch-point text boxes with determine buttons are each bound to a variable by name in the
 * constructor. Changing the combo selection passes its index to the embedded ctrlModeAnalog as its
 * mode. InitializeControl registers three value observers with the component manager. Their
 * updates arrive through OnUpdate, are moved onto the UI thread, and DoOnUpdate tells them apart
 * by the ids kept at registration.
 */
namespace SELBERO.DTM.UI.Display
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using CWGuiControls;
	using CWGuiControls.GenericControl;
	using CWGenericSDKModule;
	using SELBERO.DTM.VARIKONTL;

	/// <summary>
	/// Summary description for ctrlDisplayOutputAnalog.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayOutputAnalog : ctrlBaseDisplayControl, IBaseVariableManager, IXPObserverCallback 
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Last seen no-echo state; it starts false while the designer starts both text boxes with
		/// N and E allowed, so a first incoming 0 counts as no change and leaves N and E in place.
		/// </summary>
		bool m_NoEchoSwitchPoint;
		/// <summary>
		/// Observer ids from SDKComponentObserverDesc.GetNextId, set in InitializeControl and
		/// matched against iVariable in DoOnUpdate.
		/// </summary>
		int m_NoEchoSwitchPointId;
		int m_SS1Id;
		int m_SS2Id;
		private SELBERO.DTM.UI.Controls.ctrlModeAnalog ctrlModeAnalog;
		private CWGuiControls.GenericControl.BaseComboBox cmbOutputFunction;
		private CWGuiControls.GenericControl.BaseLabel lblCOutputFunction;
		private CWGuiControls.GenericControl.BaseLabel lblHeadlineOutput;
		private CWGuiControls.GenericControl.BaseButton btSwitchPoint2;
		private CWGuiControls.GenericControl.BaseButton btSwitchPoint1;
		private CWGuiControls.GenericControl.BaseLabel lblCSwitchPoint2;
		private CWGuiControls.GenericControl.BaseLabel lblSwitchPoint2Unit;
		private CWGuiControls.GenericControl.BaseLabel lblCSwitchPoint1;
		private CWGuiControls.GenericControl.BaseLabel lblSwitchPoint1Unit;
		private CWGuiControls.GenericControl.VarikontTextBox txtSwitchPoint1;
		private CWGuiControls.GenericControl.VarikontTextBox txtSwitchPoint2;
		private IXPComponentManager m_ComponentManager = null;
		private IBaseDisplayManager m_DisplayManager = null;
		private IBaseVariableWriter m_VariableWriter = null;

		/// <summary>
		/// Variable names are assigned after InitializeComponent because the designer code sets
		/// every VariableName to "", which would overwrite earlier values.
		/// </summary>
		public ctrlDisplayOutputAnalog() : base(VAR.MenuOutputAnalog.ToString(), false) {
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			this.lblHeadlineOutput.VariableName = VAR.MenuOutputAnalog.ToString();
			this.lblCOutputFunction.VariableName = VAR.VarOutputFunctionAnalog.ToString();
			this.cmbOutputFunction.VariableName = VAR.VarOutputFunctionAnalog.ToString();
			// The combo and both text boxes report their edits through OnVarChanged; the labels
			// and buttons only take a variable name.
			this.cmbOutputFunction.OnChanged += new DelegateOnChanged(OnVarChanged);
			//
			this.lblCSwitchPoint1.VariableName = VAR.VarSwitchDistance1Analog.ToString();
			this.lblSwitchPoint1Unit.VariableName = VAR.VarSwitchDistance1Analog.ToString();
			this.txtSwitchPoint1.VariableName = VAR.VarSwitchDistance1Analog.ToString();
			// Both text boxes share one validation variable name.
			this.txtSwitchPoint1.ValidationVariableName = VAR.VarValidateVariable.ToString();
			this.txtSwitchPoint1.OnChanged += new DelegateOnChanged(OnVarChanged);
			this.btSwitchPoint1.VariableName = VAR.ButtonSwitchDistanceDetermine1Analog.ToString();
			//
			this.lblCSwitchPoint2.VariableName = VAR.VarSwitchDistance2Analog.ToString();
			this.lblSwitchPoint2Unit.VariableName = VAR.VarSwitchDistance2Analog.ToString();
			this.txtSwitchPoint2.VariableName = VAR.VarSwitchDistance2Analog.ToString();
			this.txtSwitchPoint2.ValidationVariableName = VAR.VarValidateVariable.ToString();
			this.txtSwitchPoint2.OnChanged += new DelegateOnChanged(OnVarChanged);
			this.btSwitchPoint2.VariableName = VAR.ButtonSwitchDistanceDetermine2Analog.ToString();
			//
			this.lblSwitchPoint1Unit.LabelType = EnumBaseLabelType.eLabelTypeUnit;
			this.lblSwitchPoint2Unit.LabelType = EnumBaseLabelType.eLabelTypeUnit;
		}

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The designer container is disposed only on an explicit Dispose, not from a
			// finalizer.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.ctrlModeAnalog = new SELBERO.DTM.UI.Controls.ctrlModeAnalog();
			this.btSwitchPoint2 = new CWGuiControls.GenericControl.BaseButton();
			this.btSwitchPoint1 = new CWGuiControls.GenericControl.BaseButton();
			this.lblCSwitchPoint2 = new CWGuiControls.GenericControl.BaseLabel();
			this.lblSwitchPoint2Unit = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCSwitchPoint1 = new CWGuiControls.GenericControl.BaseLabel();
			this.lblSwitchPoint1Unit = new CWGuiControls.GenericControl.BaseLabel();
			this.txtSwitchPoint1 = new CWGuiControls.GenericControl.VarikontTextBox();
			this.txtSwitchPoint2 = new CWGuiControls.GenericControl.VarikontTextBox();
			this.cmbOutputFunction = new CWGuiControls.GenericControl.BaseComboBox();
			this.lblCOutputFunction = new CWGuiControls.GenericControl.BaseLabel();
			this.lblHeadlineOutput = new CWGuiControls.GenericControl.BaseLabel();
			this.SuspendLayout();
			// 
			// ctrlModeAnalog
			// 
			this.ctrlModeAnalog.BackColor = System.Drawing.SystemColors.Control;
			this.ctrlModeAnalog.Location = new System.Drawing.Point(312, 4);
			this.ctrlModeAnalog.Name = "ctrlModeAnalog";
			this.ctrlModeAnalog.Size = new System.Drawing.Size(300, 90);
			this.ctrlModeAnalog.TabIndex = 102;
			// 
			// btSwitchPoint2
			// 
			this.btSwitchPoint2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
			this.btSwitchPoint2.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
			this.btSwitchPoint2.Location = new System.Drawing.Point(288, 136);
			this.btSwitchPoint2.Name = "btSwitchPoint2";
			this.btSwitchPoint2.Size = new System.Drawing.Size(80, 20);
			this.btSwitchPoint2.TabIndex = 107;
			this.btSwitchPoint2.TabStop = false;
			this.btSwitchPoint2.Text = "#Determine#";
			this.btSwitchPoint2.UseValidity = true;
			this.btSwitchPoint2.UseValueColor = false;
			this.btSwitchPoint2.ValueColor = System.Drawing.SystemColors.Control;
			this.btSwitchPoint2.VariableName = "";
			// 
			// btSwitchPoint1
			// 
			this.btSwitchPoint1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
			this.btSwitchPoint1.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
			this.btSwitchPoint1.Location = new System.Drawing.Point(288, 112);
			this.btSwitchPoint1.Name = "btSwitchPoint1";
			this.btSwitchPoint1.Size = new System.Drawing.Size(80, 20);
			this.btSwitchPoint1.TabIndex = 106;
			this.btSwitchPoint1.TabStop = false;
			this.btSwitchPoint1.Text = "#Determine#";
			this.btSwitchPoint1.UseValidity = true;
			this.btSwitchPoint1.UseValueColor = false;
			this.btSwitchPoint1.ValueColor = System.Drawing.SystemColors.Control;
			this.btSwitchPoint1.VariableName = "";
			// 
			// lblCSwitchPoint2
			// 
			this.lblCSwitchPoint2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
			this.lblCSwitchPoint2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCSwitchPoint2.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCSwitchPoint2.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
			this.lblCSwitchPoint2.Location = new System.Drawing.Point(12, 136);
			this.lblCSwitchPoint2.Name = "lblCSwitchPoint2";
			this.lblCSwitchPoint2.Size = new System.Drawing.Size(152, 20);
			this.lblCSwitchPoint2.Supplement = "";
			this.lblCSwitchPoint2.TabIndex = 101;
			this.lblCSwitchPoint2.Text = "#Switch point 2#";
			this.lblCSwitchPoint2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCSwitchPoint2.UseValidity = true;
			this.lblCSwitchPoint2.VariableName = "";
			this.lblCSwitchPoint2.WriteValueMode = CWGuiControls.enumWriteValueMode.enumSDKWriteValueOnTextChange;
			// 
			// lblSwitchPoint2Unit
			// 
			this.lblSwitchPoint2Unit.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
			this.lblSwitchPoint2Unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSwitchPoint2Unit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblSwitchPoint2Unit.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
			this.lblSwitchPoint2Unit.Location = new System.Drawing.Point(244, 136);
			this.lblSwitchPoint2Unit.Name = "lblSwitchPoint2Unit";
			this.lblSwitchPoint2Unit.Size = new System.Drawing.Size(44, 20);
			this.lblSwitchPoint2Unit.Supplement = "";
			this.lblSwitchPoint2Unit.TabIndex = 99;
			this.lblSwitchPoint2Unit.Text = "#mm#";
			this.lblSwitchPoint2Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblSwitchPoint2Unit.UseValidity = true;
			this.lblSwitchPoint2Unit.VariableName = "";
			this.lblSwitchPoint2Unit.WriteValueMode = CWGuiControls.enumWriteValueMode.enumSDKWriteValueOnTextChange;
			// 
			// lblCSwitchPoint1
			// 
			this.lblCSwitchPoint1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
			this.lblCSwitchPoint1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCSwitchPoint1.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCSwitchPoint1.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
			this.lblCSwitchPoint1.Location = new System.Drawing.Point(12, 112);
			this.lblCSwitchPoint1.Name = "lblCSwitchPoint1";
			this.lblCSwitchPoint1.Size = new System.Drawing.Size(152, 20);
			this.lblCSwitchPoint1.Supplement = "";
			this.lblCSwitchPoint1.TabIndex = 98;
			this.lblCSwitchPoint1.Text = "#Switch point 1#";
			this.lblCSwitchPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCSwitchPoint1.UseValidity = true;
			this.lblCSwitchPoint1.VariableName = "";
			this.lblCSwitchPoint1.WriteValueMode = CWGuiControls.enumWriteValueMode.enumSDKWriteValueOnTextChange;
			// 
			// lblSwitchPoint1Unit
			// 
			this.lblSwitchPoint1Unit.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
			this.lblSwitchPoint1Unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSwitchPoint1Unit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblSwitchPoint1Unit.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
			this.lblSwitchPoint1Unit.Location = new System.Drawing.Point(244, 112);
			this.lblSwitchPoint1Unit.Name = "lblSwitchPoint1Unit";
			this.lblSwitchPoint1Unit.Size = new System.Drawing.Size(44, 20);
			this.lblSwitchPoint1Unit.Supplement = "";
			this.lblSwitchPoint1Unit.TabIndex = 96;
			this.lblSwitchPoint1Unit.Text = "#mm#";
			this.lblSwitchPoint1Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblSwitchPoint1Unit.UseValidity = true;
			this.lblSwitchPoint1Unit.VariableName = "";
			this.lblSwitchPoint1Unit.WriteValueMode = CWGuiControls.enumWriteValueMode.enumSDKWriteValueOnTextChange;
			// 
			// txtSwitchPoint1
			// 
			this.txtSwitchPoint1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
			this.txtSwitchPoint1.BackColor = System.Drawing.SystemColors.Window;
			this.txtSwitchPoint1.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
			this.txtSwitchPoint1.Location = new System.Drawing.Point(168, 112);
			this.txtSwitchPoint1.MaxLength = 6;
			this.txtSwitchPoint1.Name = "txtSwitchPoint1";
			this.txtSwitchPoint1.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.txtSwitchPoint1.Size = new System.Drawing.Size(72, 20);
			this.txtSwitchPoint1.TabIndex = 1;
			this.txtSwitchPoint1.TabStop = false;
			this.txtSwitchPoint1.Text = "";
			this.txtSwitchPoint1.UseValidity = true;
			this.txtSwitchPoint1.ValidationVariableName = "";
			this.txtSwitchPoint1.ValidCharacters = "0123456789.,NE";
			this.txtSwitchPoint1.VariableName = "";
			// 
			// txtSwitchPoint2
			// 
			this.txtSwitchPoint2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
			this.txtSwitchPoint2.BackColor = System.Drawing.SystemColors.Window;
			this.txtSwitchPoint2.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
			this.txtSwitchPoint2.Location = new System.Drawing.Point(168, 136);
			this.txtSwitchPoint2.MaxLength = 6;
			this.txtSwitchPoint2.Name = "txtSwitchPoint2";
			this.txtSwitchPoint2.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.txtSwitchPoint2.Size = new System.Drawing.Size(72, 20);
			this.txtSwitchPoint2.TabIndex = 2;
			this.txtSwitchPoint2.TabStop = false;
			this.txtSwitchPoint2.Text = "";
			this.txtSwitchPoint2.UseValidity = true;
			this.txtSwitchPoint2.ValidationVariableName = "";
			this.txtSwitchPoint2.ValidCharacters = "0123456789.,NE";
			this.txtSwitchPoint2.VariableName = "";
			// 
			// cmbOutputFunction
			// 
			this.cmbOutputFunction.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
			this.cmbOutputFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOutputFunction.ItemVariable = "";
			this.cmbOutputFunction.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
			this.cmbOutputFunction.Location = new System.Drawing.Point(168, 44);
			this.cmbOutputFunction.Name = "cmbOutputFunction";
			this.cmbOutputFunction.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.cmbOutputFunction.Scope = "GLOBAL";
			this.cmbOutputFunction.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_TEXT;
			this.cmbOutputFunction.Size = new System.Drawing.Size(132, 21);
			this.cmbOutputFunction.TabIndex = 0;
			this.cmbOutputFunction.UseValidity = true;
			this.cmbOutputFunction.VariableName = "";
			this.cmbOutputFunction.ValueChanged += new System.EventHandler(this.cmbOutputFunction_ValueChanged);
			// 
			// lblCOutputFunction
			// 
			this.lblCOutputFunction.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
			this.lblCOutputFunction.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblCOutputFunction.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
			this.lblCOutputFunction.Location = new System.Drawing.Point(12, 44);
			this.lblCOutputFunction.Name = "lblCOutputFunction";
			this.lblCOutputFunction.Size = new System.Drawing.Size(152, 20);
			this.lblCOutputFunction.Supplement = "";
			this.lblCOutputFunction.TabIndex = 101;
			this.lblCOutputFunction.Text = "#OutputFunction#";
			this.lblCOutputFunction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCOutputFunction.UseValidity = true;
			this.lblCOutputFunction.VariableName = "";
			this.lblCOutputFunction.WriteValueMode = CWGuiControls.enumWriteValueMode.enumSDKWriteValueOnTextChange;
			// 
			// lblHeadlineOutput
			// 
			this.lblHeadlineOutput.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE;
			this.lblHeadlineOutput.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeadlineOutput.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
			this.lblHeadlineOutput.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
			this.lblHeadlineOutput.Location = new System.Drawing.Point(12, 12);
			this.lblHeadlineOutput.Name = "lblHeadlineOutput";
			this.lblHeadlineOutput.Size = new System.Drawing.Size(252, 24);
			this.lblHeadlineOutput.Supplement = "";
			this.lblHeadlineOutput.TabIndex = 100;
			this.lblHeadlineOutput.Text = "#Output#";
			this.lblHeadlineOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblHeadlineOutput.UseValidity = true;
			this.lblHeadlineOutput.VariableName = "";
			this.lblHeadlineOutput.WriteValueMode = CWGuiControls.enumWriteValueMode.enumSDKWriteValueOnTextChange;
			// 
			// ctrlDisplayOutputAnalog
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.txtSwitchPoint2);
			this.Controls.Add(this.txtSwitchPoint1);
			this.Controls.Add(this.cmbOutputFunction);
			this.Controls.Add(this.lblCOutputFunction);
			this.Controls.Add(this.lblHeadlineOutput);
			this.Controls.Add(this.ctrlModeAnalog);
			this.Controls.Add(this.btSwitchPoint2);
			this.Controls.Add(this.btSwitchPoint1);
			this.Controls.Add(this.lblCSwitchPoint2);
			this.Controls.Add(this.lblSwitchPoint2Unit);
			this.Controls.Add(this.lblCSwitchPoint1);
			this.Controls.Add(this.lblSwitchPoint1Unit);
			this.Name = "ctrlDisplayOutputAnalog";
			this.Size = new System.Drawing.Size(646, 410);
			this.ResumeLayout(false);

		}
		#endregion
		private void cmbOutputFunction_ValueChanged(object sender, EventArgs e)
		{
			// The selected index is used directly as the mode number, so the order of the combo's
			// items must match the modes ctrlModeAnalog expects.
			this.ctrlModeAnalog.Mode = this.cmbOutputFunction.SelectedIndex;
		}

		#region IBaseVariableManager Member
		/// <summary>
		/// Must run before any updates can arrive. Each observer is added under its id's string,
		/// with this control as its callback.
		/// </summary>
		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
		{
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;
			m_VariableWriter = variablewriter;
			#region No echo switch point
			m_NoEchoSwitchPointId = SDKComponentObserverDesc.GetNextId();
			m_ComponentManager.AddComponent(m_NoEchoSwitchPointId.ToString(),
					new CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE
					, VAR.VarNoEchoSwitchPoint.ToString()
					, this, m_NoEchoSwitchPointId
					, SDKTYPELIBLib.enumSDKStdAttributeObserver.enumSDKStdAttributeObserverValue));
			#endregion No echo switch point
			#region Switch point 1
			m_SS1Id = SDKComponentObserverDesc.GetNextId();
			m_ComponentManager.AddComponent(m_SS1Id.ToString(),
					new CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE
					, VAR.VarSwitchDistanceDetermine1Analog.ToString()
					, this, m_SS1Id
					, SDKTYPELIBLib.enumSDKStdAttributeObserver.enumSDKStdAttributeObserverValue));
			#endregion Switch point 1
			#region Switch point 2
			m_SS2Id = SDKComponentObserverDesc.GetNextId();
			m_ComponentManager.AddComponent(m_SS2Id.ToString(),
					new CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDK_READWRITE
					, VAR.VarSwitchDistanceDetermine2Analog.ToString()
					, this, m_SS2Id
					, SDKTYPELIBLib.enumSDKStdAttributeObserver.enumSDKStdAttributeObserverValue));
			#endregion Switch point 2
		}
		#endregion IBaseVariableManager Member
		/// <summary>
		/// Lets BeginInvoke queue DoOnUpdate on the UI thread with the same arguments OnUpdate
		/// received.
		/// </summary>
		private delegate void DoOnUpdateDelegate(int iVariable
			, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver
			, object newValue);
		private void DoOnUpdate(int iVariable
			, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver
			, object newValue)
		{
			if (iVariable == m_NoEchoSwitchPointId)
			{
				// Unboxes to int, so the value must arrive as a boxed int or the cast throws. Any
				// nonzero value, for example 1, means on.
				bool switchPoint = ((int)newValue != 0);
				// Repeated values are ignored, so the text boxes are only reconfigured when the
				// state flips.
				if (switchPoint != m_NoEchoSwitchPoint)
				{
					m_NoEchoSwitchPoint = switchPoint;
					// Turning the state off drops N and E from both fields and clears UmcMode.
					// Turning it on restores them.
					if (m_NoEchoSwitchPoint == false)
					{
						this.txtSwitchPoint1.ValidCharacters = "0123456789.,";
						this.txtSwitchPoint1.UmcMode = false;
						this.txtSwitchPoint2.ValidCharacters = "0123456789.,";
						this.txtSwitchPoint2.UmcMode = false;
					}
					else
					{
						this.txtSwitchPoint1.ValidCharacters = "0123456789.,NE";
						this.txtSwitchPoint1.UmcMode = true;
						this.txtSwitchPoint2.ValidCharacters = "0123456789.,NE";
						this.txtSwitchPoint2.UmcMode = true;
					}
				}
			}
			else if (iVariable == m_SS1Id)
			{
				// Unboxes to float, so the value must arrive as a boxed float. A value of 0 leaves
				// the current text as it is.
				float distance = (float)newValue;
				if (distance != 0.00f)
				{
					// float.ToString uses the current culture, so 12.5 is shown as "12,5" under a
					// German culture; the text box accepts both '.' and ','.
					this.txtSwitchPoint1.Text = distance.ToString();
				}
			}
			else if (iVariable == m_SS2Id)
			{
				float distance = (float)newValue;
				if (distance != 0.00f)
				{
					this.txtSwitchPoint2.Text = distance.ToString();
				}
			}
		}
		/// <summary>
		/// Observer calls may come from another thread. They are dropped once the control is
		/// disposed. Otherwise they are marshalled with BeginInvoke, which queues the update and
		/// returns without waiting, or they run directly when already on the UI thread.
		/// </summary>
		void IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue){
			if (!this.IsDisposed)
			{
				if(this.InvokeRequired)
				{
					this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[]{iVariable, enObserver, newValue});
				}
				else
				{
					DoOnUpdate(iVariable, enObserver, newValue);
				}
			}
		}
	};
}
