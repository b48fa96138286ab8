// Stand-in for Microsoft.VisualBasic.PowerPacks.ShapeContainer: the control that holds shapes;
// the shapes here are controls, so it holds them as its child controls.
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class ShapeContainer : UserControl
    {
    }
}
