/*
 * Clips the picture box to a rounded rectangle and can fill that shape with a colour under the
 * picture. roundPath builds the shape from the current size and radius, and setShape applies it as
 * the Region whenever MatrixRound or the size changes; setting Back only repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace vehicleContour
{
    /// <summary>
    /// A PictureBox with rounded corners: MatrixRound is the corner radius in pixels, Back the
    /// colour filled inside the rounded frame (Color.Empty: none). Form1 hands its Handle to the
    /// camera SDK as the preview window.
    /// </summary>
    public class shapePictureBox : PictureBox
    {
        private Color back = Color.Empty;
        private int matrixRound = 0;

        public Color Back
        {
            get { return back; }
            set
            {
                back = value;
                this.Invalidate();
            }
        }

        public int MatrixRound
        {
            get { return matrixRound; }
            set
            {
                matrixRound = value;
                setShape();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            setShape();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (back != Color.Empty)
            {
                using (SolidBrush brush = new SolidBrush(back))
                using (GraphicsPath path = roundPath())
                {
                    pe.Graphics.FillPath(brush, path);
                }
            }
            // The fill is painted first so the base image draws over it.
            base.OnPaint(pe);
        }

        private GraphicsPath roundPath()
        {
            GraphicsPath path = new GraphicsPath();
            // Diameter is capped at the shorter side so corner arcs never overlap: radius 20 on a
            // 30x100 box gives d = min(40, 30) = 30.
            int d = Math.Min(2 * matrixRound, Math.Min(this.Width, this.Height));
            // A zero or negative radius, or a zero-size control, yields a plain rectangle.
            if (d <= 0)
            {
                path.AddRectangle(new Rectangle(0, 0, this.Width, this.Height));
                return path;
            }
            // Arcs run clockwise from the top-left corner, and AddArc joins each to the previous
            // with a straight edge.
            path.AddArc(0, 0, d, d, 180, 90);
            path.AddArc(this.Width - d, 0, d, d, 270, 90);
            path.AddArc(this.Width - d, this.Height - d, d, d, 0, 90);
            path.AddArc(0, this.Height - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }

        private void setShape()
        {
            this.Region = new Region(roundPath());
        }
    }
}
