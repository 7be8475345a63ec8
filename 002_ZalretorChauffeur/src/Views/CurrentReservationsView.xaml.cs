/*
 * Page for current reservations: construction hides the navigation bar and builds the XAML layout,
 * and every appearance asks this page's registered view model to reload its reservations.
 */
using System;
using Zalretor.Chauffeur.Helpers;
using Zalretor.Chauffeur.ViewModels;
using Zalretor.Chauffeur.Views;
using Microsoft.Maui.Controls;
using OpenNETCF.MVVM;

namespace Zalretor.Chauffeur.Views
{
    public partial class CurrentReservationsView : ContentPage
    {
        public CurrentReservationsView()
        {
            try
            {
                NavigationPage.SetHasNavigationBar(this, false);
                InitializeComponent();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs on each appearance, so reservations are refreshed every time the page is shown; it
        /// needs a CurrentReservationsViewModel registered for this page.
        /// </summary>
        protected override void OnAppearing()
        {
            (NavigationService.GetRegisteredViewModel<CurrentReservationsView>(this) as CurrentReservationsViewModel).RefreshReservations();
        }
    }
}
