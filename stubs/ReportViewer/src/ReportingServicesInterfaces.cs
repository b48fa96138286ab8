// Stand-in for Microsoft Report Viewer: the namespace Microsoft.ReportingServices.Interfaces that the
// print code imports (it uses none of its types; a namespace exists in an assembly only through a
// type).
namespace Microsoft.ReportingServices.Interfaces
{
    internal static class NamespaceMarker
    {
    }
}
