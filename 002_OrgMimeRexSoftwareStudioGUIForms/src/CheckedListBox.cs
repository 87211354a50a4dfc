using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
    /// <summary>
    /// A checked list box - eg. has a check box next to the list items
    /// that can be checked to select several items from the list box
    /// </summary>
    [ToolboxBitmap( typeof( CheckedListBox ) ), ToolboxItem( true )]
    public class CheckedListBox : System.Windows.Forms.CheckedListBox
    {
        /// <summary>
        /// GetWindowDC returns a device context for the whole window including the non-client
        /// border, which a normal Graphics cannot reach.
        /// </summary>
        [DllImport( "user32.dll" )]
        private static extern IntPtr GetWindowDC( IntPtr hWnd );
        [DllImport( "user32.dll" )]
        private static extern int ReleaseDC( IntPtr hWnd, IntPtr hDC );
        /// <summary>
        /// Border color for CheckedListBox
        /// </summary>
        public static Color borderColor = Color.FromArgb( 165, 172, 178 );
        /// <summary>
        /// Border color for CheckedListBox check items
        /// </summary>
        public static Color boxBorderColor = Color.FromArgb( 28, 81, 128 );

        protected override void WndProc( ref Message m )
        {
            base.WndProc( ref m );
            //if the operating system sent a non-clientside redraw message...
            if ( m.Msg == 0x85 )
            {
                //redraws the borders of the window using pre-set colors
                IntPtr hdc = GetWindowDC( this.Handle );
                Graphics g = Graphics.FromHdc( hdc );
                Pen borderPen = new Pen( borderColor );
                Pen basicPen = new Pen( this.BackColor );
                // The outer line is the custom border; the inner rectangle in BackColor covers the
                // second pixel of the system's three-dimensional edge.
                g.DrawRectangle( borderPen, 0, 0, Width - 1, Height - 1 );
                g.DrawRectangle( basicPen, 1, 1, Width - 3, Height - 3 );
                borderPen.Dispose();
                basicPen.Dispose();
                g.Dispose();
                ReleaseDC( this.Handle, hdc );
            }
        }

        protected override void OnResize( EventArgs e )
        {
            // Resizing repaints the frame itself, since a resize does not always send a fresh
            // non-client paint.
            base.OnResize( e );
            //redraws the borders of the window using pre-set colors
            IntPtr hdc = GetWindowDC( this.Handle );
            Graphics g = Graphics.FromHdc( hdc );
            Pen borderPen = new Pen( borderColor );
            Pen basicPen = new Pen( this.BackColor );
            g.DrawRectangle( borderPen, 0, 0, Width - 1, Height - 1 );
            g.DrawRectangle( basicPen, 1, 1, Width - 3, Height - 3 );
            borderPen.Dispose();
            basicPen.Dispose();
            g.Dispose();
            ReleaseDC( this.Handle, hdc );
        }
    }
}
