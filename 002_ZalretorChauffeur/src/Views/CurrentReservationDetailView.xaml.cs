/*
 * A portrait-only page for the current reservation's details. It hides the navigation bar, and
 * each time it appears it asks the root work item's services for an orientation service to lock
 * portrait. It subscribes to whatever bound context raises PropertyChanged, and each "Stops"
 * change rebuilds the stops panel from the view model that NavigationService has registered for
 * this page. The back button closes an open popup before it allows navigation.
 */
using Zalretor.Chauffeur.Controls;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using System;
using System.ComponentModel;

namespace Zalretor.Chauffeur.Views
{
    [XamlFilePath("Views/CurrentReservationDetailView.xaml")]
    public partial class CurrentReservationDetailView : PortraitPage
    {
        /// <summary>
        /// The context currently subscribed to, kept so its handler can be detached when the
        /// binding context is replaced.
        /// </summary>
        private INotifyPropertyChanged prevDataBinding;
        private IDeviceOrientationService m_deviceOrientationService;

        public CurrentReservationDetailView()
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

        protected override void OnAppearing()
        {
            base.OnAppearing();

            stateContent.UpdateLayout();

            // Queued on the main thread, so the lookup and lock run after OnAppearing returns;
            // with no registered service the lock is skipped.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    m_deviceOrientationService = RootWorkItem.Services.Get<IDeviceOrientationService>();
                    if (m_deviceOrientationService != null)
                    {
                        m_deviceOrientationService.LockPortrait();
                    }
                }
                catch (Exception)
                {
                }

                return;
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MainThread.BeginInvokeOnMainThread(() =>
            {
                return;
            });
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Unsubscribe from the old context first, so a replaced view model no longer triggers
            // rebuilds on this page.
            if (prevDataBinding != null)
            {
                prevDataBinding.PropertyChanged -= OnBindingPropertyChanged;
                prevDataBinding = null;
            }

            // A context without change notification leaves prevDataBinding null, so stops are
            // never rebuilt for it.
            if (BindingContext is INotifyPropertyChanged)
            {
                prevDataBinding = (INotifyPropertyChanged)BindingContext;
                prevDataBinding.PropertyChanged += OnBindingPropertyChanged;
            }
        }

        protected void OnBindingPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The literal must match the view model's property name exactly, or the stops panel
            // never refreshes.
            if (e.PropertyName == "Stops")
            {
                UpdateStops();
            }
        }

        protected override bool OnBackButtonPressed()
        {
            var viewModel = NavigationService.GetRegisteredViewModel(this) as CurrentReservationDetailViewModel;
            // Returning true consumes the press: with either popup showing, one press hides both
            // and the page stays open.
            if (viewModel != null && (viewModel.ShowMovedPopup || viewModel.ShowNoContactPopup))
            {
                viewModel.ShowMovedPopup = false;
                viewModel.ShowNoContactPopup = false;
                return true;
            }
            return base.OnBackButtonPressed();
        }

        private void UpdateStops()
        {
            // Marshalled to the main thread so the children are touched on the UI thread,
            // whichever thread raised PropertyChanged.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    // Cleared before the checks, so a null or empty Stops list leaves the panel
                    // empty.
                    stops.Children.Clear();

                    var viewModel = NavigationService.GetRegisteredViewModel(this) as CurrentReservationDetailViewModel;

                    if (viewModel != null && viewModel.Stops != null && viewModel.Stops.Count > 0)
                    {
                        // One StopContent per stop, in list order: three stops give children bound
                        // to Stops[0], Stops[1] and Stops[2], each sending map taps to
                        // OnStopMapClicked.
                        for (var i = 0; i < viewModel.Stops.Count; i++)
                        {
                            var stop = new StopContent();

                            stop.MapClick = viewModel.OnStopMapClicked;
                            stop.BindingContext = viewModel.Stops[i];

                            stops.Children.Add(stop);
                        }
                    }
                }
                catch (Exception)
                {
                }

                return;
            });
        }
    }
}
