/*
 * Hides the navigation-page bar for this page, then builds its layout from XAML.
 */
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Views
{
    public partial class PlatformTestView : ContentPage
    {
        public PlatformTestView()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
        }
    }
}
