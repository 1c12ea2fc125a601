using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CWGuiControls.Container;
using CWGuiControls.GenericControl;

using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.UI.Controls;

namespace SELBERO.DTM.UI.Container
{
	/// <summary>
	/// Base of the screens with a page tree: header on top, the tree on the left, the pages in
	/// pnlMain (the derived screen adds them) and the Close/Apply/Discard/Default buttons below.
	/// Selecting a tree entry shows the page named by it. With DefaultWriteValueMode
	/// wvmWithConfirmation the edits wait in the container until Apply writes them into the business
	/// object; Discard drops them; Default sets the instance to its default values.
	/// </summary>
	[ComVisible(false)]
	public class ctrlBaseContainerWithTree : CWFDTGuiControlContainer
	{
		/// <summary>
		/// Message key passed to the business object when the defaults are restored.
		/// </summary>
		private const string CMSG_RESETDEFAULTS = "MsgResetDtmToDefaults";

		private ctrlHeaderControl						ctrlHeader;
		private System.Windows.Forms.TreeView			tvMenu;
		private System.Windows.Forms.FlowLayoutPanel	pnlButtons;
		private System.Windows.Forms.Button				btClose;
		private System.Windows.Forms.Button				btApply;
		private System.Windows.Forms.Button				btDiscard;
		private System.Windows.Forms.Button				btDefault;
		protected System.Windows.Forms.Panel			pnlMain;

		private string[]								m_ButtonVariables	= new string[] { "", "", "", "" };
		private List<TreeNode>							m_LastNodes			= new List<TreeNode>();

		public ctrlBaseContainerWithTree() : base(false)
		{
			InitializeComponent();
			PendingValuesChanged += new EventHandler(OnPendingValuesChanged);
			UpdateButtons();
		}

		private void InitializeComponent()
		{
			this.ctrlHeader = new SELBERO.DTM.UI.Controls.ctrlHeaderControl();
			this.tvMenu = new System.Windows.Forms.TreeView();
			this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btClose = new System.Windows.Forms.Button();
			this.btApply = new System.Windows.Forms.Button();
			this.btDiscard = new System.Windows.Forms.Button();
			this.btDefault = new System.Windows.Forms.Button();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctrlHeader
			// 
			this.ctrlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlHeader.Name = "ctrlHeader";
			this.ctrlHeader.Size = new System.Drawing.Size(832, 100);
			this.ctrlHeader.TabStop = false;
			// 
			// tvMenu
			// 
			this.tvMenu.Dock = System.Windows.Forms.DockStyle.Left;
			this.tvMenu.HideSelection = false;
			this.tvMenu.Name = "tvMenu";
			this.tvMenu.Size = new System.Drawing.Size(168, 292);
			this.tvMenu.TabIndex = 0;
			this.tvMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMenu_AfterSelect);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Padding = new System.Windows.Forms.Padding(8, 14, 8, 8);
			this.pnlButtons.Size = new System.Drawing.Size(832, 56);
			this.pnlButtons.TabIndex = 2;
			this.pnlButtons.Controls.Add(this.btClose);
			this.pnlButtons.Controls.Add(this.btDiscard);
			this.pnlButtons.Controls.Add(this.btApply);
			this.pnlButtons.Controls.Add(this.btDefault);
			// 
			// btClose
			// 
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(96, 24);
			this.btClose.TabIndex = 3;
			this.btClose.Text = "#Close#";
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// btDiscard
			// 
			this.btDiscard.Name = "btDiscard";
			this.btDiscard.Size = new System.Drawing.Size(96, 24);
			this.btDiscard.TabIndex = 2;
			this.btDiscard.Text = "#Discard#";
			this.btDiscard.Click += new System.EventHandler(this.btDiscard_Click);
			// 
			// btApply
			// 
			this.btApply.Name = "btApply";
			this.btApply.Size = new System.Drawing.Size(96, 24);
			this.btApply.TabIndex = 1;
			this.btApply.Text = "#Apply#";
			this.btApply.Click += new System.EventHandler(this.btApply_Click);
			// 
			// btDefault
			// 
			this.btDefault.Margin = new System.Windows.Forms.Padding(3, 3, 120, 3);
			this.btDefault.Name = "btDefault";
			this.btDefault.Size = new System.Drawing.Size(96, 24);
			this.btDefault.TabIndex = 0;
			this.btDefault.Text = "#Default#";
			this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
			// 
			// pnlMain
			// 
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(664, 292);
			this.pnlMain.TabIndex = 1;
			// 
			// ctrlBaseContainerWithTree
			// 
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.tvMenu);
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.ctrlHeader);
			this.Name = "ctrlBaseContainerWithTree";
			this.Size = new System.Drawing.Size(832, 448);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region variables of header and buttons
		/// <summary>
		/// Variables (or label names) of the header's device name, description and picture.
		/// </summary>
		protected void SetHeaderVariables(string name, string description, string picture)
		{
			ctrlHeader.VariableDeviceName			= name;
			ctrlHeader.VariableDeviceDescription	= description;
			ctrlHeader.VariableDeviceLogo			= picture;
		}

		/// <summary>
		/// Label names of the Close, Apply, Discard and Default buttons.
		/// </summary>
		protected void SetButtonVariables(string close, string apply, string discard, string defaultvalues)
		{
			m_ButtonVariables = new string[] { close, apply, discard, defaultvalues };
			SetButtonTexts();
		}

		private void SetButtonTexts()
		{
			if(Dtm == null)
				return;

			Button[] buttons = new Button[] { btClose, btApply, btDiscard, btDefault };
			for(int i = 0; i < buttons.Length; i++)
			{
				if(m_ButtonVariables[i] != "")
				{
					buttons[i].Text = Dtm.BOModule.GetLabel(m_ButtonVariables[i]);
				}
			}
		}
		#endregion

		protected override void OnInitialized()
		{
			base.OnInitialized();
			SetButtonTexts();
			HookTextBoxes(pnlMain);
			UpdateButtons();
		}

		#region tree
		/// <summary>
		/// Adds an entry below the last entry of the level above. Its text is the label of menuVar;
		/// selecting it shows the page named pageVar (or menuVar when there is none).
		/// </summary>
		protected void AddTreeItem(string menuVar, int level)
		{
			AddTreeItem(menuVar, level, null);
		}

		protected void AddTreeItem(string menuVar, int level, string pageVar)
		{
			string text = (Dtm != null ? Dtm.BOModule.GetLabel(menuVar) : menuVar);
			TreeNode node = new TreeNode(text);
			node.Name = menuVar;
			node.Tag = (pageVar != null ? pageVar : menuVar);

			if(level <= 0 || m_LastNodes.Count < level)
			{
				level = (level <= 0 ? 0 : m_LastNodes.Count);
			}
			if(level == 0)
			{
				tvMenu.Nodes.Add(node);
			}
			else
			{
				m_LastNodes[level - 1].Nodes.Add(node);
			}

			if(m_LastNodes.Count > level)
			{
				m_LastNodes.RemoveRange(level, m_LastNodes.Count - level);
			}
			m_LastNodes.Add(node);
			tvMenu.ExpandAll();
		}

		private void tvMenu_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(e.Node != null)
			{
				ShowDisplay((string)e.Node.Tag);
			}
		}
		#endregion

		#region buttons and write mode
		/// <summary>
		/// The pages forward the changes of their controls here.
		/// </summary>
		protected void OnDisplayChanged(object sender, string variableName, object value)
		{
			UpdateButtons();
		}

		private void OnPendingValuesChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		/// <summary>
		/// Typing into a text box enables Apply and Discard at once, so they can be clicked
		/// (the box confirms its edit when it loses the focus to the button).
		/// </summary>
		private void HookTextBoxes(Control root)
		{
			foreach(Control control in root.Controls)
			{
				if(control is BaseTextBox)
				{
					control.TextChanged += new EventHandler(OnTextBoxChanged);
				}
				HookTextBoxes(control);
			}
		}

		private void OnTextBoxChanged(object sender, EventArgs e)
		{
			if(((Control)sender).Focused)
			{
				btApply.Enabled		= true;
				btDiscard.Enabled	= true;
			}
		}

		private void UpdateButtons()
		{
			btApply.Enabled		= HasPendingValues;
			btDiscard.Enabled	= HasPendingValues;
		}

		private void btClose_Click(object sender, System.EventArgs e)
		{
			Form form = FindForm();
			if(form != null)
			{
				form.Close();
			}
		}

		private void btApply_Click(object sender, System.EventArgs e)
		{
			ApplyValues();
		}

		private void btDiscard_Click(object sender, System.EventArgs e)
		{
			DiscardValues();
		}

		private void btDefault_Click(object sender, System.EventArgs e)
		{
			DiscardValues();
			((BaseBo)Dtm.BOModule).ResetAllValuesToDefault(CMSG_RESETDEFAULTS);
			RefreshControls();
		}
		#endregion
	}
}
