// Stand-in for Emgu CV namespaces that the program names only in using lines; each holds one
// empty type so that the using lines resolve.
namespace Emgu.CV.CvEnum
{
    public static class CvEnumNamespace { }
}

namespace Emgu.CV.Util
{
    public static class UtilNamespace { }
}

namespace Emgu.CV.Features2D
{
    public static class Features2DNamespace { }
}
