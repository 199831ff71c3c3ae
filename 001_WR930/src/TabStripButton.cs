/*
 * A ToolStripButton subclass that adds no members of its own.
 */
using System.Windows.Forms;

namespace WR930
{
    public class TabStripButton : ToolStripButton
    {
    }
}
