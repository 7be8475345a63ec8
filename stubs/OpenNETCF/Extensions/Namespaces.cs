// Stand-in for the namespaces OpenNETCF.Extensions and OpenNETCF.ComponentModel (not served here): the app only imports them
// (MainMenuViewModel) and uses none of their types, so each holds one internal marker type that makes the namespace exist.

namespace OpenNETCF.Extensions
{
    internal static class NamespaceMarker
    {
    }
}

namespace OpenNETCF.ComponentModel
{
    internal static class NamespaceMarker
    {
    }
}
