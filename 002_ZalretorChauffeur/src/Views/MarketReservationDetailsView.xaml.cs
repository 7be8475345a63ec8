/*
 * Hides the navigation-page bar for this page, then builds its layout from the XAML markup.
 */
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Views
{
    public partial class MarketReservationDetailsView : ContentPage
    {
        public MarketReservationDetailsView()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
        }
    }
}
