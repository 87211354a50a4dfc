/*
 * Declares a two-value orientation choice: Horizontal or Vertical.
 */
namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
    public enum StringDirection
    {
        Horizontal,
        Vertical
    }
}
