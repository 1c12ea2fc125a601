/*
 * Switches between two stacked 300 by 90 pictures according to the exclusive-or of Inverted and
 * SwitchNegativ, bringing the chosen one to the front. Each setter stores its flag and redraws.
 * Because picData1 is added first, it starts in front, and the pictures are only reordered once
 * either property is assigned.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SELBERO.DTM.UI.Controls
{
	/// <summary>
	/// Zusammenfassung für ctrlModeSwitchpoint.
	/// </summary>
	[ComVisible(false)]
	public class ctrlModeSwitchpoint : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox picData1;
		private System.Windows.Forms.PictureBox picData0;
		
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private bool m_Inverted = false;
		private bool m_SwitchNegativ = false;


		public ctrlModeSwitchpoint()
		{
			// Dieser Aufruf ist für den Windows Form Designer erforderlich.
			InitializeComponent();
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
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ctrlModeSwitchpoint));
			this.picData1 = new System.Windows.Forms.PictureBox();
			this.picData0 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// picData1
			// 
			this.picData1.BackColor = System.Drawing.Color.Transparent;
			this.picData1.Image = ((System.Drawing.Image)(resources.GetObject("picData1.Image")));
			this.picData1.Location = new System.Drawing.Point(0, 0);
			this.picData1.Name = "picData1";
			this.picData1.Size = new System.Drawing.Size(300, 90);
			this.picData1.TabIndex = 1;
			this.picData1.TabStop = false;
			// 
			// picData0
			// 
			this.picData0.BackColor = System.Drawing.Color.Transparent;
			this.picData0.Image = ((System.Drawing.Image)(resources.GetObject("picData0.Image")));
			this.picData0.Location = new System.Drawing.Point(0, 0);
			this.picData0.Name = "picData0";
			this.picData0.Size = new System.Drawing.Size(300, 90);
			this.picData0.TabIndex = 2;
			this.picData0.TabStop = false;
			// 
			// ctrlModeSwitchpoint
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.picData1);
			this.Controls.Add(this.picData0);
			this.Name = "ctrlModeSwitchpoint";
			this.Size = new System.Drawing.Size(300, 90);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The result is Inverted exclusive-or SwitchNegativ. For example, Inverted false and
		/// SwitchNegativ true gives Inv true, so picData1 is shown; both false shows picData0.
		/// </summary>
		private void UpdatePicture()
		{
			bool Inv = m_Inverted;
			if(m_SwitchNegativ)
			{
				Inv = !Inv;
			}
			if(Inv == true)
			{
				picData1.BringToFront();
			}
			else
			{
				picData0.BringToFront();
			}
		}
		public bool Inverted
		{
			get
			{
				return(m_Inverted);
			}
			set
			{
				m_Inverted = value;
				UpdatePicture();
			}
		}
		public bool SwitchNegativ
		{
			get
			{
				return(m_SwitchNegativ);
			}
			set
			{
				// Each assignment triggers UpdatePicture, so the shown picture always matches both
				// current flags.
				m_SwitchNegativ = value;
				UpdatePicture();
			}
		}

	}
}
