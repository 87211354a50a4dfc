using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

using Org.MimeRex.SoftwareStudio.GUI.Misc;

namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
    /// <summary>
    /// A custom styled button control
    /// </summary>
    [ToolboxBitmap(typeof(Button)), ToolboxItem(true)]
    public class Button : System.Windows.Forms.Button
    {
        /// <summary>
        /// Different visual states of a button
        /// </summary>
        public enum ButtonStates
        {
            /// <summary>
            /// Normal is the initial state and the one every mouse release, leave and click returns
            /// to; MouseOver only adds a border on top of the normal gradient.
            /// </summary>
            Normal, MouseOver, Pushed
        }
        /// <summary>
        /// Softer highlight color for normal button gradient
        /// </summary>
        public static Color highColor = Color.FromArgb( 198, 197, 215 );
        /// <summary>
        /// Lighter highlight color for normal button gradient
        /// </summary>
        public static Color lowColor = Color.FromArgb( 253, 253, 253 );
        /// <summary>
        /// Border color of button gradient
        /// </summary>
        public static Color borderColor = Color.FromArgb( 0, 60, 116 );
        /// <summary>
        /// Border highlight color of button gradient
        /// </summary>
        public static Color borderLightColor = Color.FromArgb( 255, 255, 255 );
        /// <summary>
        /// Mouse over border color
        /// </summary>
        public static Color mouseOverColor = Color.FromArgb( 250, 196, 89 );
        /// <summary>
        /// Mouse over highlight border color
        /// </summary>
        public static Color mouseOverLightColor = Color.FromArgb( 255, 240, 207 );
        /// <summary>
        /// Mouse over shadow border color
        /// </summary>
        public static Color mouseOverDarkColor = Color.FromArgb( 229, 151, 0 );
        /// <summary>
        /// Focus border color
        /// </summary>
        public static Color focusColor = Color.FromArgb( 141, 175, 229 );
        /// <summary>
        /// Focus highlight border color
        /// </summary>
        public static Color focusLightColor = Color.FromArgb( 206, 231, 255 );
        /// <summary>
        /// Focus shadow border color
        /// </summary>
        public static Color focusDarkColor = Color.FromArgb( 105, 130, 238 );
        /// <summary>
        /// Inactive border color
        /// </summary>
        public static Color borderDisabledColor = Color.FromArgb( 196, 195, 191 );
        /// <summary>
        /// Inactive gradient high color
        /// </summary>
        public static Color highDisabledColor = Color.FromArgb( 241, 241, 237 );
        /// <summary>
        /// Inactive text color
        /// </summary>
        public static Color disabledTextColor = Color.FromArgb( 161, 161, 146 );

        public override string Text
        {
            get { return base.Text; }
            set 
            {
                base.Text = value;
                // Repaint on every text change, because OnPaint draws the caption itself and the
                // base class would not redraw it in this control's style.
                base.Invalidate();
            }
        }

        /// <summary>
        /// Drives the gradient chosen in OnPaint; it is changed only by the mouse and click
        /// overrides below, each of which invalidates afterwards.
        /// </summary>
        private ButtonStates buttonState = ButtonStates.Normal;
        
        public Button()
            : base()
        {
            // UserPaint hands all drawing to OnPaint, and AllPaintingInWmPaint with DoubleBuffer
            // stop the background being erased separately, which would make hover changes flicker.
            base.SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer 
                | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true );
            // With StandardDoubleClick off, a fast second click is handled as another ordinary
            // click, so OnClick fires for each press.
            base.SetStyle( ControlStyles.StandardDoubleClick, false );
        }

        /// <summary>
        /// Draws the default button gradient by creating a bigger visible area
        /// and drawing the gradient in that region
        /// </summary>
        /// <param name="g"></param>
        private void DrawNormalState( Graphics g )
        {
            // A corner radius of 3 is used by every rounded shape of this button, so the fill and
            // the border outline line up.
            GraphicsPath path = PaintHelper.GetRoundedRectangle( 0, 0, Width, Height, 3 );
            Region region = new Region( path );

            // An angle of 90 degrees runs the gradient top to bottom, from lowColor at the top to
            // highColor at the bottom; DrawPushedState swaps the two so the button looks pressed
            // in.
            LinearGradientBrush gradientBrush = new LinearGradientBrush( ClientRectangle, lowColor, highColor, 90.0F );
            g.FillRegion( gradientBrush, region );
            gradientBrush.Dispose();
            region.Dispose();
            path.Dispose();

        }
        /// <summary>
        /// Draws the mouse over border when the user hovers over the control
        /// </summary>
        /// <param name="g">The graphics device of the control to draw to</param>
        private void DrawOverRegion( Graphics g )
        {
            GraphicsPath path = new GraphicsPath();

            Pen borderPen = new Pen( mouseOverColor );
            Pen lightPen = new Pen( mouseOverLightColor );
            Pen darkPen = new Pen( mouseOverDarkColor );

            // The border is inset one pixel from the rounded outline, with corners left open: for
            // a 75 by 23 button the rectangle runs from (1,2) to (73,20).
            path.AddLine( 1, 2, Width - 2, 2 );
            path.AddLine( 1, 2, 1, Height - 3 );
            path.AddLine( 2, Height - 3, Width - 2, Height - 3 );
            path.AddLine( Width - 2, Height - 3, Width - 2, 2 );
            g.DrawPath( borderPen, path );
            // The light line sits just above the inset border and the dark line just below it,
            // giving a raised look; the two inner verticals thicken the side edges to two pixels.
            g.DrawLine( lightPen, 2, 1, Width - 3, 1 );
            g.DrawLine( darkPen, 2, Height - 2, Width - 3, Height - 2 );
            g.DrawLine( borderPen, 2, 2, 2, Height - 3 );
            g.DrawLine( borderPen, Width - 3, 2, Width - 3, Height - 3 );

            path.Dispose();
            borderPen.Dispose();
            lightPen.Dispose();
            darkPen.Dispose();
        }
        /// <summary>
        /// Draws the focus border when the button has the input focus
        /// </summary>
        /// <param name="g"></param>
        private void DrawFocusRegion( Graphics g )
        {
            GraphicsPath path = new GraphicsPath();

            Pen borderPen = new Pen( focusColor );
            Pen lightPen = new Pen( focusLightColor );
            Pen darkPen = new Pen( focusDarkColor );

            // Same geometry as DrawOverRegion, drawn in focus colors; because it is painted after
            // the state gradient, focus wins over hover on the border.
            path.AddLine( 1, 2, Width - 2, 2 );
            path.AddLine( 1, 2, 1, Height - 3 );
            path.AddLine( 2, Height - 3, Width - 2, Height - 3 );
            path.AddLine( Width - 2, Height - 3, Width - 2, 2 );
            g.DrawPath( borderPen, path );
            g.DrawLine( lightPen, 2, 1, Width - 3, 1 );
            g.DrawLine( darkPen, 2, Height - 2, Width - 3, Height - 2 );
            g.DrawLine( borderPen, 2, 2, 2, Height - 3 );
            g.DrawLine( borderPen, Width - 3, 2, Width - 3, Height - 3 );

            path.Dispose();
            borderPen.Dispose();
            lightPen.Dispose();
            darkPen.Dispose();
        }
        /// <summary>
        /// Draws the pushed button gradient by creating a smaller visible area
        /// and drawing a gradient on that area
        /// </summary>
        /// <param name="g"></param>
        private void DrawPushedState( Graphics g )
        {
            GraphicsPath outPath = PaintHelper.GetRoundedRectangle( 0, 0, Width, Height, 3 );
            // The inner path, inset one pixel on each side, carries the white highlight inside the
            // outer rounded border.
            GraphicsPath path = PaintHelper.GetRoundedRectangle( 1, 1, Width - 2, Height - 2, 3 );
            Region region = new Region( outPath );
            LinearGradientBrush gradientBrush = new LinearGradientBrush( ClientRectangle,
                highColor, lowColor, 90.0F );
            g.FillRegion( gradientBrush, region );

            Pen borderPen = new Pen( borderLightColor );
            g.DrawPath( borderPen, path );

            gradientBrush.Dispose();
            region.Dispose();
            outPath.Dispose();
            path.Dispose();
            borderPen.Dispose();
        }
        /// <summary>
        /// Draws the disabled button gradient by creating a bigger visible area
        /// and drawing a gradient on that area
        /// </summary>
        /// <param name="g"></param>
        private void DrawDisabled( Graphics g )
        {
            GraphicsPath path = PaintHelper.GetRoundedRectangle( 0, 0, Width, Height, 3 );
            Region region = new Region( path );

            SolidBrush highBrush = new SolidBrush( highDisabledColor );
            g.FillRegion( highBrush, region );

            highBrush.Dispose();
            region.Dispose();
            path.Dispose();
        }
        /// <summary>
        /// Overridden OnPaint triggers a repaint for the button.
        /// </summary>
        /// <param name="e">Arguments to repaint event</param>
        override protected void OnPaint( PaintEventArgs e )
        {
            // The whole client area is painted first, so any transparency outside the rounded
            // corners shows the parent or BackColor and not leftovers from an earlier frame.
            base.OnPaintBackground( e );
            // A gradient brush cannot be made over an empty ClientRectangle, so a button sized to
            // zero width or height paints nothing more.
            if ( ClientRectangle.Width == 0 || ClientRectangle.Height == 0 )
                return;
            SuspendLayout();
            SolidBrush backBrush = new SolidBrush( BackColor );
            e.Graphics.FillRectangle( backBrush, ClientRectangle );
            backBrush.Dispose();
            
            // Hover, pressed and focus looks are drawn only while enabled; a disabled button
            // always gets the flat disabled look, whatever its last state was.
            if ( Enabled )
            {
                //draws the correct gradient according to current button state
                switch ( buttonState )
                {
                    case ButtonStates.Normal:
                        DrawNormalState( e.Graphics );
                        break;
                    case ButtonStates.MouseOver:
                        DrawNormalState( e.Graphics );
                        DrawOverRegion( e.Graphics );
                        break;
                    case ButtonStates.Pushed:
                        DrawPushedState( e.Graphics );
                        break;
                }
                
                //draws the focus border
                if ( Focused )
                {
                    DrawFocusRegion( e.Graphics );
                    // The dotted focus rectangle is inset two pixels so it stays inside the focus
                    // border.
                    ControlPaint.DrawFocusRectangle( e.Graphics, new Rectangle( 2, 2, Width - 4, Height - 4 ), Color.Black, BackColor );
                }

                //draws the border around the button
                GraphicsPath path = PaintHelper.GetRoundedRectangle( 0, 0, Width, Height, 3 );
                if ( Image != null )
                {
                    // The source size is clamped to the client size, so an image larger than the
                    // button is cut off rather than scaled.
                    int imageHeight = 0;
                    int imageWidth = 0;
                    if ( ClientRectangle.Width > Image.Width )
                        imageWidth = Image.Width;
                    else
                        imageWidth = ClientRectangle.Width;
                    if ( ClientRectangle.Height > Image.Height )
                        imageHeight = Image.Height;
                    else
                        imageHeight = ClientRectangle.Height;
                    e.Graphics.DrawImage( Image,
                        new Rectangle( 0, 0, imageWidth, imageHeight ),
                        0, 0, imageWidth, imageHeight, GraphicsUnit.Pixel );
                }
                // The border is drawn after the image, so an image placed at the origin never
                // covers the rounded outline.
                Pen borderPen = new Pen( borderColor );
                e.Graphics.DrawPath( borderPen, path );

                //sets up the aligning for the text
                StringFormat format = new StringFormat();
                // With HotkeyPrefix.Show, an ampersand in Text underlines the next letter the way
                // standard buttons show mnemonics.
                format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
                // TextAlign is split into a horizontal part here and a vertical part below,
                // because StringFormat keeps the two axes separately.
                if ( TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.MiddleCenter ||
                    TextAlign == ContentAlignment.BottomCenter )
                    format.Alignment = StringAlignment.Center;
                else if ( TextAlign == ContentAlignment.TopLeft ||
                    TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.BottomLeft )
                    format.Alignment = StringAlignment.Near;
                else if ( TextAlign == ContentAlignment.TopRight || TextAlign == ContentAlignment.MiddleRight ||
                    TextAlign == ContentAlignment.BottomRight )
                    format.Alignment = StringAlignment.Far;

                if ( TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.TopLeft ||
                    TextAlign == ContentAlignment.TopRight )
                    format.LineAlignment = StringAlignment.Near;
                else if ( TextAlign == ContentAlignment.BottomCenter || TextAlign == ContentAlignment.BottomLeft ||
                    TextAlign == ContentAlignment.BottomRight )
                    format.LineAlignment = StringAlignment.Far;
                else if ( TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.MiddleLeft
                    || TextAlign == ContentAlignment.MiddleRight )
                    format.LineAlignment = StringAlignment.Center;

                //draws the text to the button
                e.Graphics.DrawString( Text, Font, SystemBrushes.ControlText, ClientRectangle, format );

                format.Dispose();
                path.Dispose();
                borderPen.Dispose();

            }
            else
            {
                //disabled button
                DrawDisabled( e.Graphics );
                GraphicsPath path = PaintHelper.GetRoundedRectangle( 0, 0, Width, Height, 3 );
                // The disabled caption uses the same font but a fixed grey brush in place of
                // ControlText.
                Font font = (Font)Font.Clone();
                SolidBrush brush = new SolidBrush( disabledTextColor );
                Pen borderPen = new Pen( borderDisabledColor );
                e.Graphics.DrawPath( borderPen, path );

                StringFormat format = new StringFormat();
                format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
                if ( TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.MiddleCenter ||
                    TextAlign == ContentAlignment.BottomCenter )
                    format.Alignment = StringAlignment.Center;
                else if ( TextAlign == ContentAlignment.TopLeft ||
                    TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.BottomLeft )
                    format.Alignment = StringAlignment.Near;
                else if ( TextAlign == ContentAlignment.TopRight || TextAlign == ContentAlignment.MiddleRight ||
                    TextAlign == ContentAlignment.BottomRight )
                    format.Alignment = StringAlignment.Far;

                if ( TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.TopLeft ||
                    TextAlign == ContentAlignment.TopRight )
                    format.LineAlignment = StringAlignment.Near;
                else if ( TextAlign == ContentAlignment.BottomCenter || TextAlign == ContentAlignment.BottomLeft ||
                    TextAlign == ContentAlignment.BottomRight )
                    format.LineAlignment = StringAlignment.Far;
                else if ( TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.MiddleLeft
                    || TextAlign == ContentAlignment.MiddleRight )
                    format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString( Text, font, brush, ClientRectangle, format );

                format.Dispose();
                path.Dispose();
                font.Dispose();
                brush.Dispose();
                borderPen.Dispose();
            }
            ResumeLayout();
        }
        /// <summary>
        /// Overridden OnMouseUp gets called when the mouse button is released after having
        /// clicked this button
        /// </summary>
        /// <param name="e">Arguments to mouse click event</param>
        override protected void OnMouseUp( MouseEventArgs e )
        {
            // Only the left button ends the pushed look, matching OnMouseDown, which ignores every
            // other button.
            if ( e.Button == MouseButtons.Left )
            {
                buttonState = ButtonStates.Normal;
                Invalidate( ClientRectangle );
            }
            base.OnMouseUp( e );
        }
        /// <summary>
        /// Overridden OnMouseDown gets called when the user pushes the mouse button while having
        /// the mouse over this button.
        /// </summary>
        /// <param name="e">Arguments for mouse click event</param>
        override protected void OnMouseDown( MouseEventArgs e )
        {
            // Other buttons return before calling the base, so the base class never sees right or
            // middle presses.
            if ( e.Button != MouseButtons.Left ) return;
            if ( ClientRectangle.Contains( e.X, e.Y ) )
            {
                buttonState = ButtonStates.Pushed;
                // Taking focus on press means the focus border appears together with the pushed
                // gradient.
                Focus();
            }
            else
                buttonState = ButtonStates.Normal;
            Invalidate( ClientRectangle );
            base.OnMouseDown( e );
        }
        /// <summary>
        /// Overriden OnMouseEnter is called when the mouse enters this button
        /// </summary>
        /// <param name="e">Arguments for mouse event</param>
        override protected void OnMouseEnter( EventArgs e )
        {
            buttonState = ButtonStates.MouseOver;
            Invalidate();
            base.OnMouseEnter( e );
        }
        /// <summary>
        /// Overridden OnMouseLeave is called when the mouse leaves this button
        /// </summary>
        /// <param name="e">Event arguments for mouse event</param>
        override protected void OnMouseLeave( EventArgs e )
        {
            buttonState = ButtonStates.Normal;
            Invalidate();
            base.OnMouseLeave( e );
        }
        /// <summary>
        /// Overridden OnClick is called when the button is clicked
        /// </summary>
        /// <param name="e">Arguments for click event</param>
        override protected void OnClick( EventArgs e )
        {
            // Pushed is cleared here as well, so a click finished from the keyboard or after
            // capture does not leave the button drawn pressed.
            if ( this.buttonState == ButtonStates.Pushed )
            {
                this.buttonState = ButtonStates.Normal;
                Invalidate( ClientRectangle );
            }
            // The owning form's DialogResult is set directly, which closes a modal dialog;
            // FindForm returns null when the button sits on no form.
            if ( DialogResult != DialogResult.None )
            {
                Form form = FindForm();
                form.DialogResult = DialogResult;
            }
            base.OnClick( e );
        }
    }
}
