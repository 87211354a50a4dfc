/*
 * Gives a list view a flat one-pixel border drawn over its window frame after the base control
 * paints. This runs on WM_NCPAINT and again on each resize, using a color shared by all instances.
 * OnPaint is overridden with an empty body.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
	[
	ToolboxBitmap(typeof(ListView)),
	ToolboxItem(true)
	]
	public class ListView : System.Windows.Forms.ListView
	{
		public static Color borderColor=Color.FromArgb(165,172,178);
		[DllImport("user32.dll")]		
		private static extern IntPtr GetWindowDC(IntPtr hWnd);
		[DllImport("user32.dll")]
		private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
		
		protected override void WndProc(ref Message m)
		{
			base.WndProc (ref m);
			if (m.Msg==0x85)//non client paint message WM_NCPAINT
			{
				IntPtr hdc=GetWindowDC(this.Handle);
				Graphics g=Graphics.FromHdc(hdc);
				Pen p1=new Pen(borderColor);
				Pen p2=new Pen(this.BackColor);
				// The outer rectangle is drawn on the frame edge in the border color. The inner
				// one, in the back color, overwrites the next ring in, so only one border line
				// shows.
				g.DrawRectangle(p1,0,0,this.Width-1,this.Height-1);
				g.DrawRectangle(p2,1,1,this.Width-3,this.Height-3);
				p1.Dispose();
				p2.Dispose();
				g.Dispose();
				ReleaseDC(this.Handle,hdc);
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			IntPtr hdc=GetWindowDC(this.Handle);
			Graphics g=Graphics.FromHdc(hdc);
			Pen p1=new Pen(borderColor);
			Pen p2=new Pen(this.BackColor);
			g.DrawRectangle(p1,0,0,this.Width-1,this.Height-1);
			g.DrawRectangle(p2,1,1,this.Width-3,this.Height-3);
			p1.Dispose();
			p2.Dispose();
			g.Dispose();
			ReleaseDC(this.Handle,hdc);
		}
		/// <summary>
		/// The body is empty, so the base OnPaint, which raises the Paint event, never runs for
		/// this control.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{

		}
	}
}
