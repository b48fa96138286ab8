// Stand-in for Microsoft.VisualBasic.PowerPacks.RectangleShape: a control that draws a rectangle
// filled with FillColor and outlined in its ForeColor.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class RectangleShape : Control
    {
        private Color fillColor = Color.Transparent;

        public Color FillColor
        {
            get { return fillColor; }
            set
            {
                fillColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Brush b = new SolidBrush(fillColor))
                e.Graphics.FillRectangle(b, ClientRectangle);
            using (Pen p = new Pen(ForeColor))
                e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            base.OnPaint(e);
        }
    }
}
