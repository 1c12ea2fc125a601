namespace SELBERO.DTM.UI.Display
{
    using System;
    using SELBERO.DTM.UI.Controls;
    using CWGenericSDKModule;
    using CWGuiControls;
    using CWGuiControls.GenericControl;

    /// <summary>
    /// Hidden from COM even if the assembly is COM-visible.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ctrlDisplayOutput : ctrlBaseDisplayControl, IBaseVariableManager, IXPObserverCallback
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private ctrlModeSwitchpoint ctrlModeSwitchpoint;
        private ctrlModeWindow ctrlModeWindow;
        private ctrlModeBarrier ctrlModeBarrier;
        private BaseComboBox cmbOutputFunction;
        private BaseLabel lblCOutputFunction;
        private BaseLabel lblHeadlineOutput;
        private BaseComboBox cmbSwitchingType;
        private BaseButton btSwitchPoint2;
        private BaseButton btSwitchPoint1;
        private BaseLabel lblCSwitchPoint2;
        private BaseLabel lblSwitchPoint2Unit;
        private BaseLabel lblCSwitchPoint1;
        private BaseLabel lblSwitchPoint1Unit;
        private VarikontTextBox txtSwitchPoint1;
        private VarikontTextBox txtSwitchPoint2;
        private BaseLabel lblCBarrierOffset;
        private BaseLabel lblCHysteresis2;
        private BaseLabel lblCHysteresis1;
        private BaseTextBox txtBarrierOffsetNear;
        private BaseTextBox txtBarrierOffsetFar;
        private BaseLabel lblBarrierOffsetUnit;
        private BaseTextBox txtOutputOffDelay;
        private BaseTextBox txtOutputOnDelay;
        private BaseLabel lblCOutputOffDelay;
        private BaseLabel lblCOutputOnDelay;
        private BaseLabel lblOutputOffDelayUnit;
        private BaseLabel lblOutputOnDelayUnit;
        private ctrlModeHysteresis ctrlModeHysteresis;
        private BaseComboBox cmbHysteresisUnit2;
        private BaseComboBox cmbHysteresisUnit1;
        private BaseTextBox txtHysteresisPercent1;
        private BaseTextBox txtHysteresisPercent2;
        private BaseTextBox txtHysteresis1;
        private BaseTextBox txtHysteresis2;
        private BaseLabel lblCSwitchingType;
    
        private IXPComponentManager m_ComponentManager = null;
        private IBaseDisplayManager m_DisplayManager = null;
        private IBaseVariableWriter m_VariableWriter = null;

        /// <summary>
        /// Observer ids handed out in InitializeControl. Until then all are 0.
        /// </summary>
        private int m_SS1Id = 0;
        private int m_SS2Id = 0;
        private int m_NoEchoSwitchPointId = 0;
        private int m_SwitchNegativId = 0;
        /// <summary>
        /// Mirrors the designer's initial NE character set, so the first nonzero update is not
        /// treated as a change.
        /// </summary>
        private bool m_NoEchoSwitchPoint = true;

        public ctrlDisplayOutput() : base("", false)
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added container-owned components, so the
            // check is needed.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.ctrlModeSwitchpoint = new SELBERO.DTM.UI.Controls.ctrlModeSwitchpoint();
            this.btSwitchPoint2 = new CWGuiControls.GenericControl.BaseButton();
            this.btSwitchPoint1 = new CWGuiControls.GenericControl.BaseButton();
            this.lblCSwitchPoint2 = new CWGuiControls.GenericControl.BaseLabel();
            this.lblSwitchPoint2Unit = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCSwitchPoint1 = new CWGuiControls.GenericControl.BaseLabel();
            this.lblSwitchPoint1Unit = new CWGuiControls.GenericControl.BaseLabel();
            this.txtSwitchPoint1 = new CWGuiControls.GenericControl.VarikontTextBox();
            this.ctrlModeBarrier = new SELBERO.DTM.UI.Controls.ctrlModeBarrier();
            this.ctrlModeWindow = new SELBERO.DTM.UI.Controls.ctrlModeWindow();
            this.txtSwitchPoint2 = new CWGuiControls.GenericControl.VarikontTextBox();
            this.cmbOutputFunction = new CWGuiControls.GenericControl.BaseComboBox();
            this.lblCOutputFunction = new CWGuiControls.GenericControl.BaseLabel();
            this.lblHeadlineOutput = new CWGuiControls.GenericControl.BaseLabel();
            this.cmbSwitchingType = new CWGuiControls.GenericControl.BaseComboBox();
            this.lblCSwitchingType = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCHysteresis2 = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCHysteresis1 = new CWGuiControls.GenericControl.BaseLabel();
            this.txtHysteresisPercent1 = new CWGuiControls.GenericControl.BaseTextBox();
            this.txtHysteresisPercent2 = new CWGuiControls.GenericControl.BaseTextBox();
            this.cmbHysteresisUnit2 = new CWGuiControls.GenericControl.BaseComboBox();
            this.txtBarrierOffsetNear = new CWGuiControls.GenericControl.BaseTextBox();
            this.lblCBarrierOffset = new CWGuiControls.GenericControl.BaseLabel();
            this.txtBarrierOffsetFar = new CWGuiControls.GenericControl.BaseTextBox();
            this.lblBarrierOffsetUnit = new CWGuiControls.GenericControl.BaseLabel();
            this.txtOutputOffDelay = new CWGuiControls.GenericControl.BaseTextBox();
            this.txtOutputOnDelay = new CWGuiControls.GenericControl.BaseTextBox();
            this.lblCOutputOffDelay = new CWGuiControls.GenericControl.BaseLabel();
            this.lblOutputOffDelayUnit = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCOutputOnDelay = new CWGuiControls.GenericControl.BaseLabel();
            this.lblOutputOnDelayUnit = new CWGuiControls.GenericControl.BaseLabel();
            this.ctrlModeHysteresis = new SELBERO.DTM.UI.Controls.ctrlModeHysteresis();
            this.cmbHysteresisUnit1 = new CWGuiControls.GenericControl.BaseComboBox();
            this.txtHysteresis1 = new CWGuiControls.GenericControl.BaseTextBox();
            this.txtHysteresis2 = new CWGuiControls.GenericControl.BaseTextBox();
            this.SuspendLayout();
            // 
            // ctrlModeSwitchpoint
            // 
            this.ctrlModeSwitchpoint.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlModeSwitchpoint.Inverted = false;
            this.ctrlModeSwitchpoint.Location = new System.Drawing.Point(312, 4);
            this.ctrlModeSwitchpoint.Name = "ctrlModeSwitchpoint";
            this.ctrlModeSwitchpoint.Size = new System.Drawing.Size(300, 90);
            this.ctrlModeSwitchpoint.TabIndex = 8;
            this.ctrlModeSwitchpoint.TabStop = false;
            // 
            // btSwitchPoint2
            // 
            this.btSwitchPoint2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.btSwitchPoint2.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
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
            this.btSwitchPoint1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.btSwitchPoint1.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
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
            this.lblCSwitchPoint2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblCSwitchPoint2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchPoint2.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCSwitchPoint2.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblCSwitchPoint2.Location = new System.Drawing.Point(12, 136);
            this.lblCSwitchPoint2.Name = "lblCSwitchPoint2";
            this.lblCSwitchPoint2.Size = new System.Drawing.Size(152, 20);
            this.lblCSwitchPoint2.Supplement = "";
            this.lblCSwitchPoint2.TabIndex = 101;
            this.lblCSwitchPoint2.Text = "#Switch point 2#";
            this.lblCSwitchPoint2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSwitchPoint2.UseValidity = true;
            this.lblCSwitchPoint2.VariableName = "";
            this.lblCSwitchPoint2.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // lblSwitchPoint2Unit
            // 
            this.lblSwitchPoint2Unit.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblSwitchPoint2Unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwitchPoint2Unit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblSwitchPoint2Unit.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblSwitchPoint2Unit.Location = new System.Drawing.Point(244, 136);
            this.lblSwitchPoint2Unit.Name = "lblSwitchPoint2Unit";
            this.lblSwitchPoint2Unit.Size = new System.Drawing.Size(44, 20);
            this.lblSwitchPoint2Unit.Supplement = "";
            this.lblSwitchPoint2Unit.TabIndex = 99;
            this.lblSwitchPoint2Unit.Text = "#mm#";
            this.lblSwitchPoint2Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSwitchPoint2Unit.UseValidity = true;
            this.lblSwitchPoint2Unit.VariableName = "";
            this.lblSwitchPoint2Unit.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // lblCSwitchPoint1
            // 
            this.lblCSwitchPoint1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblCSwitchPoint1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchPoint1.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCSwitchPoint1.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblCSwitchPoint1.Location = new System.Drawing.Point(12, 112);
            this.lblCSwitchPoint1.Name = "lblCSwitchPoint1";
            this.lblCSwitchPoint1.Size = new System.Drawing.Size(152, 20);
            this.lblCSwitchPoint1.Supplement = "";
            this.lblCSwitchPoint1.TabIndex = 98;
            this.lblCSwitchPoint1.Text = "#Switch point 1#";
            this.lblCSwitchPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSwitchPoint1.UseValidity = true;
            this.lblCSwitchPoint1.VariableName = "";
            this.lblCSwitchPoint1.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // lblSwitchPoint1Unit
            // 
            this.lblSwitchPoint1Unit.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblSwitchPoint1Unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwitchPoint1Unit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblSwitchPoint1Unit.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblSwitchPoint1Unit.Location = new System.Drawing.Point(244, 112);
            this.lblSwitchPoint1Unit.Name = "lblSwitchPoint1Unit";
            this.lblSwitchPoint1Unit.Size = new System.Drawing.Size(44, 20);
            this.lblSwitchPoint1Unit.Supplement = "";
            this.lblSwitchPoint1Unit.TabIndex = 96;
            this.lblSwitchPoint1Unit.Text = "#mm#";
            this.lblSwitchPoint1Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSwitchPoint1Unit.UseValidity = true;
            this.lblSwitchPoint1Unit.VariableName = "";
            this.lblSwitchPoint1Unit.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // txtSwitchPoint1
            // 
            this.txtSwitchPoint1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.txtSwitchPoint1.BackColor = System.Drawing.SystemColors.Window;
            this.txtSwitchPoint1.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.txtSwitchPoint1.Location = new System.Drawing.Point(168, 112);
            this.txtSwitchPoint1.MaxLength = 6;
            this.txtSwitchPoint1.Name = "txtSwitchPoint1";
            this.txtSwitchPoint1.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtSwitchPoint1.Size = new System.Drawing.Size(72, 20);
            this.txtSwitchPoint1.TabIndex = 2;
            this.txtSwitchPoint1.Text = "";
            this.txtSwitchPoint1.UseValidity = true;
            this.txtSwitchPoint1.ValidationVariableName = "";
            this.txtSwitchPoint1.ValidCharacters = "0123456789.,NE";
            this.txtSwitchPoint1.VariableName = "";
            // 
            // ctrlModeBarrier
            // 
            this.ctrlModeBarrier.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlModeBarrier.Inverted = false;
            this.ctrlModeBarrier.Location = new System.Drawing.Point(312, 4);
            this.ctrlModeBarrier.Name = "ctrlModeBarrier";
            this.ctrlModeBarrier.Size = new System.Drawing.Size(300, 90);
            this.ctrlModeBarrier.TabIndex = 11;
            this.ctrlModeBarrier.TabStop = false;
            // 
            // ctrlModeWindow
            // 
            this.ctrlModeWindow.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlModeWindow.Inverted = false;
            this.ctrlModeWindow.Location = new System.Drawing.Point(312, 4);
            this.ctrlModeWindow.Name = "ctrlModeWindow";
            this.ctrlModeWindow.Size = new System.Drawing.Size(300, 90);
            this.ctrlModeWindow.TabIndex = 10;
            this.ctrlModeWindow.TabStop = false;
            // 
            // txtSwitchPoint2
            // 
            this.txtSwitchPoint2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.txtSwitchPoint2.BackColor = System.Drawing.SystemColors.Window;
            this.txtSwitchPoint2.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.txtSwitchPoint2.Location = new System.Drawing.Point(168, 136);
            this.txtSwitchPoint2.MaxLength = 6;
            this.txtSwitchPoint2.Name = "txtSwitchPoint2";
            this.txtSwitchPoint2.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtSwitchPoint2.Size = new System.Drawing.Size(72, 20);
            this.txtSwitchPoint2.TabIndex = 5;
            this.txtSwitchPoint2.Text = "";
            this.txtSwitchPoint2.UseValidity = true;
            this.txtSwitchPoint2.ValidationVariableName = "";
            this.txtSwitchPoint2.ValidCharacters = "0123456789.,NE";
            this.txtSwitchPoint2.VariableName = "";
            // 
            // cmbOutputFunction
            // 
            this.cmbOutputFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunction.ItemVariable = "";
            this.cmbOutputFunction.Location = new System.Drawing.Point(168, 44);
            this.cmbOutputFunction.Name = "cmbOutputFunction";
            this.cmbOutputFunction.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.cmbOutputFunction.Scope = "GLOBAL";
            this.cmbOutputFunction.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_TEXT;
            this.cmbOutputFunction.Size = new System.Drawing.Size(132, 21);
            this.cmbOutputFunction.TabIndex = 0;
            this.cmbOutputFunction.ValueChanged += new System.EventHandler(cmbOutputFunction_ValueChanged);
            // 
            // lblCOutputFunction
            // 
            this.lblCOutputFunction.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblCOutputFunction.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCOutputFunction.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblCOutputFunction.Location = new System.Drawing.Point(12, 44);
            this.lblCOutputFunction.Name = "lblCOutputFunction";
            this.lblCOutputFunction.Size = new System.Drawing.Size(152, 20);
            this.lblCOutputFunction.Supplement = "";
            this.lblCOutputFunction.TabIndex = 101;
            this.lblCOutputFunction.Text = "#OutputFunction#";
            this.lblCOutputFunction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCOutputFunction.UseValidity = true;
            this.lblCOutputFunction.VariableName = "";
            this.lblCOutputFunction.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // lblHeadlineOutput
            // 
            this.lblHeadlineOutput.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblHeadlineOutput.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadlineOutput.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblHeadlineOutput.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblHeadlineOutput.Location = new System.Drawing.Point(12, 12);
            this.lblHeadlineOutput.Name = "lblHeadlineOutput";
            this.lblHeadlineOutput.Size = new System.Drawing.Size(252, 24);
            this.lblHeadlineOutput.Supplement = "";
            this.lblHeadlineOutput.TabIndex = 100;
            this.lblHeadlineOutput.Text = "#Output#";
            this.lblHeadlineOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHeadlineOutput.UseValidity = true;
            this.lblHeadlineOutput.VariableName = "";
            this.lblHeadlineOutput.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // cmbSwitchingType
            // 
            this.cmbSwitchingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSwitchingType.ItemVariable = "";
            this.cmbSwitchingType.Location = new System.Drawing.Point(168, 72);
            this.cmbSwitchingType.Name = "cmbSwitchingType";
            this.cmbSwitchingType.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.cmbSwitchingType.Scope = "GLOBAL";
            this.cmbSwitchingType.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_TEXT;
            this.cmbSwitchingType.Size = new System.Drawing.Size(132, 21);
            this.cmbSwitchingType.TabIndex = 1;
            this.cmbSwitchingType.ValueChanged += new System.EventHandler(cmbSwitchingType_ValueChanged);
            // 
            // lblCSwitchingType
            // 
            this.lblCSwitchingType.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblCSwitchingType.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCSwitchingType.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblCSwitchingType.Location = new System.Drawing.Point(12, 72);
            this.lblCSwitchingType.Name = "lblCSwitchingType";
            this.lblCSwitchingType.Size = new System.Drawing.Size(152, 20);
            this.lblCSwitchingType.Supplement = "";
            this.lblCSwitchingType.TabIndex = 103;
            this.lblCSwitchingType.Text = "#SwitchingType#";
            this.lblCSwitchingType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSwitchingType.UseValidity = true;
            this.lblCSwitchingType.VariableName = "";
            this.lblCSwitchingType.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // lblCHysteresis2
            // 
            this.lblCHysteresis2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblCHysteresis2.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCHysteresis2.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblCHysteresis2.Location = new System.Drawing.Point(376, 136);
            this.lblCHysteresis2.Name = "lblCHysteresis2";
            this.lblCHysteresis2.Size = new System.Drawing.Size(144, 20);
            this.lblCHysteresis2.Supplement = "";
            this.lblCHysteresis2.TabIndex = 113;
            this.lblCHysteresis2.Text = "#Hysterese 2#";
            this.lblCHysteresis2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCHysteresis2.UseValidity = true;
            this.lblCHysteresis2.VariableName = "";
            this.lblCHysteresis2.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // lblCHysteresis1
            // 
            this.lblCHysteresis1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblCHysteresis1.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCHysteresis1.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblCHysteresis1.Location = new System.Drawing.Point(376, 112);
            this.lblCHysteresis1.Name = "lblCHysteresis1";
            this.lblCHysteresis1.Size = new System.Drawing.Size(144, 20);
            this.lblCHysteresis1.Supplement = "";
            this.lblCHysteresis1.TabIndex = 112;
            this.lblCHysteresis1.Text = "#Hysterese 1#";
            this.lblCHysteresis1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCHysteresis1.UseValidity = true;
            this.lblCHysteresis1.VariableName = "";
            this.lblCHysteresis1.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // txtHysteresisPercent1
            // 
            this.txtHysteresisPercent1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.txtHysteresisPercent1.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.txtHysteresisPercent1.Location = new System.Drawing.Point(520, 112);
            this.txtHysteresisPercent1.MaxLength = 4;
            this.txtHysteresisPercent1.Name = "txtHysteresisPercent1";
            this.txtHysteresisPercent1.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtHysteresisPercent1.Size = new System.Drawing.Size(60, 20);
            this.txtHysteresisPercent1.TabIndex = 3;
            this.txtHysteresisPercent1.Text = "";
            this.txtHysteresisPercent1.UseValidity = true;
            this.txtHysteresisPercent1.ValidationVariableName = "";
            this.txtHysteresisPercent1.ValidCharacters = "0123456789.,";
            this.txtHysteresisPercent1.VariableName = "";
            this.txtHysteresisPercent1.Visible = false;
            // 
            // txtHysteresisPercent2
            // 
            this.txtHysteresisPercent2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.txtHysteresisPercent2.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.txtHysteresisPercent2.Location = new System.Drawing.Point(520, 136);
            this.txtHysteresisPercent2.MaxLength = 4;
            this.txtHysteresisPercent2.Name = "txtHysteresisPercent2";
            this.txtHysteresisPercent2.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtHysteresisPercent2.Size = new System.Drawing.Size(60, 20);
            this.txtHysteresisPercent2.TabIndex = 6;
            this.txtHysteresisPercent2.Text = "";
            this.txtHysteresisPercent2.UseValidity = true;
            this.txtHysteresisPercent2.ValidationVariableName = "";
            this.txtHysteresisPercent2.ValidCharacters = "0123456789.,";
            this.txtHysteresisPercent2.VariableName = "";
            this.txtHysteresisPercent2.Visible = false;
            // 
            // cmbHysteresisUnit2
            // 
            this.cmbHysteresisUnit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHysteresisUnit2.ItemVariable = "";
            this.cmbHysteresisUnit2.Location = new System.Drawing.Point(584, 136);
            this.cmbHysteresisUnit2.Name = "cmbHysteresisUnit2";
            this.cmbHysteresisUnit2.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.cmbHysteresisUnit2.Scope = "GLOBAL";
            this.cmbHysteresisUnit2.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_TEXT;
            this.cmbHysteresisUnit2.Size = new System.Drawing.Size(56, 21);
            this.cmbHysteresisUnit2.TabIndex = 7;
            this.cmbHysteresisUnit2.ValueChanged += new System.EventHandler(cmbHysteresisUnit2_ValueChanged);
            // 
            // txtBarrierOffsetNear
            // 
            this.txtBarrierOffsetNear.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.txtBarrierOffsetNear.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.txtBarrierOffsetNear.Location = new System.Drawing.Point(168, 160);
            this.txtBarrierOffsetNear.MaxLength = 10;
            this.txtBarrierOffsetNear.Name = "txtBarrierOffsetNear";
            this.txtBarrierOffsetNear.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtBarrierOffsetNear.Size = new System.Drawing.Size(72, 20);
            this.txtBarrierOffsetNear.TabIndex = 8;
            this.txtBarrierOffsetNear.Text = "";
            this.txtBarrierOffsetNear.UseValidity = true;
            this.txtBarrierOffsetNear.ValidationVariableName = "";
            this.txtBarrierOffsetNear.ValidCharacters = "0123456789.,";
            this.txtBarrierOffsetNear.VariableName = "";
            // 
            // lblCBarrierOffset
            // 
            this.lblCBarrierOffset.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblCBarrierOffset.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCBarrierOffset.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblCBarrierOffset.Location = new System.Drawing.Point(12, 160);
            this.lblCBarrierOffset.Name = "lblCBarrierOffset";
            this.lblCBarrierOffset.Size = new System.Drawing.Size(152, 20);
            this.lblCBarrierOffset.Supplement = "";
            this.lblCBarrierOffset.TabIndex = 115;
            this.lblCBarrierOffset.Text = "#BarrierOffset#";
            this.lblCBarrierOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCBarrierOffset.UseValidity = true;
            this.lblCBarrierOffset.VariableName = "";
            this.lblCBarrierOffset.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // txtBarrierOffsetFar
            // 
            this.txtBarrierOffsetFar.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.txtBarrierOffsetFar.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.txtBarrierOffsetFar.Location = new System.Drawing.Point(244, 160);
            this.txtBarrierOffsetFar.MaxLength = 10;
            this.txtBarrierOffsetFar.Name = "txtBarrierOffsetFar";
            this.txtBarrierOffsetFar.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtBarrierOffsetFar.Size = new System.Drawing.Size(72, 20);
            this.txtBarrierOffsetFar.TabIndex = 9;
            this.txtBarrierOffsetFar.Text = "";
            this.txtBarrierOffsetFar.UseValidity = true;
            this.txtBarrierOffsetFar.ValidationVariableName = "";
            this.txtBarrierOffsetFar.ValidCharacters = "0123456789.,";
            this.txtBarrierOffsetFar.VariableName = "";
            // 
            // lblBarrierOffsetUnit
            // 
            this.lblBarrierOffsetUnit.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblBarrierOffsetUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblBarrierOffsetUnit.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblBarrierOffsetUnit.Location = new System.Drawing.Point(320, 160);
            this.lblBarrierOffsetUnit.Name = "lblBarrierOffsetUnit";
            this.lblBarrierOffsetUnit.Size = new System.Drawing.Size(36, 20);
            this.lblBarrierOffsetUnit.Supplement = "";
            this.lblBarrierOffsetUnit.TabIndex = 117;
            this.lblBarrierOffsetUnit.Text = "#mm#";
            this.lblBarrierOffsetUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBarrierOffsetUnit.UseValidity = true;
            this.lblBarrierOffsetUnit.VariableName = "";
            this.lblBarrierOffsetUnit.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // txtOutputOffDelay
            // 
            this.txtOutputOffDelay.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.txtOutputOffDelay.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.txtOutputOffDelay.Location = new System.Drawing.Point(520, 184);
            this.txtOutputOffDelay.MaxLength = 3;
            this.txtOutputOffDelay.Name = "txtOutputOffDelay";
            this.txtOutputOffDelay.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtOutputOffDelay.Size = new System.Drawing.Size(60, 20);
            this.txtOutputOffDelay.TabIndex = 11;
            this.txtOutputOffDelay.Text = "";
            this.txtOutputOffDelay.UseValidity = true;
            this.txtOutputOffDelay.ValidationVariableName = "";
            this.txtOutputOffDelay.ValidCharacters = "0123456789";
            this.txtOutputOffDelay.VariableName = "";
            // 
            // txtOutputOnDelay
            // 
            this.txtOutputOnDelay.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.txtOutputOnDelay.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.txtOutputOnDelay.Location = new System.Drawing.Point(168, 184);
            this.txtOutputOnDelay.MaxLength = 3;
            this.txtOutputOnDelay.Name = "txtOutputOnDelay";
            this.txtOutputOnDelay.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtOutputOnDelay.Size = new System.Drawing.Size(72, 20);
            this.txtOutputOnDelay.TabIndex = 10;
            this.txtOutputOnDelay.Text = "";
            this.txtOutputOnDelay.UseValidity = true;
            this.txtOutputOnDelay.ValidationVariableName = "";
            this.txtOutputOnDelay.ValidCharacters = "0123456789";
            this.txtOutputOnDelay.VariableName = "";
            // 
            // lblCOutputOffDelay
            // 
            this.lblCOutputOffDelay.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblCOutputOffDelay.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCOutputOffDelay.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblCOutputOffDelay.Location = new System.Drawing.Point(376, 184);
            this.lblCOutputOffDelay.Name = "lblCOutputOffDelay";
            this.lblCOutputOffDelay.Size = new System.Drawing.Size(144, 20);
            this.lblCOutputOffDelay.Supplement = "";
            this.lblCOutputOffDelay.TabIndex = 122;
            this.lblCOutputOffDelay.Text = "#OutputOffDelay#";
            this.lblCOutputOffDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCOutputOffDelay.UseValidity = true;
            this.lblCOutputOffDelay.VariableName = "";
            this.lblCOutputOffDelay.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // lblOutputOffDelayUnit
            // 
            this.lblOutputOffDelayUnit.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblOutputOffDelayUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblOutputOffDelayUnit.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblOutputOffDelayUnit.Location = new System.Drawing.Point(584, 184);
            this.lblOutputOffDelayUnit.Name = "lblOutputOffDelayUnit";
            this.lblOutputOffDelayUnit.Size = new System.Drawing.Size(44, 20);
            this.lblOutputOffDelayUnit.Supplement = "";
            this.lblOutputOffDelayUnit.TabIndex = 123;
            this.lblOutputOffDelayUnit.Text = "#mm#";
            this.lblOutputOffDelayUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOutputOffDelayUnit.UseValidity = true;
            this.lblOutputOffDelayUnit.VariableName = "";
            this.lblOutputOffDelayUnit.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // lblCOutputOnDelay
            // 
            this.lblCOutputOnDelay.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblCOutputOnDelay.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblCOutputOnDelay.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblCOutputOnDelay.Location = new System.Drawing.Point(12, 184);
            this.lblCOutputOnDelay.Name = "lblCOutputOnDelay";
            this.lblCOutputOnDelay.Size = new System.Drawing.Size(152, 20);
            this.lblCOutputOnDelay.Supplement = "";
            this.lblCOutputOnDelay.TabIndex = 120;
            this.lblCOutputOnDelay.Text = "#OutputOnDelay#";
            this.lblCOutputOnDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCOutputOnDelay.UseValidity = true;
            this.lblCOutputOnDelay.VariableName = "";
            this.lblCOutputOnDelay.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // lblOutputOnDelayUnit
            // 
            this.lblOutputOnDelayUnit.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.lblOutputOnDelayUnit.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
            this.lblOutputOnDelayUnit.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.lblOutputOnDelayUnit.Location = new System.Drawing.Point(244, 184);
            this.lblOutputOnDelayUnit.Name = "lblOutputOnDelayUnit";
            this.lblOutputOnDelayUnit.Size = new System.Drawing.Size(44, 20);
            this.lblOutputOnDelayUnit.Supplement = "";
            this.lblOutputOnDelayUnit.TabIndex = 121;
            this.lblOutputOnDelayUnit.Text = "#mm#";
            this.lblOutputOnDelayUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOutputOnDelayUnit.UseValidity = true;
            this.lblOutputOnDelayUnit.VariableName = "";
            this.lblOutputOnDelayUnit.WriteValueMode = CWGuiControls.enumWriteValueMode.Asynch;
            // 
            // ctrlModeHysteresis
            // 
            this.ctrlModeHysteresis.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlModeHysteresis.Inverted = false;
            this.ctrlModeHysteresis.Location = new System.Drawing.Point(312, 4);
            this.ctrlModeHysteresis.Name = "ctrlModeHysteresis";
            this.ctrlModeHysteresis.Size = new System.Drawing.Size(300, 90);
            this.ctrlModeHysteresis.TabIndex = 125;
            this.ctrlModeHysteresis.TabStop = false;
            // 
            // cmbHysteresisUnit1
            // 
            this.cmbHysteresisUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHysteresisUnit1.ItemVariable = "";
            this.cmbHysteresisUnit1.Location = new System.Drawing.Point(584, 112);
            this.cmbHysteresisUnit1.Name = "cmbHysteresisUnit1";
            this.cmbHysteresisUnit1.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.cmbHysteresisUnit1.Scope = "GLOBAL";
            this.cmbHysteresisUnit1.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_TEXT;
            this.cmbHysteresisUnit1.Size = new System.Drawing.Size(56, 21);
            this.cmbHysteresisUnit1.TabIndex = 4;
            this.cmbHysteresisUnit1.ValueChanged += new System.EventHandler(cmbHysteresisUnit1_ValueChanged);
            // 
            // txtHysteresis1
            // 
            this.txtHysteresis1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.txtHysteresis1.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.txtHysteresis1.Location = new System.Drawing.Point(520, 112);
            this.txtHysteresis1.MaxLength = 4;
            this.txtHysteresis1.Name = "txtHysteresis1";
            this.txtHysteresis1.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtHysteresis1.Size = new System.Drawing.Size(60, 20);
            this.txtHysteresis1.TabIndex = 3;
            this.txtHysteresis1.Text = "";
            this.txtHysteresis1.UseValidity = true;
            this.txtHysteresis1.ValidationVariableName = "";
            this.txtHysteresis1.ValidCharacters = "0123456789.,";
            this.txtHysteresis1.VariableName = "";
            // 
            // txtHysteresis2
            // 
            this.txtHysteresis2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
            this.txtHysteresis2.LabelUsage = CWGuiControls.enumSDKLabelUsage.SDKLUNOLABEL;
            this.txtHysteresis2.Location = new System.Drawing.Point(520, 136);
            this.txtHysteresis2.MaxLength = 4;
            this.txtHysteresis2.Name = "txtHysteresis2";
            this.txtHysteresis2.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtHysteresis2.Size = new System.Drawing.Size(60, 20);
            this.txtHysteresis2.TabIndex = 6;
            this.txtHysteresis2.Text = "";
            this.txtHysteresis2.UseValidity = true;
            this.txtHysteresis2.ValidationVariableName = "";
            this.txtHysteresis2.ValidCharacters = "0123456789.,";
            this.txtHysteresis2.VariableName = "";
            // 
            // ctrlDisplayOutput
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.txtOutputOffDelay);
            this.Controls.Add(this.txtOutputOnDelay);
            this.Controls.Add(this.txtBarrierOffsetFar);
            this.Controls.Add(this.txtBarrierOffsetNear);
            this.Controls.Add(this.txtSwitchPoint2);
            this.Controls.Add(this.txtSwitchPoint1);
            this.Controls.Add(this.txtHysteresis2);
            this.Controls.Add(this.txtHysteresisPercent1);
            this.Controls.Add(this.txtHysteresis1);
            this.Controls.Add(this.txtHysteresisPercent2);
            this.Controls.Add(this.cmbHysteresisUnit1);
            this.Controls.Add(this.lblCOutputOffDelay);
            this.Controls.Add(this.lblOutputOffDelayUnit);
            this.Controls.Add(this.lblCOutputOnDelay);
            this.Controls.Add(this.lblOutputOnDelayUnit);
            this.Controls.Add(this.lblBarrierOffsetUnit);
            this.Controls.Add(this.lblCBarrierOffset);
            this.Controls.Add(this.lblCHysteresis2);
            this.Controls.Add(this.lblCHysteresis1);
            this.Controls.Add(this.cmbHysteresisUnit2);
            this.Controls.Add(this.cmbSwitchingType);
            this.Controls.Add(this.lblCSwitchingType);
            this.Controls.Add(this.cmbOutputFunction);
            this.Controls.Add(this.lblCOutputFunction);
            this.Controls.Add(this.lblHeadlineOutput);
            this.Controls.Add(this.btSwitchPoint2);
            this.Controls.Add(this.btSwitchPoint1);
            this.Controls.Add(this.lblCSwitchPoint2);
            this.Controls.Add(this.lblSwitchPoint2Unit);
            this.Controls.Add(this.lblCSwitchPoint1);
            this.Controls.Add(this.lblSwitchPoint1Unit);
            this.Controls.Add(this.ctrlModeHysteresis);
            this.Controls.Add(this.ctrlModeSwitchpoint);
            this.Controls.Add(this.ctrlModeBarrier);
            this.Controls.Add(this.ctrlModeWindow);
            this.Name = "ctrlDisplayOutput";
            this.Size = new System.Drawing.Size(698, 254);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Binds every control to the variables of one output. Any value other than 1 selects
        /// output 2. The event subscriptions at the end use +=, so calling this a second time on
        /// the same instance attaches OnVarChanged twice.
        /// </summary>
        public void InitializeDisplay(int outputnumber)
        {
            if (outputnumber == 1)
            {
                SetDisplayName( SELBERO.DTM.VARIKONTL.VAR.MenuOutput1.ToString() );

                lblHeadlineOutput.VariableName = SELBERO.DTM.VARIKONTL.VAR.MenuOutput1.ToString();

                lblCOutputFunction.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputFunction1.ToString();
                cmbOutputFunction.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputFunction1.ToString();

                lblCSwitchingType.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchType1.ToString();
                cmbSwitchingType.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchType1.ToString();

                lblCSwitchPoint1.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistance11.ToString();
                // Caption, unit label and text box bind the same variable, so they show its name,
                // unit and value together. The button binds a separate determine variable.
                lblSwitchPoint1Unit.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistance11.ToString();
                txtSwitchPoint1.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistance11.ToString();
                btSwitchPoint1.VariableName = SELBERO.DTM.VARIKONTL.VAR.ButtonSwitchDistanceDetermine11.ToString();

                lblCSwitchPoint2.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistance21.ToString();
                lblSwitchPoint2Unit.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistance21.ToString();
                txtSwitchPoint2.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistance21.ToString();
                btSwitchPoint2.VariableName = SELBERO.DTM.VARIKONTL.VAR.ButtonSwitchDistanceDetermine21.ToString();
                
                txtHysteresis1.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchHysteresis11.ToString();
                txtHysteresisPercent1.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchHysteresisPercent11.ToString();
                cmbHysteresisUnit1.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchHysteresisUnit11.ToString();

                txtHysteresis2.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchHysteresis21.ToString();
                txtHysteresisPercent2.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchHysteresisPercent21.ToString();
                cmbHysteresisUnit2.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchHysteresisUnit21.ToString();

                txtBarrierOffsetNear.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarBarrierOffsetNear1.ToString();
                txtBarrierOffsetFar.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarBarrierOffsetFar1.ToString();
                // One unit label serves both offset boxes and takes its unit from the Near
                // variable.
                lblBarrierOffsetUnit.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarBarrierOffsetNear1.ToString();

                lblCOutputOnDelay.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputOnDelay1.ToString();
                txtOutputOnDelay.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputOnDelay1.ToString();
                lblOutputOnDelayUnit.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputOnDelay1.ToString();

                lblCOutputOffDelay.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputOffDelay1.ToString();
                txtOutputOffDelay.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputOffDelay1.ToString();
                lblOutputOffDelayUnit.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputOffDelay1.ToString();
            }
            else
            {
                SetDisplayName(SELBERO.DTM.VARIKONTL.VAR.MenuOutput2.ToString());

                lblHeadlineOutput.VariableName = SELBERO.DTM.VARIKONTL.VAR.MenuOutput2.ToString();

                lblCOutputFunction.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputFunction2.ToString();
                cmbOutputFunction.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputFunction2.ToString();

                lblCSwitchingType.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchType2.ToString();
                cmbSwitchingType.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchType2.ToString();

                lblCSwitchPoint1.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistance12.ToString();
                lblSwitchPoint1Unit.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistance12.ToString();
                txtSwitchPoint1.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistance12.ToString();
                btSwitchPoint1.VariableName = SELBERO.DTM.VARIKONTL.VAR.ButtonSwitchDistanceDetermine12.ToString();

                lblCSwitchPoint2.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistance22.ToString();
                lblSwitchPoint2Unit.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistance22.ToString();
                txtSwitchPoint2.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistance22.ToString();
                btSwitchPoint2.VariableName = SELBERO.DTM.VARIKONTL.VAR.ButtonSwitchDistanceDetermine22.ToString();

                txtHysteresis1.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchHysteresis12.ToString();
                txtHysteresisPercent1.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchHysteresisPercent12.ToString();
                cmbHysteresisUnit1.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchHysteresisUnit12.ToString();

                txtHysteresis2.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchHysteresis22.ToString();
                txtHysteresisPercent2.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchHysteresisPercent22.ToString();
                cmbHysteresisUnit2.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarSwitchHysteresisUnit22.ToString();

                txtBarrierOffsetNear.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarBarrierOffsetNear2.ToString();
                txtBarrierOffsetFar.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarBarrierOffsetFar2.ToString();
                lblBarrierOffsetUnit.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarBarrierOffsetNear2.ToString();

                lblCOutputOnDelay.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputOnDelay2.ToString();
                txtOutputOnDelay.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputOnDelay2.ToString();
                lblOutputOnDelayUnit.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputOnDelay2.ToString();

                lblCOutputOffDelay.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputOffDelay2.ToString();
                txtOutputOffDelay.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputOffDelay2.ToString();
                lblOutputOffDelayUnit.VariableName = SELBERO.DTM.VARIKONTL.VAR.VarOutputOffDelay2.ToString();
            }
            // The caption labels for hysteresis and barrier offset use shared variables, the same
            // for both outputs.
            lblCHysteresis1.VariableName = SELBERO.DTM.VARIKONTL.VAR.LabelSwitchHysteresis.ToString();
            lblCHysteresis2.VariableName = SELBERO.DTM.VARIKONTL.VAR.LabelSwitchHysteresis.ToString();
            lblCBarrierOffset.VariableName = SELBERO.DTM.VARIKONTL.VAR.LabelBarrierOffset.ToString();
          
            //Variablen zuordnen
            cmbOutputFunction.OnChanged += OnVarChanged;
            cmbSwitchingType.OnChanged += OnVarChanged;

            lblSwitchPoint1Unit.LabelType = EnumBaseLabelType.eLabelTypeUnit;
            lblSwitchPoint2Unit.LabelType = EnumBaseLabelType.eLabelTypeUnit;
            lblBarrierOffsetUnit.LabelType = EnumBaseLabelType.eLabelTypeUnit;
            lblOutputOffDelayUnit.LabelType = EnumBaseLabelType.eLabelTypeUnit;
            lblOutputOnDelayUnit.LabelType = EnumBaseLabelType.eLabelTypeUnit;

            cmbHysteresisUnit1.ShowEnumItems = enumSDKShowEnumItems.ShowEnums_TEXT;
            cmbHysteresisUnit1.OnChanged += OnVarChanged;
            cmbHysteresisUnit2.ShowEnumItems = enumSDKShowEnumItems.ShowEnums_TEXT;
            cmbHysteresisUnit2.OnChanged += OnVarChanged;

            //bei Validation Fehlern muss VarValidate aber auch SwitchDistance auf Fehler geschaltet werden
            txtSwitchPoint1.ValidationVariableName = SELBERO.DTM.VARIKONTL.VAR.VarValidateVariable.ToString();
            txtSwitchPoint1.OnChanged += OnVarChanged;
            txtSwitchPoint2.ValidationVariableName = SELBERO.DTM.VARIKONTL.VAR.VarValidateVariable.ToString();
            txtSwitchPoint2.OnChanged += OnVarChanged;

            txtHysteresis1.ValidationVariableName = SELBERO.DTM.VARIKONTL.VAR.VarValidateVariable.ToString();
            // The four hysteresis boxes turn UseValidity off after binding, but they still report
            // through VarValidateVariable like the other inputs.
            txtHysteresis1.UseValidity = false;
            txtHysteresis1.OnChanged += OnVarChanged;
            txtHysteresisPercent1.ValidationVariableName = SELBERO.DTM.VARIKONTL.VAR.VarValidateVariable.ToString();
            txtHysteresisPercent1.UseValidity = false;
            txtHysteresisPercent1.OnChanged += OnVarChanged;
            txtHysteresis2.ValidationVariableName = SELBERO.DTM.VARIKONTL.VAR.VarValidateVariable.ToString();
            txtHysteresis2.UseValidity = false;
            txtHysteresis2.OnChanged += OnVarChanged;
            txtHysteresisPercent2.ValidationVariableName = SELBERO.DTM.VARIKONTL.VAR.VarValidateVariable.ToString();
            txtHysteresisPercent2.UseValidity = false;
            txtHysteresisPercent2.OnChanged += OnVarChanged;

            txtBarrierOffsetNear.ValidationVariableName = SELBERO.DTM.VARIKONTL.VAR.VarValidateVariable.ToString();
            txtBarrierOffsetNear.OnChanged += OnVarChanged;
            txtBarrierOffsetFar.ValidationVariableName = SELBERO.DTM.VARIKONTL.VAR.VarValidateVariable.ToString();
            txtBarrierOffsetFar.OnChanged += OnVarChanged;

            txtOutputOffDelay.ValidationVariableName = SELBERO.DTM.VARIKONTL.VAR.VarValidateVariable.ToString();
            txtOutputOffDelay.OnChanged += OnVarChanged;
            txtOutputOnDelay.ValidationVariableName = SELBERO.DTM.VARIKONTL.VAR.VarValidateVariable.ToString();
            txtOutputOnDelay.OnChanged += OnVarChanged;
        }

        private void cmbOutputFunction_ValueChanged(object sender, EventArgs e)
        {
            switch (cmbOutputFunction.SelectedIndex)
            {
                // All four mode pictures share location (312, 4) and size 300x90, so the one
                // brought to front is the only one visible. Index 0, and any unlisted index such
                // as -1 for no selection, shows the switch point picture.
                case 1:
                    ctrlModeWindow.BringToFront();
                    break;
                case 2:
                    ctrlModeHysteresis.BringToFront();
                    break;
                case 3:
                    ctrlModeBarrier.BringToFront();
                    break;
                default:
                    ctrlModeSwitchpoint.BringToFront();
                    break;
            }
        }

        private void cmbSwitchingType_ValueChanged(object sender, EventArgs e)
        {
            // Only index 1 inverts the pictures. Index 0 or no selection (-1) leaves them normal.
            bool negativ = cmbSwitchingType.SelectedIndex == 1;
            ctrlModeWindow.Inverted = negativ;            
            ctrlModeHysteresis.Inverted = negativ;    
            ctrlModeBarrier.Inverted = negativ;    
            ctrlModeSwitchpoint.Inverted = negativ;           
        }

        private void cmbHysteresisUnit1_ValueChanged(object sender, EventArgs e)
        {
            // txtHysteresis1 and txtHysteresisPercent1 share location (520, 112), so exactly one
            // of them must be visible. Index 0 shows the absolute value and any other index shows
            // the percent value. Both boxes feed OnVarChanged either way.
            if (cmbHysteresisUnit1.SelectedIndex == 0)
            {
                txtHysteresis1.Visible = true;
                txtHysteresisPercent1.Visible = false;
            }
            else
            {
                txtHysteresis1.Visible = false;
                txtHysteresisPercent1.Visible = true;
            }
        }

        private void cmbHysteresisUnit2_ValueChanged(object sender, EventArgs e)
        {
            // Same rule as for hysteresis 1, using the boxes at (520, 136).
            if (cmbHysteresisUnit2.SelectedIndex == 0)
            {
                txtHysteresis2.Visible = true;
                txtHysteresisPercent2.Visible = false;
            }
            else
            {
                txtHysteresis2.Visible = false;
                txtHysteresisPercent2.Visible = true;
            }
        }
  
        /// <summary>
        /// Keeps the managers and registers four read-only value observers with this control as the
        /// callback.
        /// </summary>
        void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
        {
            m_ComponentManager = componentmanager;
            m_DisplayManager = displaymanager;
            m_VariableWriter = variablewriter;

            // Each observer gets its own id, and that id string is also its component key.
            // DoOnUpdate tells the sources apart only by comparing against these stored ids, which
            // stay 0 until this method has run.
            m_NoEchoSwitchPointId = SDKComponentObserverDesc.GetNextId();
            componentmanager.AddComponent(m_NoEchoSwitchPointId.ToString(), new CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS, SELBERO.DTM.VARIKONTL.VAR.VarNoEchoSwitchPoint.ToString(), this, m_NoEchoSwitchPointId,
                SDKTYPELIBLib.enumSDKStdAttributeObserver.enumSDKStdAttributeObserverValue));

            m_SwitchNegativId = SDKComponentObserverDesc.GetNextId();
            componentmanager.AddComponent(m_SwitchNegativId.ToString(), new CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS, SELBERO.DTM.VARIKONTL.VAR.VarSwitchNegativ.ToString(), this, m_SwitchNegativId,
                SDKTYPELIBLib.enumSDKStdAttributeObserver.enumSDKStdAttributeObserverValue));

            // The branch depends on DisplayName equalling the MenuOutput1 name, which
            // InitializeDisplay(1) passes to SetDisplayName, so InitializeDisplay has to run
            // before this method. Any other name, including one never set, subscribes the output-2
            // determine variables.
            if (DisplayName == SELBERO.DTM.VARIKONTL.VAR.MenuOutput1.ToString())
            {
                m_SS1Id = SDKComponentObserverDesc.GetNextId();
                componentmanager.AddComponent(m_SS1Id.ToString(), new CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS, SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistanceDetermine11.ToString(), this, m_SS1Id,
                    SDKTYPELIBLib.enumSDKStdAttributeObserver.enumSDKStdAttributeObserverValue));

                m_SS2Id = SDKComponentObserverDesc.GetNextId();
                componentmanager.AddComponent(m_SS2Id.ToString(), new CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS, SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistanceDetermine21.ToString(), this, m_SS2Id,
                    SDKTYPELIBLib.enumSDKStdAttributeObserver.enumSDKStdAttributeObserverValue));
            }
            else
            {
                m_SS1Id = SDKComponentObserverDesc.GetNextId();
                componentmanager.AddComponent(m_SS1Id.ToString(), new CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS, SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistanceDetermine12.ToString(), this, m_SS1Id,
                    SDKTYPELIBLib.enumSDKStdAttributeObserver.enumSDKStdAttributeObserverValue));

                m_SS2Id = SDKComponentObserverDesc.GetNextId();
                componentmanager.AddComponent(m_SS2Id.ToString(), new CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS, SELBERO.DTM.VARIKONTL.VAR.VarSwitchDistanceDetermine22.ToString(), this, m_SS2Id,
                    SDKTYPELIBLib.enumSDKStdAttributeObserver.enumSDKStdAttributeObserverValue));
            }
        }

        /// <summary>
        /// Signature matches OnUpdate so BeginInvoke can pass its three arguments through
        /// unchanged.
        /// </summary>
        private delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);

        /// <summary>
        /// Runs on the UI thread only, either called directly or marshalled by OnUpdate. An id that
        /// matches none of the four leaves the page unchanged.
        /// </summary>
        private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
        {
            float distance = 0;

            if (iVariable == m_NoEchoSwitchPointId)
            {
                // newValue must be a boxed int here, otherwise the cast throws. Any nonzero value
                // counts as set.
                bool newSwitchPoint = (int)newValue != 0;

                // Only a real change is acted on. The field starts as true, which matches the
                // designer default of "0123456789.,NE", so a first update of nonzero changes
                // nothing.
                if (newSwitchPoint != m_NoEchoSwitchPoint)
                {
                    m_NoEchoSwitchPoint = newSwitchPoint;

                    // When the flag is zero, N and E are removed from the allowed characters and
                    // UmcMode is switched off for both switch point boxes. A nonzero flag restores
                    // both.
                    if (!newSwitchPoint)
                    {
                        txtSwitchPoint1.ValidCharacters = "0123456789.,";
                        txtSwitchPoint1.UmcMode = false;

                        txtSwitchPoint2.ValidCharacters = "0123456789.,";
                        txtSwitchPoint2.UmcMode = false;
                    }
                    else
                    {
                        txtSwitchPoint1.ValidCharacters = "0123456789.,NE";
                        txtSwitchPoint1.UmcMode = true;

                        txtSwitchPoint2.ValidCharacters = "0123456789.,NE";
                        txtSwitchPoint2.UmcMode = true;
                    }
                }
            }
            else if (iVariable == m_SwitchNegativId)
            {
                // Same nonzero rule as the no-echo flag. This sets SwitchNegativ, which is
                // separate from the Inverted property driven by cmbSwitchingType.
                bool negativ = (int)newValue != 0;
                ctrlModeSwitchpoint.SwitchNegativ = negativ;
                ctrlModeBarrier.SwitchNegativ = negativ;
                ctrlModeHysteresis.SwitchNegativ = negativ;
                ctrlModeWindow.SwitchNegativ = negativ;
            }
            else if (iVariable == m_SS1Id)
            {
                // newValue must be a boxed float exactly; a boxed double or int would throw on
                // unboxing. A value of 0 is taken as no result, and the text box keeps its current
                // content.
                distance = (float)newValue;
                if (distance != 0)
                {
                    // ToString uses the current culture, so the decimal separator may be a comma.
                    // Both the digit-only and the NE character sets accept '.' and ','.
                    txtSwitchPoint1.Text = distance.ToString();
                }
            }
            else if (iVariable == m_SS2Id)
            {
                distance = (float)newValue;
                if (distance != 0)
                {
                    txtSwitchPoint2.Text = distance.ToString();
                }
            }
        }       

        void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
        {
            // A disposed control has no usable handle, so updates that arrive after disposal are
            // dropped rather than marshalled.
            if (!IsDisposed)
            {
                if (InvokeRequired)
                {
                    // Observer updates can arrive on a non-UI thread. BeginInvoke queues
                    // DoOnUpdate on the UI thread without waiting for it, so the observer's caller
                    // is never blocked by the UI.
                    BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[] { iVariable, enObserver, newValue });
                }
                else
                {
                    DoOnUpdate(iVariable, enObserver, newValue);
                }
            }            
        }        
    }
}
