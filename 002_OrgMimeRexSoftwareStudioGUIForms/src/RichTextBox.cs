/*
 * Gives a rich text box a flat one-pixel border by drawing over its window frame once the base
 * control has painted it. This runs on every WM_NCPAINT message and again on each resize.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
	[
	ToolboxBitmap(typeof(RichTextBox)),
	ToolboxItem(true)
	]
	public class RichTextBox : System.Windows.Forms.RichTextBox
	{
		[DllImport("user32.dll")]
		private static extern IntPtr GetWindowDC(IntPtr hWnd);
		[DllImport("user32.dll")]
		private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
		/// <summary>
		/// This color is static, so one change recolors every instance at its next border redraw.
		/// </summary>
		public static Color borderColor=Color.FromArgb(165,172,178);
		protected override void WndProc(ref Message m)
		{
			base.WndProc (ref m);
			if (m.Msg==0x85)//non client paint message WM_NCPAINT
			{
				IntPtr hdc=GetWindowDC(this.Handle);
				Graphics g=Graphics.FromHdc(hdc);
				Pen p1=new Pen(borderColor);
				Pen p2=new Pen(this.BackColor);
				g.DrawRectangle(p1,0,0,this.Width-1,this.Height-1);
				// The back-color rectangle one pixel in overwrites the ring just inside the outer
				// border, leaving a single line visible.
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
			// This repeats the frame drawing so the border is redrawn at the new Width and Height.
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
