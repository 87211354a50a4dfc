/*
 * Owner-draws a radio button with its own 12 px circle, gradient fills for the normal, hover and
 * pressed looks, a filled dot when checked, and text beside the circle. A private state field is
 * written by the mouse handlers and read by OnPaint. Each handler invalidates only the 12 by 12
 * circle area, so hover changes do not repaint the text. getBoxStart places the circle from
 * CheckAlign, and getTextArea uses that position to find the space left for text. When Appearance
 * is Button, painting is left to the base control.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
	[
	ToolboxBitmap (typeof (RadioButton)),
	ToolboxItem (true)
	]
	public class RadioButton : System.Windows.Forms.RadioButton
	{
		public enum RadioButtonStates
		{
			Normal,
			Hover,
			Pressed
		}
		/// <summary>
		/// These colors are static, so all instances share them and changing one affects every
		/// radio button at its next repaint.
		/// </summary>
		public static Color activeBorderColor=Color.FromArgb(28,81,128);
		public static Color passiveBorderColor=Color.FromArgb(204,202,189);
		public static Color DisabledTextColor=Color.FromArgb(161,161,146);
		public static Color highColor=Color.FromArgb(220,220,215);
		public static Color lowColor=Color.FromArgb(255,255,255);		
		public static Color hoverHighColor=Color.FromArgb(248,179,48);
		public static Color hoverLowColor=Color.FromArgb(255,240,207);
		public static Color clickHighColor=Color.FromArgb(176,176,167);
		public static Color clickLowColor=Color.FromArgb(241,239,223);
		public static Color ActiveMarkColor=Color.FromArgb(33,161,33);
		public static Color PassiveMarkColor=Color.FromArgb(200,200,187);

		private RadioButtonStates radioButtonState=RadioButtonStates.Normal;

		/// <summary>
		/// X stays 0 for left alignments, (Width-12)/2 for center and Width-13 for right. Y stays 0
		/// for top, (Height-12)/2-1 for middle and Height-13 for bottom. For a 100 by 24 control
		/// with MiddleLeft this gives (0, 5).
		/// </summary>
		private Point getBoxStart()
		{
			Point startPoint=new Point(0,0);
			//align X
			if (this.CheckAlign ==ContentAlignment.MiddleCenter || this.CheckAlign ==ContentAlignment.BottomCenter || this.CheckAlign ==ContentAlignment.TopCenter)
				startPoint.X=(this.ClientRectangle.Width-12)/2;
			else if (this.CheckAlign ==ContentAlignment.BottomRight || this.CheckAlign ==ContentAlignment.MiddleRight || this.CheckAlign ==ContentAlignment.TopRight)
				startPoint.X=this.ClientRectangle.Width-13;

			//align Y
			if (this.CheckAlign ==ContentAlignment.MiddleCenter || this.CheckAlign ==ContentAlignment. MiddleLeft|| this.CheckAlign ==ContentAlignment.MiddleRight)
				startPoint.Y=(this.ClientRectangle.Height-12)/2-1;
			else if (this.CheckAlign ==ContentAlignment.BottomCenter || this.CheckAlign ==ContentAlignment.BottomLeft|| this.CheckAlign ==ContentAlignment.BottomRight)
				startPoint.Y=this.ClientRectangle.Height-13;

			return startPoint;
		}
		/// <summary>
		/// Left alignments take the full height to the right of the circle, and right alignments
		/// take everything but the last 15 px. Top and bottom centers give up 15 px of height, and
		/// MiddleCenter uses the whole client area, with the circle overlapping the text. With the
		/// circle at x 0 and a width of 100, the left case yields a box at x 12 that is 88 wide.
		/// </summary>
		private Rectangle getTextArea()
		{
			Point ePoint=getBoxStart();
			Point startPoint=new Point(0,0);
			Size lastSize=new Size(0,0);
			//align X & Y
			if (this.CheckAlign==ContentAlignment.BottomLeft || this.CheckAlign==ContentAlignment.MiddleLeft || this.CheckAlign==ContentAlignment.TopLeft)
			{
				startPoint.X=ePoint.X+12;
				startPoint.Y=0;
				lastSize.Height=this.ClientRectangle.Height;
				lastSize.Width=this.ClientRectangle.Width-ePoint.X-12;
			}
			else if (this.CheckAlign==ContentAlignment.BottomRight || this.CheckAlign==ContentAlignment.MiddleRight || this.CheckAlign==ContentAlignment.TopRight)
			{
				startPoint.X=0;
				startPoint.Y=0;
				lastSize.Height=this.ClientRectangle.Height;
				lastSize.Width=this.ClientRectangle.Width-15;
			}
			else if (this.CheckAlign==ContentAlignment.BottomCenter)
			{
				startPoint.X=0;
				startPoint.Y=0;
				lastSize.Height=this.ClientRectangle.Height-15;
				lastSize.Width=this.ClientRectangle.Width;
			}
			else if (this.CheckAlign==ContentAlignment.TopCenter)
			{
				startPoint.X=0;
				startPoint.Y=13;
				lastSize.Height=this.ClientRectangle.Height-15;
				lastSize.Width=this.ClientRectangle.Width;
			}
			else if (this.CheckAlign==ContentAlignment.MiddleCenter)
			{
				startPoint.X=0;
				startPoint.Y=0;
				lastSize.Height=this.ClientRectangle.Height;
				lastSize.Width=this.ClientRectangle.Width;
			}
			return new Rectangle(startPoint,lastSize);
		}
		protected override void OnPaint(PaintEventArgs pevent)
		{
			if (this.Appearance==System.Windows.Forms.Appearance.Normal)
			{
				this.OnPaintBackground(pevent);
				SolidBrush brush1;
				Pen p1;
				Point startPoint=getBoxStart();
				// Hover draws the normal fill and then a ring on top of it. Pressed replaces the
				// fill entirely.
				if (radioButtonState==RadioButtonStates.Normal)
				{
					this.drawNormal(pevent.Graphics);
				}
				else if (radioButtonState==RadioButtonStates.Hover)
				{
					this.drawNormal(pevent.Graphics);
					this.drawHover(pevent.Graphics);
				}
				else if (radioButtonState==RadioButtonStates.Pressed)
				{
					this.drawPressed(pevent.Graphics);
				}
				// An unchecked button gets no dot, and a disabled checked one gets the muted dot
				// color.
				if (this.Enabled && this.Checked)
					this.drawActiveCheck(pevent.Graphics);
				else if (!this.Enabled && this.Checked)
					this.drawPassiveCheck(pevent.Graphics);
				if (this.Enabled)
				{
					brush1=new SolidBrush(this.ForeColor);
					p1=new Pen(activeBorderColor);
				}
				else
				{
					brush1=new SolidBrush(DisabledTextColor);
					p1=new Pen(passiveBorderColor);
				}

				// The 12 px outline is drawn last, so it sits over the 11 px fill, the hover ring
				// and the dot.
				GraphicsPath p=new GraphicsPath();
				p.AddArc(startPoint.X,startPoint.Y,12,12,0,360);
				pevent.Graphics.DrawPath(p1,p);
				p.Dispose();

				StringFormat sf=new StringFormat();
				sf.HotkeyPrefix=HotkeyPrefix.Show;
				// Alignment follows the column of TextAlign and LineAlignment follows its row.
				if (this.TextAlign==ContentAlignment.BottomCenter|| this.TextAlign==ContentAlignment.MiddleCenter|| this.TextAlign==ContentAlignment.TopCenter)
					sf.Alignment=StringAlignment.Center;
				else if (this.TextAlign == ContentAlignment.BottomLeft || this.TextAlign == ContentAlignment.MiddleLeft|| this.TextAlign == ContentAlignment.TopLeft)
					sf.Alignment=StringAlignment.Near;
				else if (this.TextAlign == ContentAlignment.BottomRight || this.TextAlign == ContentAlignment.MiddleRight|| this.TextAlign == ContentAlignment.TopRight)
					sf.Alignment=StringAlignment.Far;

				if (this.TextAlign== ContentAlignment.BottomCenter|| this.TextAlign== ContentAlignment.BottomLeft || this.TextAlign== ContentAlignment.BottomRight)
					sf.LineAlignment =StringAlignment.Far;
				else if (this.TextAlign== ContentAlignment.MiddleCenter|| this.TextAlign== ContentAlignment.MiddleLeft ||this.TextAlign== ContentAlignment.MiddleRight)
					sf.LineAlignment=StringAlignment.Center;
				else if (this.TextAlign== ContentAlignment.TopCenter|| this.TextAlign== ContentAlignment.TopLeft ||this.TextAlign== ContentAlignment.TopRight)
					sf.LineAlignment=StringAlignment.Near;
				// The text goes into the area the circle leaves free, so its alignment is relative
				// to that box, not to the whole control.
				pevent.Graphics.DrawString(this.Text,this.Font,brush1,this.getTextArea(),sf);
				brush1.Dispose();
				p1.Dispose();
				sf.Dispose();
			}
			else
			{
				base.OnPaint(pevent);
			}
		}

		protected override void OnMouseEnter(EventArgs ea)
		{
			base.OnMouseEnter (ea);
			radioButtonState=RadioButtonStates.Hover;
			this.Invalidate(new Rectangle(this.getBoxStart(),new Size(12,12)));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			// Other mouse buttons leave the state as it is but still repaint the circle.
			if (e.Button ==MouseButtons.Left)
				radioButtonState=RadioButtonStates.Pressed;
			this.Invalidate(new Rectangle(this.getBoxStart(),new Size(12,12)));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			// Moving back inside while the mouse is captured after dragging out turns Hover into
			// Pressed again. Moving outside shows Hover even while the button is held.
			if (this.ClientRectangle.Contains(e.X,e.Y))
			{
				if (radioButtonState==RadioButtonStates.Hover && this.Capture)
					radioButtonState=RadioButtonStates.Pressed;
			}
			else
			{
				radioButtonState=RadioButtonStates.Hover;
			}
			this.Invalidate(new Rectangle(this.getBoxStart(),new Size(12,12)));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// The state is reset before base.OnMouseUp runs, so any repaint caused by the base
			// handler already sees Hover.
			if (e.Button==MouseButtons.Left)
				radioButtonState=RadioButtonStates.Hover;
			this.Invalidate(new Rectangle(this.getBoxStart(),new Size(12,12)));
			base.OnMouseUp (e);
		}
		
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			radioButtonState=RadioButtonStates.Normal;
			this.Invalidate(new Rectangle(this.getBoxStart(),new Size(12,12)));
		}
		private void drawNormal(Graphics g)
		{
			Point startPoint=this.getBoxStart();	
			GraphicsPath p=new GraphicsPath();
			// The fill is 11 px, one less than the outline. Its gradient runs diagonally from the
			// top-left to the bottom-right corner of the 12 px box.
			p.AddArc(startPoint.X,startPoint.Y,11,11,0,360);
			LinearGradientBrush b=new LinearGradientBrush(startPoint,new Point(startPoint.X+12,startPoint.Y+12)
				,highColor,lowColor);
			g.FillPath(b,p);
			p.Dispose();
			b.Dispose();
		}
		private void drawPressed(Graphics g)
		{
			Point startPoint=this.getBoxStart();	
			GraphicsPath p=new GraphicsPath();
			p.AddArc(startPoint.X,startPoint.Y,11,11,0,360);

			LinearGradientBrush b=new LinearGradientBrush(startPoint,new Point(startPoint.X+12,startPoint.Y+12)
				,clickHighColor,clickLowColor);
			g.FillPath(b,p);
			p.Dispose();
			b.Dispose();
		}
		private void drawHover(Graphics g)
		{
			Point startPoint=this.getBoxStart();	
			LinearGradientBrush b=new LinearGradientBrush(startPoint,new Point(startPoint.X+11,startPoint.Y+11)
				,hoverLowColor,hoverHighColor);
			// A 2 px gradient pen on a 10 px circle inset by 1 px draws a ring just inside the
			// outline.
			Pen p=new Pen(b,2);
			GraphicsPath path=new GraphicsPath();
			path.AddArc(startPoint.X+1,startPoint.Y+1,10,10,0,360);

			g.DrawPath(p,path);
			path.Dispose();

			p.Dispose();
			b.Dispose();
		}
	
		private void drawActiveCheck(Graphics g)
		{
			SolidBrush b=new SolidBrush(ActiveMarkColor);
			this.drawCheckMark(g,b);
			b.Dispose();
		}
		private void drawPassiveCheck(Graphics g)
		{
			SolidBrush b=new SolidBrush(PassiveMarkColor);
			this.drawCheckMark(g,b);
			b.Dispose();
		}
		private void drawCheckMark(Graphics g,Brush brush)
		{
			Point startPoint=this.getBoxStart();	
			GraphicsPath path=new GraphicsPath();
			// A 6 px dot offset 3 px on each side is centered in the 12 px circle, whose center is
			// at offset 6.
			path.AddArc(startPoint.X+3,startPoint.Y+3,6,6,0,360);
			g.FillPath(brush,path);
			path.Dispose();
		}
	}
}
