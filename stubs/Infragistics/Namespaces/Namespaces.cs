// Stand-in for the Infragistics WinForms suite: namespaces this program names only in using directives.
namespace Infragistics.Win.UltraWinCombo
{
    /// <summary>Marks the namespace (the program only names it in a using directive).</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Infragistics.Win.CalcEngine
{
    /// <summary>Marks the namespace (the program only names it in a using directive).</summary>
    internal static class NamespaceMarker
    {
    }
}
