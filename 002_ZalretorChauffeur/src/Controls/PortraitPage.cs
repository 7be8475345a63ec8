using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// A page shown in portrait only: on Android PortraitPageRenderer (Platforms/Android) locks the activity
    /// to portrait while a PortraitPage is on screen.
    /// </summary>
    public class PortraitPage : ContentPage
    {
    }
}
