/*
 * Repaints a group box with a one-pixel rounded border in a shared border color and a caption in a
 * shared text color. The border path starts 5 px down, so the caption sits across its top edge. A
 * rectangle in the back color is filled behind the caption to hide the border line there.
 */
using System.Windows.Forms;
using Org.MimeRex.SoftwareStudio.GUI.Misc;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
	[
	ToolboxBitmap(typeof(GroupBox)),
	ToolboxItem(true)
	]
	public class GroupBox : System.Windows.Forms.GroupBox
	{
		/// <summary>
		/// These colors are static, so changing either one affects every instance at its next
		/// repaint.
		/// </summary>
		public static Color borderColor=Color.FromArgb(191,184,191);
		public static Color textColor=Color.FromArgb(0,70,213);
		public GroupBox()
		{
			this.SetStyle(ControlStyles.DoubleBuffer,true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint ,true);
			this.SetStyle(ControlStyles.UserPaint ,true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor  ,true);
			this.SetStyle(ControlStyles.StandardDoubleClick  ,false);
			this.SetStyle(ControlStyles.Selectable  ,true);
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			this.OnPaintBackground(e);
			SolidBrush sb=new SolidBrush(textColor);
			GraphicsPath p=PaintHelper.GetRoundedRectangle(0,5,Width,Height-5,3);

			Size textSize=e.Graphics.MeasureString(this.Text,this.Font).ToSize();
			Pen borderPen=new Pen(borderColor);
			e.Graphics.DrawPath(borderPen,p);

			SolidBrush backBrush=new SolidBrush(this.BackColor);
			// The rectangle starts at the same x of 7 as the caption and is one pixel narrower
			// than the measured text.
			e.Graphics.FillRectangle(backBrush,7,0,textSize.Width-1,textSize.Height);
			StringFormat sFormat=new StringFormat();
			sFormat.HotkeyPrefix =HotkeyPrefix.Show;
			sFormat.LineAlignment =StringAlignment.Near;
			sFormat.Alignment =StringAlignment.Near;
			e.Graphics.DrawString(this.Text,this.Font,sb,7,0,sFormat);
			p.Dispose();
			sb.Dispose();
			borderPen.Dispose();
			backBrush.Dispose();
			sFormat.Dispose();
		}
	}
}
