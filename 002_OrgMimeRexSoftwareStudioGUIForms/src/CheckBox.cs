using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

using Org.MimeRex.SoftwareStudio.GUI.Misc;

namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
    /// <summary>
    /// A custom made CheckBox control
    /// </summary>
    [ToolboxBitmap( typeof( CheckBox ) ), ToolboxItem( true )]
    public class CheckBox : System.Windows.Forms.CheckBox
    {
        /// <summary>
        /// Colors used in different states of control
        /// </summary>
        public static Color highColor = Color.FromArgb( 220, 220, 215 ), lowColor = Color.FromArgb( 255, 255, 255 );
        /// <summary>
        /// Mouse pushed highlight color for checkbox
        /// </summary>
        public static Color clickHighColor = Color.FromArgb( 176, 176, 167 ), 
            clickLowColor = Color.FromArgb( 241, 239, 223 );
        /// <summary>
        /// Mouse over highlight color for checkbox
        /// </summary>
        public static Color hoverHighColor = Color.FromArgb( 248, 179, 48 ),
            hoverLowColor = Color.FromArgb( 255, 240, 207 );
        /// <summary>
        /// Color of button borders
        /// </summary>
        public static Color borderColor = Color.FromArgb( 28, 81, 128 );
        /// <summary>
        /// Color of a checked check box
        /// </summary>
        public static Color ActiveMarkColor = Color.FromArgb( 33, 161, 33 ),
            PassiveMarkColor = Color.FromArgb( 200, 200, 187 );
        /// <summary>
        /// Text color of disabled checkbox
        /// </summary>
        public static Color DisabledTextColor = Color.FromArgb( 161, 161, 146 );
        /// <summary>
        /// Different states of a checkbox
        /// </summary>
        public enum CheckBoxStates
        {
            /// <summary>
            /// Normal, Hover and Pressed only change the gradient of the 12-pixel box; the check or
            /// indeterminate mark is drawn over it separately.
            /// </summary>
            Normal, Hover, Pressed
        }
        /// <summary>
        /// Every mouse override repaints only the 12 by 12 box at getBoxStart, since the state
        /// affects nothing outside it.
        /// </summary>
        private CheckBoxStates checkBoxState = CheckBoxStates.Normal;

        /// <summary>
        /// Calculates the position of the button [0,0] when the control
        /// is not multiline, for multiline calls from other sub-methods
        /// </summary>
        /// <returns></returns>
        private Point getBoxStart()
        {
            // Left and Top alignments keep 0 on their axis; the box is 12 pixels, so 13 on right
            // and bottom leaves a one-pixel margin for the border.
            Point p = new Point( 0, 0 );
            if ( CheckAlign == ContentAlignment.MiddleCenter || CheckAlign == ContentAlignment.TopCenter
                || CheckAlign == ContentAlignment.BottomCenter )
                p.X = ( ClientRectangle.Width - 12 ) / 2;
            else if ( CheckAlign == ContentAlignment.MiddleRight || CheckAlign == ContentAlignment.BottomRight
                || CheckAlign == ContentAlignment.TopRight )
                p.X = ClientRectangle.Width - 13;

            if ( CheckAlign == ContentAlignment.MiddleCenter || CheckAlign == ContentAlignment.MiddleLeft
                || CheckAlign == ContentAlignment.MiddleRight )
                p.Y = ( ClientRectangle.Height - 12 ) / 2 - 1;
            else if ( CheckAlign == ContentAlignment.BottomCenter || CheckAlign == ContentAlignment.BottomLeft
                || CheckAlign == ContentAlignment.BottomRight )
                p.Y = ClientRectangle.Height - 13;
            return p;
        }
        /// <summary>
        /// Calculates the area for the checkbox label text.
        /// </summary>
        /// <returns></returns>
        private Rectangle getTextArea()
        {
            Point bp = getBoxStart();
            Point p = new Point( 0, 0 );
            Size s = new Size( 0, 0 );
            //if the box is drawn to the left side
            if ( CheckAlign == ContentAlignment.TopLeft || CheckAlign == ContentAlignment.MiddleLeft ||
                CheckAlign == ContentAlignment.BottomLeft )
            {
                // Text starts right after the 12-pixel box; bp.X is always 0 for left alignment,
                // so the width is the client width minus 12.
                p.X = bp.X + 12;
                p.Y = 0;
                s.Height = ClientRectangle.Height;
                s.Width = ClientRectangle.Width - bp.X - 12;
            }
            //if the box is drawn to the right side
            else if ( CheckAlign == ContentAlignment.BottomRight || CheckAlign == ContentAlignment.MiddleRight ||
                CheckAlign == ContentAlignment.TopRight )
            {
                p.X = 0;
                p.Y = 0;
                s.Height = ClientRectangle.Height;
                // 15 pixels on the right leave room for the box at width - 13 plus a small gap
                // before the text.
                s.Width = ClientRectangle.Width - 15;
            }
            //if the box is drawn on bottom
            else if ( CheckAlign == ContentAlignment.BottomCenter )
            {
                p.X = 0;
                p.Y = 0;
                s.Height = ClientRectangle.Height - 15;
                s.Width = ClientRectangle.Width;
            }
            //if the box is drawn on top
            else if ( CheckAlign == ContentAlignment.TopCenter )
            {
                p.X = 0;
                // Text starts at y = 13, below the box in the top row, and loses 15 pixels of
                // height to it.
                p.Y = 13;
                s.Height = ClientRectangle.Height - 15;
                s.Width = ClientRectangle.Width;
            }
            //if the box is drawn in the middle (floating box)
            else if ( CheckAlign == ContentAlignment.MiddleCenter )
            {
                // A centred box shares the full area with the text, so the caption is drawn across
                // the box.
                p.X = 0;
                p.Y = 0;
                s.Height = ClientRectangle.Height;
                s.Width = ClientRectangle.Width;
            }

            return new Rectangle( p, s );
        }
        /// <summary>
        /// Draws the normal control state
        /// </summary>
        /// <param name="g"></param>
        private void drawNormal( Graphics g )
        {
            Point ul = getBoxStart();
            Rectangle area = new Rectangle( ul, new Size( 12, 12 ) );
            LinearGradientBrush l = new LinearGradientBrush( area, highColor, lowColor, 45 );
            g.FillRectangle( l, ul.X, ul.Y, 12, 12 );
            l.Dispose();
        }
        /// <summary>
        /// Draws the mouse down control state
        /// </summary>
        /// <param name="g"></param>
        private void drawPressed( Graphics g )
        {
            Point ul = getBoxStart();
            Rectangle area = new Rectangle( ul, new Size( 12, 12 ) );
            LinearGradientBrush l = new LinearGradientBrush( area, clickHighColor, clickLowColor, 45 );
            g.FillRectangle( l, ul.X, ul.Y, 12, 12 );
            l.Dispose();
        }
        /// <summary>
        /// Draws the mouse over control state
        /// </summary>
        /// <param name="g"></param>
        private void drawHover( Graphics g )
        {
            Point ul = getBoxStart();
            // Hover paints a 12-pixel orange frame and then a 7-pixel normal gradient inset by 3,
            // so the orange stays visible as a ring.
            Point inner = new Point( ul.X + 3, ul.Y + 3 );
            Rectangle area = new Rectangle( ul, new Size( 12, 12 ) );
            Rectangle innerArea = new Rectangle( inner, new Size( 7, 7 ) );
            LinearGradientBrush hl = new LinearGradientBrush( area, hoverLowColor, hoverHighColor, 45 );
            LinearGradientBrush l = new LinearGradientBrush( innerArea, highColor, lowColor, 45 );
            g.FillRectangle( hl, ul.X, ul.Y, 12, 12 );
            g.FillRectangle( l, inner.X, inner.Y, 7, 7 );
            l.Dispose();
            hl.Dispose();
        }
        /// <summary>
        /// Draws the check mark when the checkbox is active
        /// </summary>
        /// <param name="g"></param>
        private void drawActiveCheck( Graphics g )
        {
            Pen p = new Pen( ActiveMarkColor );
            drawCheckMark( g, p );
            p.Dispose();
        }
        /// <summary>
        /// Draws the check mark when the checkbox is disabled but checked
        /// </summary>
        /// <param name="g"></param>
        private void drawPassiveCheck( Graphics g )
        {
            Pen p = new Pen( PassiveMarkColor );
            drawCheckMark( g, p );
            p.Dispose();
        }
        /// <summary>
        /// Draws the check mark when the checkbox is active and indeterminate
        /// </summary>
        /// <param name="g"></param>
        private void drawActiveIndeterminate( Graphics g )
        {
            SolidBrush s = new SolidBrush( ActiveMarkColor );
            drawIndeterminate( g, s );
            s.Dispose();
        }
        /// <summary>
        /// Draws the check mark when the checkbox is disabled and indeterminate
        /// </summary>
        /// <param name="g"></param>
        private void drawPassiveIndeterminate( Graphics g )
        {
            SolidBrush s = new SolidBrush( PassiveMarkColor );
            drawIndeterminate( g, s );
            s.Dispose();
        }
        /// <summary>
        /// Draws an indeterminate check mark to the checkbox.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="brush"></param>
        private void drawIndeterminate( Graphics g, Brush brush )
        {
            Point p = getBoxStart();
            // The indeterminate mark is a solid 7-pixel square inset 3 pixels, in the same spot as
            // the inner hover square.
            g.FillRectangle( brush, p.X + 3, p.Y + 3, 7, 7 );
        }
        /// <summary>
        /// Draws a check mark to the checkbox
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pen"></param>
        private void drawCheckMark( Graphics g, Pen pen )
        {
            Point ul = getBoxStart();
            ul.X += 3;
            ul.Y += 3;
            // Each stroke is drawn three times, one pixel lower each time, making a check mark
            // three pixels thick: a short drop on the left, then a longer rise on the right.
            g.DrawLine( pen, ul.X, ul.Y + 2, ul.X + 2, ul.Y + 4 );
            g.DrawLine( pen, ul.X, ul.Y + 3, ul.X + 2, ul.Y + 5 );
            g.DrawLine( pen, ul.X, ul.Y + 4, ul.X + 2, ul.Y + 6 );

            g.DrawLine( pen, ul.X + 3, ul.Y + 3, ul.X + 6, ul.Y );
            g.DrawLine( pen, ul.X + 3, ul.Y + 4, ul.X + 6, ul.Y + 1 );
            g.DrawLine( pen, ul.X + 3, ul.Y + 5, ul.X + 6, ul.Y + 2 );
        }

        override protected void OnPaint( PaintEventArgs pevent )
        {

            // Only the Normal appearance is custom drawn; Button appearance falls back entirely to
            // the base painting.
            if ( Appearance == System.Windows.Forms.Appearance.Normal )
            {
                base.OnPaintBackground( pevent );

                // Draws the checkbox button according to its state
                if ( checkBoxState == CheckBoxStates.Normal )
                    this.drawNormal( pevent.Graphics );
                else if ( checkBoxState == CheckBoxStates.Hover )
                    this.drawHover( pevent.Graphics );
                else if ( checkBoxState == CheckBoxStates.Pressed )
                    this.drawPressed( pevent.Graphics );

                // if the checkbox is enabled...
                if ( Enabled )
                {
                    // and it is checked...
                    if ( CheckState == CheckState.Checked )
                        this.drawActiveCheck( pevent.Graphics );
                    // or indeterminate...
                    else if ( CheckState == CheckState.Indeterminate )
                        this.drawActiveIndeterminate( pevent.Graphics );
                }
                // or the checkbox is disabled...
                else
                {
                    // and it is checked...
                    if ( CheckState == CheckState.Checked )
                        this.drawPassiveCheck( pevent.Graphics );
                    // or indeterminate...
                    else if ( CheckState == CheckState.Indeterminate )
                        this.drawPassiveIndeterminate( pevent.Graphics );
                }

                //creates the border for the checkbox button and draws it.
                Rectangle area = new Rectangle( getBoxStart(), new Size( 12, 12 ) );
                // The border is drawn last so it frames whatever gradient and mark were drawn
                // inside.
                Pen p = new Pen( borderColor );
                pevent.Graphics.DrawRectangle( p, area );
                p.Dispose();

                //creates text area
                SolidBrush stringBrush;
                if ( Enabled )
                    stringBrush = new SolidBrush( this.ForeColor );
                else
                    stringBrush = new SolidBrush( DisabledTextColor );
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

                // The text rectangle depends on CheckAlign, while the alignment inside it comes
                // from TextAlign.
                pevent.Graphics.DrawString( this.Text, this.Font, stringBrush, getTextArea(), format );
                
                stringBrush.Dispose();
                format.Dispose();
                
            }
            else
            {
                base.OnPaint( pevent );
            }
        }
        /// <summary>
        /// OnMouseEnter redraws the checkbox in hover state
        /// </summary>
        /// <param name="ea"></param>
        protected override void OnMouseEnter( EventArgs ea )
        {
            base.OnMouseEnter( ea );
            checkBoxState = CheckBoxStates.Hover;
            Invalidate( new Rectangle( getBoxStart(), new Size( 12, 12 ) ) );
        }
        /// <summary>
        /// OnMouseDown redraws the checkbox in pressed state
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown( MouseEventArgs e )
        {
            base.OnMouseDown( e );
            if ( e.Button == MouseButtons.Left )
                checkBoxState = CheckBoxStates.Pressed;
            Invalidate( new Rectangle( getBoxStart(), new Size( 12, 12 ) ) );
        }
        /// <summary>
        /// OnMouseMove redraws the checkbox according to the mouse position when mouse is moved
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove( MouseEventArgs e )
        {
            base.OnMouseMove( e );
            // Outside the client area the state falls back to Hover rather than Normal, and
            // returning while still captured turns Hover back into Pressed.
            if ( ClientRectangle.Contains( new Point( e.X, e.Y ) ) )
            {
                if ( checkBoxState == CheckBoxStates.Hover && this.Capture )
                    checkBoxState = CheckBoxStates.Pressed;
            }
            else
                checkBoxState = CheckBoxStates.Hover;
            Invalidate( new Rectangle( getBoxStart(), new Size( 12, 12 ) ) );
        }
        /// <summary>
        /// OnMouseUp redraws the checkbox after button has been clicked
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp( MouseEventArgs e )
        {
            if ( e.Button == MouseButtons.Left )
                checkBoxState = CheckBoxStates.Hover;
            Invalidate( new Rectangle( getBoxStart(), new Size( 12, 12 ) ) );
            base.OnMouseUp( e );
        }
        /// <summary>
        /// OnMouseLeave redraws the checkbox when mouse leaves the control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave( EventArgs e )
        {
            base.OnMouseLeave( e );
            checkBoxState = CheckBoxStates.Normal;
            Invalidate( new Rectangle( getBoxStart(), new Size( 12, 12 ) ) );
        }

    }
}
