/*
 * Draws a dialog-style panel with a white header band, two etched separator lines and one OK
 * button near the bottom-right corner. The header holds a bold title, a regular subtitle and an
 * optional image at its right. Every title, font and image setter stores the value and calls
 * Invalidate, so OnPaint redraws from the fields on the next paint. The OK text and enabled state
 * are kept on the button itself, not in fields. OnResize moves the button, and the ResizeRedraw
 * style repaints the whole panel whenever its size changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
	[
	ToolboxBitmap(typeof(DialogPanel)),
	ToolboxItem(true)
	]
	public class DialogPanel : System.Windows.Forms.Panel
	{
		private Button ok;
	
		private string title;
		[
		Category("Titles"),
		Description("Title for the control"),
		DefaultValue("Title"),
		Bindable(true)
		]
		public string Title
		{
			get{return this.title;}
			set
			{
				this.title=value;
				this.Invalidate();
			}
		}

		private string subTitle;
		[
		Category("Titles"),
		Description("Gives breaf description"),
		DefaultValue("SubTitle"),
		Bindable(true)
		]
		public string SubTitle
		{
			get{return this.subTitle;}
			set
			{
				this.subTitle=value;
				this.Invalidate();
			}
		}

		private Font titleFont;
		[
		Category("Titles"),
		Description("Font for the Title"),
		Bindable(true)
		]
		public Font TitleFont
		{
			get{return this.titleFont;}
			set
			{
				this.titleFont=value;
				this.Invalidate();
			}
		}

		private Font subTitleFont;
		[
		Category("Titles"),
		Description("Font for the subTitle"),
		Bindable(true)
		]
		public Font SubTitleFont
		{
			get{return this.subTitleFont;}
			set
			{
				this.subTitleFont=value;
				this.Invalidate();
			}
		}

		private Image titleImage;
		[
		Category("Titles"),
		Description("Image used on Title"),
		Bindable(true)
		]
		public Image TitleImage
		{
			get{return this.titleImage;}
			set
			{
				this.titleImage=value;
				this.Invalidate();
			}
		}

		[
		Category("Buttons"),
		Description("Text used on Ok Button"),
		Bindable(true)
		]
		public string OkText
		{
			get{return this.ok.Text;}
			set{this.ok.Text=value;}
		}

		[
		Category("Buttons"),
		Description("Enable state of Ok Button"),
		DefaultValue(true),
		Bindable(true)
		]
		public bool OkEnabled
		{
			get{return this.ok.Enabled;}
			set{this.ok.Enabled=value;}
		}
		/// <summary>
		/// Title and SubTitle are not set here and start as null. Both fonts start at 8.25 pt, bold
		/// for the title and regular for the subtitle.
		/// </summary>
		public DialogPanel()
		{
			this.ok=new Button();
			this.ok.Text="&Ok";
			this.ok.TabIndex=1;
			this.titleFont=new Font("Microsoft Sans Serif",8.25f,FontStyle.Bold,GraphicsUnit.Point);
			this.subTitleFont=new Font("Microsoft Sans Serif",8.25f,FontStyle.Regular,GraphicsUnit.Point);
			this.Controls.Add(this.ok);
			SetStyle(ControlStyles.ResizeRedraw |ControlStyles.AllPaintingInWmPaint |ControlStyles.UserPaint,true);
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			this.SuspendLayout();
			base.OnPaint (e);

			SolidBrush backBrush=new SolidBrush(Color.White);
			e.Graphics.FillRectangle(backBrush,0,0,this.Width,49);
			backBrush.Dispose();

			ControlPaint.DrawBorder3D(e.Graphics,0,50,Width,2,Border3DStyle.Etched,Border3DSide.Top);
			// The bottom line sits 37 px above the lower edge, just above the button, which
			// OnResize places 29 px above that edge.
			ControlPaint.DrawBorder3D(e.Graphics,0,this.Height-37,Width,2,Border3DStyle.Etched,Border3DSide.Bottom);

			SolidBrush textBrush=new SolidBrush(Color.Black);
			e.Graphics.DrawString(title,titleFont,textBrush,5,5,StringFormat.GenericDefault);
			e.Graphics.DrawString(subTitle,subTitleFont,textBrush,7,25,StringFormat.GenericDefault);
			textBrush.Dispose();

			// The image is scaled into a 40 by 40 box whose right edge is 6 px from the panel's
			// right edge.
			if (titleImage!=null)
				e.Graphics.DrawImage(titleImage,this.Width-46,5,40,40);

			this.ok.Invalidate();
			this.ResumeLayout();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			// This keeps the button anchored to the bottom-right corner. For a 400 by 300 panel it
			// lands at (320, 271).
			ok.Location=new Point(this.Width-80,this.Height-29);
		}
	}
}
