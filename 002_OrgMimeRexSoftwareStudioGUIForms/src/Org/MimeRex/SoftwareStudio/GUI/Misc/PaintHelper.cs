/*
 * Builds a closed rounded-rectangle path from four quarter arcs of diameter 2*radius, going
 * clockwise from the top-left corner; CloseFigure then adds the final left edge.
 */
using System.Drawing.Drawing2D;

namespace Org.MimeRex.SoftwareStudio.GUI.Misc
{
    public class PaintHelper
    {
        public static GraphicsPath GetRoundedRectangle(float X, float Y, float width, float height, float radius)
        {
            GraphicsPath path = new GraphicsPath();

            path.AddArc(X, Y, radius * 2, radius * 2, 180, 90);
            // For example, X=0, width=100 and radius=10 put this arc's bounding box at x=79.
            path.AddArc((float)(X + width - (radius * 2)-1), Y, radius * 2, radius * 2, 270, 90);
            path.AddArc((X + width - (radius * 2)-1), (Y + height - (radius * 2)-1), radius * 2, radius * 2, 0, 90);
            path.AddArc(X, (Y + height - (radius * 2)), radius * 2, radius * 2-1, 90, 90);

            path.CloseFigure();
            return path;
        }
    }
}
