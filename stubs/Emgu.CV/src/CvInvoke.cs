// Stand-in for Emgu CV's Emgu.CV.CvInvoke (the OpenCV calls): cvSaveImage saves the image that
// the pointer stands for.
using System;
using System.Drawing.Imaging;
using System.IO;

namespace Emgu.CV
{
    public static class CvInvoke
    {
        /// <summary>Saves the image behind image to filename; parameters is not used.</summary>
        public static int cvSaveImage(string filename, IntPtr image, IntPtr parameters = default(IntPtr))
        {
            IImage img = Emgu.Util.UnmanagedObject.FromPtr(image) as IImage;
            if (img == null)
                return 0;
            string ext = Path.GetExtension(filename).ToLowerInvariant();
            // Through a managed stream, so that MONO_IOMAP maps the program's backslash paths.
            using (FileStream file = File.Create(filename))
                img.Bitmap.Save(file, ext == ".bmp" ? ImageFormat.Bmp : ext == ".png" ? ImageFormat.Png : ImageFormat.Jpeg);
            return 1;
        }
    }
}
