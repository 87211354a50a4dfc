/*
 * Gives a list box a flat one-pixel border by drawing over its window frame after the base control
 * has painted it. The same drawing runs on each WM_NCPAINT message and on every resize.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
	public class ListBox :System.Windows.Forms.ListBox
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
				// For a 100 by 50 box, the outer rectangle spans 0..99 by 0..49. The inner one, in
				// the back color, spans 1..98 by 1..48 and covers the ring just inside the border.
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
	}
}
