// Stand-in for Emgu CV's Emgu.CV.Structure.Bgr: a colour given blue first, then green, then red.
using System.Drawing;

namespace Emgu.CV.Structure
{
    public struct Bgr : IColor
    {
        public Bgr(double blue, double green, double red)
        {
            this.blue = blue;
            this.green = green;
            this.red = red;
        }

        private readonly double blue, green, red;

        Color IColor.ToColor()
        {
            return Color.FromArgb(Channel(red), Channel(green), Channel(blue));
        }

        private static int Channel(double v)
        {
            return v < 0 ? 0 : v > 255 ? 255 : (int)v;
        }
    }
}
