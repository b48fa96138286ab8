// Stand-in for the Microsoft.VisualBasic.PowerPacks.Vs namespace, which the program names only in a
// using line; it holds one empty type so that the line resolves.
namespace Microsoft.VisualBasic.PowerPacks.Vs
{
    public static class VsNamespace { }
}
