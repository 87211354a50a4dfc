/*
 * A combo box that paints its own flat frame and drop-down button over the standard drawing. After
 * the base window procedure handles message 0xf, it draws through a device context for the whole
 * window, so the drawing also covers the border area. It draws an outer line in borderColor, an
 * inner ring in BackColor, and then a rounded gradient button with a V arrow in ForeColor. On
 * resize it redraws the frame but not the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Org.MimeRex.SoftwareStudio.GUI.Misc;

namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
	
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(ComboBox))]
	public class ComboBox : System.Windows.Forms.ComboBox
	{
		/// <summary>
		/// These colours are public, static and can be changed, so one assignment restyles every
		/// instance at its next repaint.
		/// </summary>
		public static Color borderColor = Color.FromArgb(127, 157, 185);
		public static Color buttonBorderNormalColor = Color.FromArgb(148, 149, 162);
		public static Color boxBorderLightColor = Color.FromArgb(28, 81, 128);
		public static Color boxBorderDarkColor = Color.FromArgb(217, 218, 228);
		public static Color highColor = Color.FromArgb(198, 197, 215);
		public static Color lowColor = Color.FromArgb(253, 253, 253);

		[DllImport("user32.dll", EntryPoint = "GetWindowDC")]
		private static extern IntPtr GetWindowDC(IntPtr hWnd);
		[DllImport("user32.dll", EntryPoint = "ReleaseDC")]
		private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        
		protected override void WndProc(ref Message m)
		{
			// The base call runs first so that the custom frame and button are drawn on top of the
			// default painting rather than under it.
			base.WndProc (ref m);
			if (m.Msg == 0xf)
			{
				// The device context from GetWindowDC must be released once the Graphics object
				// built on it is disposed, as the last lines of this block do.
				IntPtr hdc = GetWindowDC(this.Handle);
				Graphics g = Graphics.FromHdc (hdc);
				Pen borderPen = new Pen(borderColor);
				Pen colorPen = new Pen(this.BackColor);
				// DrawRectangle covers width+1 pixels, so a Width of 100 gives an outline spanning
				// x 0 to 99.
				g.DrawRectangle(borderPen, 0,0, this.Width - 1, this.Height - 1);
				g.DrawRectangle(colorPen, 1,1, this.Width - 3, this.Height - 3);
				borderPen.Dispose();
				colorPen.Dispose();
				DrawNormalState (g);
				g.Dispose();
				ReleaseDC(this.Handle, hdc);
			}
		}


		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			IntPtr hdc = GetWindowDC(this.Handle);
			Graphics g = Graphics.FromHdc (hdc);
			Pen borderPen = new Pen(borderColor);
			Pen colorPen = new Pen(this.BackColor);
			g.DrawRectangle(borderPen, 0,0, this.Width - 1, this.Height - 1);
			g.DrawRectangle(colorPen, 1,1, this.Width - 3, this.Height - 3);
			borderPen.Dispose();
			colorPen.Dispose();
			g.Dispose();
			ReleaseDC(this.Handle, hdc);
		}


		private void DrawNormalState(Graphics g)
		{
			// A gradient brush cannot be made over an empty ClientRectangle, so a combo box sized
			// to zero width draws no button.
			if (this.ClientRectangle.Width == 0 || this.ClientRectangle.Height == 0)
				return;
			// The button is 19 pixels wide, starting at Width-20, so a Width of 100 places it
			// across x 80 to 99.
			GraphicsPath path = PaintHelper.GetRoundedRectangle(this.Width - 20, 1, 19, this.Height - 2, 3);
			Region r = new Region(path);
			Pen buttonBorderNormalPen = new Pen(buttonBorderNormalColor);
			Pen highColorPen = new Pen(Color.White);
			Pen borderDarkColorPen = new Pen(boxBorderDarkColor);
			// this.ForeColor is Arrow color
			Pen arrowPen = new Pen(this.ForeColor);

			// The brush spans the whole client rectangle at 90 degrees, running from lowColor at
			// the top to highColor at the bottom. Filling through the region r confines the
			// gradient to the rounded button.
			LinearGradientBrush linearBrush = new LinearGradientBrush(this.ClientRectangle, lowColor, highColor, 90f);
			g.FillRegion(linearBrush, r);
			g.DrawPath(buttonBorderNormalPen, path);
			g.DrawLine(highColorPen, new Point(this.Width - 19, 3), new Point(this.Width - 19, this.Height - 4));
			g.DrawLine(highColorPen, new Point(this.Width - 3, 3), new Point(this.Width - 3, this.Height - 4));
			g.DrawLine(borderDarkColorPen, new Point(this.Width - 18, this.Height - 3), new Point(this.Width - 4, this.Height - 3));
			// These strokes, three for each arm of the V, sit at fixed y 7 to 12, so the arrow does
			// not move with the control's height.
			g.DrawLine(arrowPen, new Point(this.Width - 16, 7), new Point(this.Width - 12, 11));
			g.DrawLine(arrowPen, new Point(this.Width - 16, 8), new Point(this.Width - 12, 12));
			g.DrawLine(arrowPen, new Point(this.Width - 15, 7), new Point(this.Width - 11, 11));
			// These three strokes mirror the first three, so the two arms meet near x Width-11 and
			// Width-12.
			g.DrawLine(arrowPen, new Point(this.Width - 7, 7), new Point(this.Width - 11, 11));
			g.DrawLine(arrowPen, new Point(this.Width - 7, 8), new Point(this.Width - 11, 12));
			g.DrawLine(arrowPen, new Point(this.Width - 8, 7), new Point(this.Width - 12, 11));

			linearBrush.Dispose();
			r.Dispose();
			path.Dispose();
			highColorPen.Dispose();
			borderDarkColorPen.Dispose();
			buttonBorderNormalPen.Dispose();
			arrowPen.Dispose();
		}
	}
}
