/*
 * Shows one of three pictures, each 300 by 90 at the same spot, by bringing the chosen one to the
 * front of the z-order. Setting Mode picks the picture. Until Mode is set, picData0 shows, because
 * it was added first and so sits in front.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SELBERO.DTM.UI.Controls
{
	/// <summary>
	/// Zusammenfassung für ctrlModeAnalog.
	/// </summary>
	[ComVisible(false)]
	public class ctrlModeAnalog : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox picData0;
		private System.Windows.Forms.PictureBox picData1;
		private System.Windows.Forms.PictureBox picData2;
		
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private int m_Mode = 0;


		public ctrlModeAnalog()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ctrlModeAnalog));
			this.picData0 = new System.Windows.Forms.PictureBox();
			this.picData1 = new System.Windows.Forms.PictureBox();
			this.picData2 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// picData0
			// 
			this.picData0.BackColor = System.Drawing.Color.Transparent;
			this.picData0.Image = ((System.Drawing.Image)(resources.GetObject("picData0.Image")));
			this.picData0.Location = new System.Drawing.Point(0, 0);
			this.picData0.Name = "picData0";
			this.picData0.Size = new System.Drawing.Size(300, 90);
			this.picData0.TabIndex = 1;
			this.picData0.TabStop = false;
			// 
			// picData1
			// 
			this.picData1.BackColor = System.Drawing.Color.Transparent;
			this.picData1.Image = ((System.Drawing.Image)(resources.GetObject("picData1.Image")));
			this.picData1.Location = new System.Drawing.Point(0, 0);
			this.picData1.Name = "picData1";
			this.picData1.Size = new System.Drawing.Size(300, 90);
			this.picData1.TabIndex = 3;
			this.picData1.TabStop = false;
			// 
			// picData2
			// 
			this.picData2.BackColor = System.Drawing.Color.Transparent;
			this.picData2.Image = ((System.Drawing.Image)(resources.GetObject("picData2.Image")));
			this.picData2.Location = new System.Drawing.Point(0, 0);
			this.picData2.Name = "picData2";
			this.picData2.Size = new System.Drawing.Size(300, 90);
			this.picData2.TabIndex = 4;
			this.picData2.TabStop = false;
			// 
			// ctrlModeAnalog
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.picData0);
			this.Controls.Add(this.picData1);
			this.Controls.Add(this.picData2);
			this.Name = "ctrlModeAnalog";
			this.Size = new System.Drawing.Size(300, 90);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// DefaultValue is only designer metadata; the field initialiser is what makes the mode
		/// start at 0.
		/// </summary>
		[DefaultValue(0)]
		public int Mode
		{
			get
			{
				return(m_Mode);
			}
			set
			{
				m_Mode = value;

				// Any value other than 1 or 2 shows picData0. For example, 7 shows picData0 while
				// the getter still returns 7.
				switch (m_Mode)
				{
					case 1:
						picData1.BringToFront();
						break;
			
					case 2:
						picData2.BringToFront();
						break;

					default:
						picData0.BringToFront();
						break;
				}
			}
		}
	}
}
