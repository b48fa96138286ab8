using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace vehicleContour
{
    /// <summary>
    /// A Button that, with Circle set, is round: its region is the ellipse inside its bounds, so
    /// only that part is drawn and takes clicks.
    /// </summary>
    public class shapeButton : Button
    {
        private bool circle = false;

        public bool Circle
        {
            get { return circle; }
            set
            {
                circle = value;
                setShape();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            setShape();
        }

        private void setShape()
        {
            if (!circle)
            {
                this.Region = null;
                return;
            }
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(0, 0, this.Width, this.Height);
            this.Region = new Region(path);
        }
    }
}
