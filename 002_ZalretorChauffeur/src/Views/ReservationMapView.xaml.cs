/*
 * Builds the map page without a navigation bar and turns on the map's own-location marker and
 * button. Each time the page appears, the map lays itself out again.
 */
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Views
{
    public partial class ReservationMapView : ContentPage
    {
        public ReservationMapView()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();

            reservationMap.MyLocationEnabled = true;
            reservationMap.UiSettings.MyLocationButtonEnabled = true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            reservationMap.Relayout();
        }
    }
}
