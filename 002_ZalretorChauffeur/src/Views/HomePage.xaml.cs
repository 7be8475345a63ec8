using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Views
{
    public partial class HomePage : ContentPage
    {
        public HomePage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
        }
    }
}
