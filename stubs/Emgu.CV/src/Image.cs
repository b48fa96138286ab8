// Stand-in for Emgu CV's Emgu.CV.Image<TColor, TDepth> and IImage: the image is a
// System.Drawing bitmap; pixels set through the indexer are drawn into it.
using System.Drawing;
using Emgu.Util;

namespace Emgu.CV
{
    public interface IImage
    {
        Bitmap Bitmap { get; }
    }

    public class Image<TColor, TDepth> : UnmanagedObject, IImage
        where TColor : struct, IColor
        where TDepth : new()
    {
        private readonly Bitmap bitmap;

        /// <summary>An image of width x height filled with value.</summary>
        public Image(int width, int height, TColor value)
        {
            bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(value.ToColor());
        }

        public Bitmap Bitmap
        {
            get { return bitmap; }
        }

        /// <summary>Sets the pixel at the given row and column.</summary>
        public TColor this[int row, int column]
        {
            set { bitmap.SetPixel(column, row, value.ToColor()); }
        }
    }
}
