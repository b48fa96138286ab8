// Stand-in for Managed DirectX: the namespace Microsoft.DirectX.Direct3DX that the main form
// imports (it uses none of its types; a namespace exists in an assembly only through a type).
namespace Microsoft.DirectX.Direct3DX
{
    internal static class NamespaceMarker
    {
    }
}
