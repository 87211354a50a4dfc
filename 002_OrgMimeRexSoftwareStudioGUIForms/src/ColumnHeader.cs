/*
 * Adds toolbox attributes to the standard list-view column header and changes nothing else.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Org.MimeRex.SoftwareStudio.GUI.Forms
{
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(ColumnHeader))]
	public class ColumnHeader : System.Windows.Forms.ColumnHeader
	{
	}
}
