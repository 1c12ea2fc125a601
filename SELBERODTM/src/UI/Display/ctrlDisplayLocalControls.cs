/*
 * A small panel with a headline and two captioned drop-down lists, each tied by name to a
 * variable. The constructor builds the controls, then binds each label and combo box to its
 * variable and sends both combo boxes' change events to the inherited OnVarChanged handler.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SELBERO.DTM.VARIKONTL;

namespace SELBERO.DTM.UI.Display
{
  [System.Runtime.InteropServices.ComVisible(false)]
  public class ctrlDisplayLocalControls : SELBERO.DTM.UI.Display.ctrlBaseDisplayControl
  {
    private CWGuiControls.GenericControl.BaseComboBox cmbTeachInput;
    private CWGuiControls.GenericControl.BaseLabel lblCTeachInput;
    private CWGuiControls.GenericControl.BaseLabel lblHeadlineLocalControls;
    private CWGuiControls.GenericControl.BaseComboBox cmbKeys;
    private CWGuiControls.GenericControl.BaseLabel lblCKeys;
private System.ComponentModel.Container components=null;
  
    public ctrlDisplayLocalControls() : base(VAR.MenuLocalControls.ToString(), false)
		{
			InitializeComponent();

      // Variable names must be assigned after InitializeComponent, because it sets every
      // VariableName to an empty string and would otherwise wipe these bindings.
      lblHeadlineLocalControls.VariableName = VAR.MenuLocalControls.ToString();
      lblCKeys.VariableName = VAR.VarKeys.ToString();
      cmbKeys.VariableName = VAR.VarKeys.ToString();
      cmbKeys.OnChanged += new CWGuiControls.DelegateOnChanged(this.OnVarChanged);
      lblCTeachInput.VariableName = VAR.VarTeachInput.ToString();
      cmbTeachInput.VariableName = VAR.VarTeachInput.ToString();
      cmbTeachInput.OnChanged += new CWGuiControls.DelegateOnChanged(this.OnVarChanged);
    }

/// <summary> 
/// Die verwendeten Ressourcen bereinigen.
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
  // The base class is disposed whether or not disposing is true.
  base.Dispose( disposing );
}

		/// <summary>
		/// Lays out the keys row at y=40 (tab index 0) above the teach-input row at y=64 (tab index
		/// 1), with both combo boxes set to read-only access.
		/// </summary>
		private void InitializeComponent()
		{
      this.cmbTeachInput = new CWGuiControls.GenericControl.BaseComboBox();
      this.lblCTeachInput = new CWGuiControls.GenericControl.BaseLabel();
      this.lblHeadlineLocalControls = new CWGuiControls.GenericControl.BaseLabel();
      this.cmbKeys = new CWGuiControls.GenericControl.BaseComboBox();
      this.lblCKeys = new CWGuiControls.GenericControl.BaseLabel();
      this.SuspendLayout();
      // 
      // cmbTeachInput
      // 
      this.cmbTeachInput.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
      this.cmbTeachInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbTeachInput.ItemHeight = 13;
      this.cmbTeachInput.ItemVariable = "";
      this.cmbTeachInput.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.cmbTeachInput.Location = new System.Drawing.Point(168, 64);
      this.cmbTeachInput.Name = "cmbTeachInput";
      this.cmbTeachInput.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbTeachInput.Scope = "GLOBAL";
      this.cmbTeachInput.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_TEXT;
      this.cmbTeachInput.Size = new System.Drawing.Size(132, 21);
      this.cmbTeachInput.TabIndex = 1;
      this.cmbTeachInput.UseValidity = true;
      this.cmbTeachInput.VariableName = "";
      // 
      // lblCTeachInput
      // 
      this.lblCTeachInput.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
      this.lblCTeachInput.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCTeachInput.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCTeachInput.Location = new System.Drawing.Point(12, 64);
      this.lblCTeachInput.Name = "lblCTeachInput";
      this.lblCTeachInput.Size = new System.Drawing.Size(152, 20);
      this.lblCTeachInput.Supplement = "";
      this.lblCTeachInput.TabIndex = 23;
      this.lblCTeachInput.Text = "#TeachInput#";
      this.lblCTeachInput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCTeachInput.UseValidity = true;
      this.lblCTeachInput.VariableName = "";
      this.lblCTeachInput.WriteValueMode = CWGuiControls.enumWriteValueMode.NoValue;
      // 
      // lblHeadlineLocalControls
      // 
      this.lblHeadlineLocalControls.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
      this.lblHeadlineLocalControls.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblHeadlineLocalControls.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblHeadlineLocalControls.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblHeadlineLocalControls.Location = new System.Drawing.Point(12, 12);
      this.lblHeadlineLocalControls.Name = "lblHeadlineLocalControls";
      this.lblHeadlineLocalControls.Size = new System.Drawing.Size(252, 24);
      this.lblHeadlineLocalControls.Supplement = "";
      this.lblHeadlineLocalControls.TabIndex = 153;
      this.lblHeadlineLocalControls.Text = "#LocalControls#";
      this.lblHeadlineLocalControls.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblHeadlineLocalControls.UseValidity = true;
      this.lblHeadlineLocalControls.VariableName = "";
      this.lblHeadlineLocalControls.WriteValueMode = CWGuiControls.enumWriteValueMode.NoValue;
      // 
      // cmbKeys
      // 
      this.cmbKeys.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
      this.cmbKeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbKeys.ItemVariable = "";
      this.cmbKeys.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.cmbKeys.Location = new System.Drawing.Point(168, 40);
      this.cmbKeys.Name = "cmbKeys";
      this.cmbKeys.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbKeys.Scope = "GLOBAL";
      this.cmbKeys.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.ShowEnums_TEXT;
      this.cmbKeys.Size = new System.Drawing.Size(132, 21);
      this.cmbKeys.TabIndex = 0;
      this.cmbKeys.UseValidity = true;
      this.cmbKeys.VariableName = "";
      // 
      // lblCKeys
      // 
      this.lblCKeys.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKREADONLYACCESS;
      this.lblCKeys.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.eLabelTypeNote;
      this.lblCKeys.LabelUsage = CWGuiControls.enumSDKLabelUsage.Usage_NORMALLABEL;
      this.lblCKeys.Location = new System.Drawing.Point(12, 40);
      this.lblCKeys.Name = "lblCKeys";
      this.lblCKeys.Size = new System.Drawing.Size(152, 20);
      this.lblCKeys.Supplement = "";
      this.lblCKeys.TabIndex = 155;
      this.lblCKeys.Text = "#Keys#";
      this.lblCKeys.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblCKeys.UseValidity = true;
      this.lblCKeys.VariableName = "";
      this.lblCKeys.WriteValueMode = CWGuiControls.enumWriteValueMode.NoValue;
      // 
      // ctrlDisplayLocalControls
      // 
      this.AutoScroll = true;
      this.Controls.Add(this.cmbKeys);
      this.Controls.Add(this.lblCKeys);
      this.Controls.Add(this.lblHeadlineLocalControls);
      this.Controls.Add(this.cmbTeachInput);
      this.Controls.Add(this.lblCTeachInput);
      this.Name = "ctrlDisplayLocalControls";
      this.Size = new System.Drawing.Size(312, 104);
      this.ResumeLayout(false);

		}
	}
}
