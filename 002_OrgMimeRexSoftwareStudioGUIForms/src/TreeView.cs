/*
 * Gives the WinForms tree view the same flat border as the text box subclass. Once base handling
 * of message 0x85 finishes, and again after every resize, it draws through the window device
 * context an outline in borderColor and a BackColor ring one pixel inside. It releases the pens,
 * the graphics object and the DC afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
	[ToolboxBitmap(typeof(TreeView))]		//设置控件在VS2003工具箱里显示时的图标
	[ToolboxItem(true)]						//必需,使本自定义的控件显示在工具箱中以便使用
	public class TreeView : System.Windows.Forms.TreeView
	{
		public static Color borderColor = Color.FromArgb(165, 172, 178);
		[DllImport("user32.dll")] 
		private static extern System.IntPtr GetWindowDC(System.IntPtr hWnd);
		[DllImport("user32.dll")] 
		private static extern int ReleaseDC(System.IntPtr hWnd, System.IntPtr hDC);

		protected override void WndProc(ref Message m) 
		{ 
			// Base handling runs first, so the outline is drawn over what it painted rather than
			// beneath it.
			base.WndProc(ref m);

			if(m.Msg == 0x85) 
			{ 
				
				System.IntPtr hdc = GetWindowDC(this.Handle);
				Graphics g = Graphics.FromHdc(hdc); 
				Pen p = new Pen(borderColor); 
				Pen p1 = new Pen(this.BackColor);

				g.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);

				g.DrawRectangle(p1, 1, 1, this.Width - 3, this.Height - 3);
				p.Dispose();
				p1.Dispose();
				g.Dispose();
				ReleaseDC(this.Handle, hdc);
			}
		}
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			System.IntPtr hdc = GetWindowDC(this.Handle);
			Graphics g = Graphics.FromHdc(hdc); 
			Pen p = new Pen(borderColor); 
			Pen p1 = new Pen(this.BackColor);

			g.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);

			// The ring starts at offset 1 and is two pixels smaller than the outline in each
			// dimension.
			g.DrawRectangle(p1, 1, 1, this.Width - 3, this.Height - 3);
			p.Dispose();
			p1.Dispose();
			g.Dispose();
			ReleaseDC(this.Handle, hdc);
		}
	}
}
