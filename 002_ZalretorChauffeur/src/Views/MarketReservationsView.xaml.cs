/*
 * A MAUI page whose constructor hides the navigation bar, then builds its XAML-declared layout.
 */
using Zalretor.BusinessData.Authentication;
using Zalretor.BusinessEntities.Reservations.Market;
using Zalretor.Chauffeur.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Shapes;
using OpenNETCF.MVVM;


namespace Zalretor.Chauffeur.Views
{
    public partial class MarketReservationsView : ContentPage
	{
        public MarketReservationsView()
        {
            // An enclosing NavigationPage reads this attached property and omits its bar while
            // this page is shown.
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
        }
	}
}
