/*
 * Paints a panel with a vertical two-color gradient background, a 2 px border and one text string.
 * The text can run vertically or horizontally at any of the nine ContentAlignment positions. Every
 * appearance setter stores its value and invalidates, and OnPaint and OnPaintBackground rebuild
 * the drawing from the fields. BackColor and BorderStyle are overridden so that assignments to
 * them are ignored; the gradient and the drawn border take their place.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
	public class Panel : System.Windows.Forms.Panel
	{
		private ContentAlignment textAlign;
		private Color backgroundHighColor;
		private Color backgroundLowColor;
		private Color borderColor;
		private Color textColor;
		private StringDirection stringDirection;
		/// <summary>
		/// This field backs the Text property below, which hides the inherited Text. Setting it
		/// leaves the base control's own text unchanged.
		/// </summary>
		private string text;

		[
		Browsable(true),
		]
		public string Text
		{
			get{return text;}
			set{text=value;Invalidate();}
		}
		[
		Category("Appearance"),
		DefaultValue(typeof(ContentAlignment),"BottomRight"),
		Description("Determines position of the text within panel")
		]
		public ContentAlignment TextAlign
		{
			get{return textAlign;}
			set{textAlign=value;this.Invalidate();}
		}
		[
		Category("Appearance"),
		DefaultValue(StringDirection.Vertical),
		Description("Direction of the Text"),
		]
		public StringDirection StringDirection
		{
			get{return this.stringDirection;}
			set
			{
				this.stringDirection=value;
				this.Invalidate();
			}
		}
		[
		Category("Appearance"),
		DefaultValue(typeof(Color),"Gainsboro"),
		Description("High color used on to give gradient background effect")
		]
		public Color BackgroundHighColor
		{
			get{return this.backgroundHighColor;}
			set
			{
				this.backgroundHighColor=value;
				this.Invalidate();
			}
		}
		[
		Category("Appearance"),
		DefaultValue(typeof(Color),"White"),
		Description("Low color used on to give gradient background effect")
		]
		public Color BackgroundLowColor
		{
			get{return this.backgroundLowColor;}
			set
			{
				this.backgroundLowColor=value;
				this.Invalidate();
			}
		}
		[
		Category("Appearance"),
		DefaultValue(typeof(Color),"Silver"),
		Description("Color of panel border")
		]
		public Color BorderColor
		{
			get{return this.borderColor;}
			set
			{
				this.borderColor=value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// The setter discards the value, so BackColor always reports the base value while the
		/// gradient covers the background.
		/// </summary>
		public override Color BackColor 
		{
			get{return base.BackColor;}
			set{;}
		}
		[
		Category("Appearance"),
		DefaultValue(typeof(Color),"Black"),
		Description("Color of panel text")
		]
		public Color TextColor
		{
			get{return this.textColor;}
			set
			{
				this.textColor=value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// This always reads None and ignores assignments, so the base panel never draws its own
		/// border over the one drawn in OnPaint.
		/// </summary>
		public new BorderStyle BorderStyle
		{
			get
			{
				return BorderStyle.None;
			}
			set
			{;}
		}
		/// <summary>
		/// These values match the DefaultValue attributes on the properties, so the designer treats
		/// them as unchanged.
		/// </summary>
		public Panel()
		{
			this.textAlign=ContentAlignment.BottomRight;
			this.backgroundHighColor=Color.Gainsboro;
			this.backgroundLowColor=Color.White;
			this.borderColor=Color.Silver;
			this.textColor=Color.Black;
			this.stringDirection=StringDirection.Vertical;
			this.SetStyle(ControlStyles.UserPaint,true);

			this.Font = new Font("Microsoft Sans Serif", 36, FontStyle.Bold,
				GraphicsUnit.Point, ((System.Byte)(162)));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Both rectangles are inset by 1 px. The 2 px pen is centered on rect1's edge, and
			// rect2 is the layout box for the text.
			Rectangle rect1=new Rectangle(1,1,Width-2,Height-2);
			Rectangle rect2=new Rectangle(1,1,Width-2,Height-2);

			SolidBrush brush1=new SolidBrush(this.textColor);
			Pen p=new Pen(borderColor,2);
			e.Graphics.DrawRectangle(p,rect1);
			StringFormat sFormat=new StringFormat();
			if (stringDirection==StringDirection.Vertical)
				sFormat.FormatFlags=StringFormatFlags.DirectionVertical;

			// For vertical text Alignment follows the row of TextAlign: Top is Near, Middle is
			// Center, and Bottom falls to Far.
			if (textAlign==ContentAlignment.TopCenter || textAlign==ContentAlignment.TopLeft|| textAlign==ContentAlignment.TopRight) 
					sFormat.Alignment=StringAlignment.Near;
			else if (textAlign==ContentAlignment.MiddleCenter || textAlign==ContentAlignment.MiddleLeft || textAlign==ContentAlignment.MiddleRight)
				sFormat.Alignment=StringAlignment.Center;
			else
				sFormat.Alignment=StringAlignment.Far;

			// For vertical text, LineAlignment follows the column of TextAlign: Left is Near,
			// Center is Center, and Right falls to Far. The default, BottomRight, gives Far on
			// both axes.
			if (textAlign==ContentAlignment.BottomLeft || textAlign==ContentAlignment.TopLeft || textAlign==ContentAlignment.MiddleLeft)
				sFormat.LineAlignment=StringAlignment.Near; 
			else if (textAlign==ContentAlignment.MiddleCenter || textAlign==ContentAlignment.TopCenter || textAlign==ContentAlignment.BottomCenter)
				sFormat.LineAlignment =StringAlignment.Center; 
			else
				sFormat.LineAlignment=StringAlignment.Far;
			// Horizontal text keeps the axes unswapped, so Alignment takes the column and
			// LineAlignment the row.
			if (stringDirection==StringDirection.Horizontal)
			{
				// Example: MiddleRight gives Alignment Center and LineAlignment Far above. After
				// the swap the text is right-aligned and vertically centered.
				StringAlignment alignment=sFormat.Alignment;
				sFormat.Alignment=sFormat.LineAlignment;
				sFormat.LineAlignment=alignment;
			}

			e.Graphics.DrawString(this.Text,this.Font,brush1,rect2,sFormat);
			p.Dispose();
			brush1.Dispose();
		}
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// Creating a gradient brush over an empty ClientRectangle throws, so a panel sized to
			// zero width or height paints no background.
			if (this.ClientRectangle.Width==0 || this.ClientRectangle.Height==0)
				return;
			// In Vertical mode the gradient runs from the high color at the top to the low color
			// at the bottom.
			LinearGradientBrush brush1=new LinearGradientBrush(this.ClientRectangle,
				backgroundHighColor,backgroundLowColor,LinearGradientMode.Vertical);
			pevent.Graphics.FillRectangle(brush1,this.ClientRectangle);
			brush1.Dispose();
		}
	}
}
