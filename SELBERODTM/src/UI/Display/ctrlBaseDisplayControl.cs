using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CWGuiControls;

namespace SELBERO.DTM.UI.Display
{
	/// <summary>
	/// Base of every display page. A page is known by its display name (a VAR menu name); the
	/// container shows the page whose name matches (IBaseDisplay). Pages attach OnVarChanged to the
	/// OnChanged of their controls and so pass every edit on through their own OnChanged.
	/// </summary>
	[ComVisible(false)]
	public class ctrlBaseDisplayControl : System.Windows.Forms.UserControl, IBaseDisplay
	{
		private string		m_DisplayName		= "";
		private Rectangle	m_ClipRectangle		= Rectangle.Empty;

		/// <summary>
		/// Raised when a control of the page reports a changed value.
		/// </summary>
		public event DelegateOnChanged OnChanged;

		public ctrlBaseDisplayControl(string displayName, bool autoScroll)
		{
			m_DisplayName	= displayName;
			AutoScroll		= autoScroll;
		}

		/// <summary>
		/// Pages shared by several menu entries (the outputs) set their name after construction.
		/// </summary>
		public void SetDisplayName(string displayName)
		{
			m_DisplayName = displayName;
		}

		[Browsable(false)]
		public string DisplayName
		{
			get
			{
				return(m_DisplayName);
			}
		}

		/// <summary>
		/// An empty rectangle shows the whole page, otherwise only this part of it is drawn.
		/// </summary>
		public Rectangle ClipRectangle
		{
			get
			{
				return(m_ClipRectangle);
			}
			set
			{
				m_ClipRectangle = value;
				Region = (value.IsEmpty ? null : new Region(value));
			}
		}

		/// <summary>
		/// Handler the pages attach to their controls: forwards the change to the page's listeners.
		/// </summary>
		protected void OnVarChanged(object sender, string variableName, object value)
		{
			if(OnChanged != null)
			{
				OnChanged(sender, variableName, value);
			}
		}
	}
}
