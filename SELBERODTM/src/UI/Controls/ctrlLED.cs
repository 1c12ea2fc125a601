/*
 * A small round or square indicator whose lit state comes from one variable, resolved by
 * VariableName through a VariableBinding that calls RefreshValue back. Bind passes the container
 * and name to the binding and evaluates at once. RefreshValue turns the bound value into lit or
 * unlit and repaints only when that state flips. OnPaint draws from m_Lit and the appearance flags
 * alone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CWGenericBase;
using CWGuiControls;
using CWGuiControls.Container;
using CWGuiControls.GenericControl;
using SDKTYPELIBLib;

namespace SELBERO.DTM.UI.Controls
{
	/// <summary>
	/// Colour of a lit LED. eLEDColorNone: the LED shows no colour.
	/// </summary>
	public enum enumLEDColor
	{
		/// <summary>
		/// With no colour a lit LED is drawn DarkGray, the same as an unlit one.
		/// </summary>
		eLEDColorNone = 0,
		eLEDColorGreen,
		eLEDColorRed
	}

	/// <summary>
	/// A LED bound to a variable by name: lit in FixColor while the value is non-zero (or true),
	/// grey otherwise. With UseValidity it stays grey while the variable is invalid.
	/// </summary>
	[ComVisible(false)]
	public class ctrlLED : System.Windows.Forms.UserControl, IBaseGuiControl
	{
		private VariableBinding	m_Binding;
		private string			m_VariableName		= "";
		private enumLEDColor	m_FixColor			= enumLEDColor.eLEDColorNone;
		private bool			m_UseValidity		= true;
		private bool			m_DrawBorder		= true;
		private bool			m_GradientFill		= true;
		private bool			m_GrayTransparent	= false;
		private bool			m_Rectangular		= false;
		private bool			m_Lit				= false;

		public ctrlLED()
		{
			// Created first, because the VariableName setter and RefreshValue read it.
			m_Binding = new VariableBinding(this, new MethodInvoker(RefreshValue));
			// Double buffering avoids flicker, and ResizeRedraw repaints the shape when the
			// control is resized.
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.Size = new Size(12, 12);
		}

		#region properties
		[DefaultValue(enumSDKAccessType.SDKREADONLYACCESS)]
		public enumSDKAccessType AccessType { get; set; }

		[DefaultValue(enumSDKLabelUsage.Usage_NORMALLABEL)]
		public enumSDKLabelUsage LabelUsage { get; set; }

		public string VariableName
		{
			get
			{
				return(m_VariableName);
			}
			set
			{
				m_VariableName = (value == null ? "" : value);
				// Rebinds only once a container is known; before that the name is just stored for
				// the next Bind.
				if(m_Binding.Container != null)
				{
					Bind(m_Binding.Container);
				}
			}
		}

		public enumLEDColor FixColor
		{
			get
			{
				return(m_FixColor);
			}
			set
			{
				m_FixColor = value;
				Invalidate();
			}
		}

		public bool UseValidity
		{
			get
			{
				return(m_UseValidity);
			}
			set
			{
				m_UseValidity = value;
				RefreshValue();
			}
		}

		public bool DrawBorder
		{
			get { return(m_DrawBorder); }
			set { m_DrawBorder = value; Invalidate(); }
		}

		public bool GradientFill
		{
			get { return(m_GradientFill); }
			set { m_GradientFill = value; Invalidate(); }
		}

		/// <summary>
		/// An unlit LED is not filled at all (only its border is drawn).
		/// </summary>
		public bool GrayTransparent
		{
			get { return(m_GrayTransparent); }
			set { m_GrayTransparent = value; Invalidate(); }
		}

		public bool Rectangular
		{
			get { return(m_Rectangular); }
			set { m_Rectangular = value; Invalidate(); }
		}
		#endregion

		#region IBaseGuiControl
		public void Bind(CWFDTGuiControlContainer container)
		{
			m_Binding.Bind(container, m_VariableName);
			RefreshValue();
		}

		public void Unbind()
		{
			m_Binding.Unbind();
		}

		public void RefreshValue()
		{
			if(IsDisposed)
				return;

			bool lit = false;
			CWGenericDataType variable = m_Binding.Variable;
			// The variable is read only when it exists and, with UseValidity, is valid; otherwise
			// the LED stays unlit. Examples: true is lit; "0.5" is lit; "abc" fails to parse and
			// is unlit; an integer 0 is unlit; null is unlit.
			if(variable != null && (m_UseValidity == false || variable.Validity))
			{
				object value = m_Binding.CurrentValue;
				if(value is bool)
				{
					lit = (bool)value;
				}
				else if(value is string)
				{
					float f;
					lit = (float.TryParse((string)value, out f) && f != 0.0f);
				}
				else if(value != null)
				{
					lit = (Convert.ToDouble(value) != 0.0);
				}
			}
			// Comparing with the last state skips the repaint when a new value gives the same
			// result.
			if(lit != m_Lit)
			{
				m_Lit = lit;
				Invalidate();
			}
		}
		#endregion

		private Color LitColor
		{
			get
			{
				switch(m_FixColor)
				{
					case enumLEDColor.eLEDColorGreen:
						return(Color.Lime);
					case enumLEDColor.eLEDColorRed:
						return(Color.Red);
					default:
						return(Color.DarkGray);
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Width - 1 and Height - 1 keep the right and bottom edges of the border inside the
			// control. At a width or height of 1 or less the rectangle is empty and nothing is
			// drawn.
			Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
			if(rect.Width <= 0 || rect.Height <= 0)
				return;

			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			// An unlit LED with GrayTransparent gets no fill, so only the border shows, if it is
			// drawn.
			if(m_Lit || m_GrayTransparent == false)
			{
				Color color = (m_Lit ? LitColor : Color.DarkGray);
				// The gradient runs diagonally from a very light tint of the colour at the top
				// left to the full colour at the bottom right.
				using(Brush brush = (m_GradientFill ? (Brush)new LinearGradientBrush(rect, ControlPaint.LightLight(color), color, LinearGradientMode.ForwardDiagonal) : new SolidBrush(color)))
				{
					if(m_Rectangular)
						e.Graphics.FillRectangle(brush, rect);
					else
						e.Graphics.FillEllipse(brush, rect);
				}
			}
			if(m_DrawBorder)
			{
				if(m_Rectangular)
					e.Graphics.DrawRectangle(Pens.DimGray, rect);
				else
					e.Graphics.DrawEllipse(Pens.DimGray, rect);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				Unbind();
			}
			base.Dispose(disposing);
		}
	}
}
