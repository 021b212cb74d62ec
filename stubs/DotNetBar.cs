// Stand-in for DevComponents DotNetBar (commercial WinForms library, no package):
// plain WinForms classes with the members the project's code and designers use.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonItem : ToolStripMenuItem
    {
    }

    public class RibbonTabItem : ToolStripMenuItem
    {
    }
}
