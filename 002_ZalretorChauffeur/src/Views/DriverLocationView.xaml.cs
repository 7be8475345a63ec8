/*
 * Shows a map page without a navigation bar, with the device location, my-location button and
 * compass turned on; it fetches its view model from NavigationService when constructed and lays
 * out the map again each time the page appears.
 */
using Zalretor.Chauffeur.ViewModels;
using Microsoft.Maui.Controls;
using OpenNETCF.MVVM;

using Maui.GoogleMaps;

namespace Zalretor.Chauffeur.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DriverLocationView : ContentPage
{
    DriverLocationViewModel? vm;

    private const int StopZoomRadiusMeters = 1000;

    public DriverLocationView()
    {
        NavigationPage.SetHasNavigationBar(this, false);

        InitializeComponent();

        // These settings must follow InitializeComponent, which creates locationMap from the XAML.
        locationMap.MyLocationEnabled = true;
        locationMap.UiSettings.MyLocationButtonEnabled = true;
        locationMap.UiSettings.CompassEnabled = true;

        if (vm == null)
        {
            vm = NavigationService.GetRegisteredViewModel<DriverLocationView>(this) as DriverLocationViewModel;
        }
    }

    protected override void OnAppearing()
    {
        locationMap.Relayout();
    }
}
