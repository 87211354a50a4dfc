/*
 * Subclasses the WinForms text box to paint a flat border over its window frame. After default
 * handling of message 0x85, and on each resize, it takes the whole-window device context. It draws
 * an outline in borderColor and an inner ring in BackColor, then frees the pens, the graphics
 * object and the context.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
	[ToolboxBitmap(typeof(TextBox))]	//设置控件在VS2003工具箱里显示时的图标
	[ToolboxItem(true)]					//必需,使本自定义的控件显示在工具箱中以便使用
	public class TextBox : System.Windows.Forms.TextBox
	{
		/// <summary>
		/// Because this field is static, changing it recolors every instance at its next repaint.
		/// </summary>
		public static Color borderColor = Color.FromArgb(165, 172, 178);
		[DllImport("user32.dll")] 
		private static extern System.IntPtr GetWindowDC(System.IntPtr hWnd);
		[DllImport("user32.dll")] 
		private static extern int ReleaseDC(System.IntPtr hWnd, System.IntPtr hDC);

		protected override void WndProc(ref Message m) 
		{ 
			base.WndProc(ref m);

			if(m.Msg == 0x85) 
			{ 
				
				System.IntPtr hdc = GetWindowDC(this.Handle);
				Graphics g = Graphics.FromHdc(hdc); 
				Pen p = new Pen(borderColor); 
				Pen p1 = new Pen(this.BackColor);

				// For a 100x20 control, the outline spans pixels 0..99 by 0..19.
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

			g.DrawRectangle(p1, 1, 1, this.Width - 3, this.Height - 3);
			p.Dispose();
			p1.Dispose();
			g.Dispose();
			ReleaseDC(this.Handle, hdc);
		}
	}
}
