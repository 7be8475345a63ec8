using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// A label whose text the user can pick out (StopContent shows a stop's address with it; tapping the address
    /// copies it through the page's OnStopAddressClicked).
    /// </summary>
    public class SelectableLabel : Label
    {
    }
}
