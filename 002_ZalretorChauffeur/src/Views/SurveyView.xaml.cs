/*
 * Hides the navigation-page bar for this page, then builds its layout from XAML.
 */
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Views
{
    public partial class SurveyView : ContentPage
    {
        public SurveyView()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
        }
    }
}
