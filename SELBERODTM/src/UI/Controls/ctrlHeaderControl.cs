/*
 * Shows a device picture, a name and a description in a fixed 456x90 layout, either set directly
 * through SetDeviceName, SetDeviceDescription and SetDeviceLogo or filled from three variables
 * looked up by name in the container's business object. Bind resolves the three names once into
 * m_Variables, subscribes OnVariableChanged to each variable found and then refreshes. Unbind
 * removes those subscriptions and clears the array and the container. Setting any Variable...
 * property rebinds when a container is known, so the lookup follows the new name. A change event
 * raised on another thread is posted to the UI thread before RefreshValue runs.
 */
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CWGenericBase;
using CWGuiControls;
using CWGuiControls.Container;

namespace SELBERO.DTM.UI.Controls
{
	/// <summary>
	/// Header of the screens and dialogs: device picture, device name and description.
	/// Inside a GUI container the three Variable... names are bound to the DTM's business object:
	/// a name of a variable shows its value (the picture variable holds the picture's file), any
	/// other name shows its label text. The dialogs set the texts and the picture directly.
	/// </summary>
	[ComVisible(false)]
	public class ctrlHeaderControl : System.Windows.Forms.UserControl, IBaseGuiControl
	{
		private System.Windows.Forms.PictureBox	picDeviceLogo;
		private System.Windows.Forms.Label		lblDeviceName;
		private System.Windows.Forms.Label		lblDeviceDescription;

		private string							m_VariableDeviceName			= "";
		private string							m_VariableDeviceDescription		= "";
		private string							m_VariableDeviceLogo			= "";
		private CWFDTGuiControlContainer		m_Container						= null;
		/// <summary>
		/// Empty until Bind finds a business object; RefreshValue needs exactly three entries, so
		/// an unbound header keeps whatever was set directly. An entry is null when its name
		/// matches no object.
		/// </summary>
		private CWGenericDataType[]				m_Variables						= new CWGenericDataType[0];

		public ctrlHeaderControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.picDeviceLogo = new System.Windows.Forms.PictureBox();
			this.lblDeviceName = new System.Windows.Forms.Label();
			this.lblDeviceDescription = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// picDeviceLogo
			// 
			this.picDeviceLogo.BackColor = System.Drawing.Color.Transparent;
			this.picDeviceLogo.Location = new System.Drawing.Point(4, 4);
			this.picDeviceLogo.Name = "picDeviceLogo";
			this.picDeviceLogo.Size = new System.Drawing.Size(80, 80);
			this.picDeviceLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picDeviceLogo.TabStop = false;
			// 
			// lblDeviceName
			// 
			this.lblDeviceName.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDeviceName.Location = new System.Drawing.Point(92, 8);
			this.lblDeviceName.Name = "lblDeviceName";
			this.lblDeviceName.Size = new System.Drawing.Size(360, 28);
			this.lblDeviceName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			// 
			// lblDeviceDescription
			// 
			this.lblDeviceDescription.Location = new System.Drawing.Point(92, 40);
			this.lblDeviceDescription.Name = "lblDeviceDescription";
			this.lblDeviceDescription.Size = new System.Drawing.Size(360, 44);
			this.lblDeviceDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			// 
			// ctrlHeaderControl
			// 
			this.Controls.Add(this.lblDeviceDescription);
			this.Controls.Add(this.lblDeviceName);
			this.Controls.Add(this.picDeviceLogo);
			this.Name = "ctrlHeaderControl";
			this.Size = new System.Drawing.Size(456, 90);
			this.ResumeLayout(false);
		}

		#region properties
		public string VariableDeviceName
		{
			get { return(m_VariableDeviceName); }
			set { m_VariableDeviceName = (value == null ? "" : value); Rebind(); }
		}

		public string VariableDeviceDescription
		{
			get { return(m_VariableDeviceDescription); }
			set { m_VariableDeviceDescription = (value == null ? "" : value); Rebind(); }
		}

		public string VariableDeviceLogo
		{
			get { return(m_VariableDeviceLogo); }
			set { m_VariableDeviceLogo = (value == null ? "" : value); Rebind(); }
		}
		#endregion

		#region public methods
		/// <summary>
		/// Shows the picture of the file ("" or a missing file: no picture).
		/// </summary>
		public void SetDeviceLogo(string path)
		{
			// The old image is detached before it is disposed, so the box never holds a disposed
			// image; an empty or missing path leaves the box empty.
			Image old = picDeviceLogo.Image;
			picDeviceLogo.Image = null;
			if(old != null)
			{
				old.Dispose();
			}
			if(File.Exists(path))
			{
				// Loaded from a copy in memory, so the file is not kept open.
				picDeviceLogo.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
			}
		}

		public void SetDeviceName(string text)
		{
			lblDeviceName.Text = text;
		}

		public void SetDeviceDescription(string text)
		{
			lblDeviceDescription.Text = text;
		}
		#endregion

		#region IBaseGuiControl
		public void Bind(CWFDTGuiControlContainer container)
		{
			// Dropping the old subscriptions first keeps a repeated Bind (for example from Rebind)
			// from attaching the handler twice.
			Unbind();
			m_Container = container;
			// m_Container is kept even without a business object, so a later property change
			// retries Bind with the same container.
			CWBaseBO bo = (container != null && container.Dtm != null ? container.Dtm.BOModule : null);
			if(bo == null)
				return;

			// The order matters: RefreshValue reads index 0 as the name, 1 as the description and
			// 2 as the picture.
			m_Variables = new CWGenericDataType[] { bo.GetObjectByName(m_VariableDeviceName), bo.GetObjectByName(m_VariableDeviceDescription), bo.GetObjectByName(m_VariableDeviceLogo) };
			foreach(CWGenericDataType variable in m_Variables)
			{
				if(variable != null)
				{
					variable.OnChanged += new ObjectChanged(OnVariableChanged);
				}
			}
			RefreshValue();
		}

		public void Unbind()
		{
			foreach(CWGenericDataType variable in m_Variables)
			{
				if(variable != null)
				{
					variable.OnChanged -= new ObjectChanged(OnVariableChanged);
				}
			}
			m_Variables = new CWGenericDataType[0];
			m_Container = null;
		}

		public void RefreshValue()
		{
			if(IsDisposed || m_Container == null || m_Container.Dtm == null || m_Variables.Length != 3)
				return;

			CWBaseBO bo = m_Container.Dtm.BOModule;
			if(m_VariableDeviceName != "")
			{
				// An empty name leaves the text as it is. A name that matches a variable shows
				// that variable's String value. A name that matches none shows bo.GetLabel of that
				// name.
				SetDeviceName(m_Variables[0] != null ? m_Variables[0].String : bo.GetLabel(m_VariableDeviceName));
			}
			if(m_VariableDeviceDescription != "")
			{
				SetDeviceDescription(m_Variables[1] != null ? m_Variables[1].String : bo.GetLabel(m_VariableDeviceDescription));
			}
			if(m_VariableDeviceLogo != "")
			{
				// Without a picture variable the path is "", which clears the picture.
				SetDeviceLogo(m_Variables[2] != null ? m_Variables[2].String : "");
			}
		}
		#endregion

		private void Rebind()
		{
			if(m_Container != null)
			{
				Bind(m_Container);
			}
		}

		private void OnVariableChanged(CWGenericDataType changed)
		{
			if(IsDisposed)
				return;
			// Without a window handle BeginInvoke cannot be used, so the event is not passed on,
			// and the next Bind or RefreshValue shows the current values.
			if(InvokeRequired)
			{
				if(IsHandleCreated)
				{
					BeginInvoke(new MethodInvoker(RefreshValue));
				}
				return;
			}
			RefreshValue();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				Unbind();
				// Disposes the image still shown.
				SetDeviceLogo("");
			}
			base.Dispose(disposing);
		}
	}
}
