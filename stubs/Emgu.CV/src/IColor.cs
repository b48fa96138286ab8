// Stand-in for Emgu CV's Emgu.CV.IColor: a pixel colour that the System.Drawing image can take.
using System.Drawing;

namespace Emgu.CV
{
    public interface IColor
    {
        Color ToColor();
    }
}
