/*
 * Hides the navigation bar and builds the XAML layout. It then binds to the view model that
 * NavigationService has registered for HomePage.
 */
using Microsoft.Maui.Controls;
using OpenNETCF.MVVM;

namespace Zalretor.Chauffeur.Views
{
    public partial class HomePage : ContentPage
    {
        public HomePage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
            BindingContext = NavigationService.GetRegisteredViewModel<HomePage>(this);
        }
    }
}
