using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// The app's picker (SettingsView picks the application type with it).
    /// </summary>
    public class ExtendedPicker : Picker
    {
    }
}
