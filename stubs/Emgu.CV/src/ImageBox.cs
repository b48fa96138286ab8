// Stand-in for Emgu CV's Emgu.CV.UI.ImageBox: a PictureBox that shows the bitmap of its image.
using System.Windows.Forms;

namespace Emgu.CV.UI
{
    public class ImageBox : PictureBox
    {
        public enum FunctionalModeOption
        {
            Minimum
        }

        private IImage image;

        /// <summary>Only the plain view is offered, whatever mode is set.</summary>
        public FunctionalModeOption FunctionalMode { get; set; }

        public new IImage Image
        {
            get { return image; }
            set
            {
                image = value;
                base.Image = value == null ? null : value.Bitmap;
            }
        }
    }
}
