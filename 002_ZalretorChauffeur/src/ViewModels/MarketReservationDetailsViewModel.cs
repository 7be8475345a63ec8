/*
 * Shows one market reservation in detail and lets the user confirm or swap it. Setting
 * SelectedReservation starts an asynchronous load from the data aggregator and formats the
 * location summaries and wait time. The load navigates back if the details are missing or not open
 * for submission. Confirm and swap both check that the server is reachable, call the aggregator
 * and report a failed response. Both then refresh the aggregator's reservation list and navigate
 * back. IsBusy is shared by both actions and blocks a second action while one runs.
 */
using System.Windows.Input;
using JALLALIN.RezLink.BusinessEntities.DTO;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.Services;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using System.Text.RegularExpressions;
using Microsoft.Maui.Controls;


namespace Zalretor.Chauffeur.ViewModels
{
    class MarketReservationDetailsViewModel : ViewModelBase
    {
        IAPIService apiService;
        DataAggregatorService m_aggregator;
        Entities.API.MarketReservation m_selectedReservation;
        Entities.API.MarketReservationDetails m_details;
        string m_dropoffLocationSummary;
        string m_pickupLocationSummary;
        string m_formattedAuthorizedWaitTime;
        /// <summary>
        /// The confirmation response string that counts as success; any other value shows the
        /// unavailable alert.
        /// </summary>
        private const string ReservationAssigned = "2";
        /// <summary>
        /// The wait time value that is treated as absent.
        /// </summary>
        private string invalid = "0";

        public MarketReservationDetailsViewModel() 
        {
            m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();
            apiService = RootWorkItem.Services.GetOrCreate<IAPIService>();
        }

        public ICommand NavBackClicked
        {
            get
            {
                return new Command(o =>
                {
                    NavigationService.NavigateBack(true);
                });
            }
        }

        public Entities.API.MarketReservation SelectedReservation
        {
            get { return m_selectedReservation; }
            set
            {
                m_selectedReservation = value; 
                // The load starts before the change is raised and is not awaited, so Details may
                // still be null when bindings first read.
                LoadData();
                RaisePropertyChanged(nameof(SelectedReservation));
            }
        }

        public Entities.API.MarketReservationDetails Details
        {
            get { return m_details; }
            set
            {
                m_details = value;
                RaisePropertyChanged(nameof(Details));
            }
        }


        async void LoadData()
        {
            IsBusy = true;
            // Details is fetched and formatted before it is checked for null; UpdateData skips a
            // null value.
            Details = await m_aggregator.GetMarketReservationDetails(SelectedReservation);
            UpdateData();

            if (Details == null)
            {
                await NavigationService.DisplayAlert("Network Error", "Unable to show Market Reservation. Check your network and try again.", "Ok");
                NavigationService.NavigateBack(false);
            }
            else
            {
                // A reservation that cannot be submitted shows the server's message and navigates
                // back.
                if (Details.IsSubmitFlag == false)
                {
                    await NavigationService.DisplayAlert("Market Reservations", Details.Message, "Ok");
                    NavigationService.NavigateBack(false);
                }

                IsBusy = false;
            }
        }

        public void UpdateData()
        {
            if (Details != null)
            {
                // Turns HTML "</br>" breaks into line breaks, so "1 Main St</br>Suite 2" shows on
                // two lines.
                DropoffLocationSummary = Details.DropoffLocationSummary.Replace("</br>", System.Environment.NewLine);
                PickupLocationSummary = Details.PickupLocationSummary.Replace("</br>", System.Environment.NewLine);
                FormattedAuthorizedWaitTime = string.Empty;
                // A wait time of "0" or null leaves the text empty. Any other value, such as "15",
                // is inserted into the wait time format string.
                if (Details?.AuthorizedWaitTime != null && Details?.AuthorizedWaitTime != invalid)
                    FormattedAuthorizedWaitTime = string.Format(StringConstants.AuthorizedWaitTimeInMinutes, Details.AuthorizedWaitTime);
            }
        }

        public string DropoffLocationSummary
        {
            get { return m_dropoffLocationSummary; }
            set
            {
                m_dropoffLocationSummary = value;
                RaisePropertyChanged(nameof(DropoffLocationSummary));
            }
        }

        public string PickupLocationSummary
        {
            get { return m_pickupLocationSummary; }
            set
            {
                m_pickupLocationSummary = value;
                RaisePropertyChanged(nameof(PickupLocationSummary));
            }
        }

        public string FormattedAuthorizedWaitTime
        {
            get { return m_formattedAuthorizedWaitTime; }
            set
            {
                m_formattedAuthorizedWaitTime = value;
                RaisePropertyChanged(nameof(FormattedAuthorizedWaitTime));
            }
        }

        public ICommand ConfirmActionCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // The busy check drops taps while a confirm or swap is already running.
                    if(!IsBusy)
                        await ConfirmSelectedReservation();
                });
            }
        }

        async Task ConfirmSelectedReservation()
        {
            IsBusy = true;
            // Nothing is sent unless the server answers and the details have loaded; otherwise a
            // network error is shown and the page stays open.
            if (await apiService.IsServerAvailable() && Details != null)
            {
                var confirmResponse = await m_aggregator.ConfirmMarketReservationAsync(SelectedReservation);
                if (confirmResponse != ReservationAssigned)
                {
                    await NavigationService.DisplayAlert("Market Reservation", "The Reservation is currently unavailable. Please try again later.", "Ok");
                }
                // The list is refreshed and the page closed whether or not the confirmation
                // succeeded.
                await m_aggregator.MarketReservations.Update(true);
                NavigationService.NavigateBack(true);
            }
            else
            {
                await NavigationService.DisplayAlert("Network Error", "Commit requires a network connection. Check your network and try again.", "Ok");
            }

            IsBusy = false;
        }

        public ICommand SwapActionCommand
        {
            get
            {
                return new Command(async () =>
                {
                    if (Details != null)
                    {
                        // Strips every tag with a non-greedy match, so "<b>Overlap</b> at 9"
                        // becomes "Overlap at 9".
                        string msg = Regex.Replace(Details.OverlapMessage, "<.*?>", string.Empty);
                        // The swap runs only on Yes and only if no other action is busy. The
                        // prompt is shown even while busy.
                        if ((await NavigationService.DisplayAlert("Swap Reservation", msg, "Yes", "No")) && !IsBusy)
                            await SwapSelectedReservation();
                    }
                });
            }
        }

        async Task SwapSelectedReservation()
        {
            IsBusy = true;
            if (await apiService.IsServerAvailable() && Details != null)
            {
                var swapResponse = await m_aggregator.SwapMarketReservationAsync(Details);
                // A null response also counts as failure. The server's own status message is shown
                // when it has one; otherwise a generic unavailable message appears.
                if (swapResponse?.StatusCode != BaseResponse.StatusCodeSuccess)
                {   
                    if((swapResponse?.StatusMessage).IsNullOrEmpty())
                        await NavigationService.DisplayAlert("Market Reservation", "The Reservation is currently unavailable. Please try again later.", "Ok");
                    else
                        await NavigationService.DisplayAlert("Market Swap", swapResponse?.StatusMessage, "Ok");
                }
                    
                // As with confirm, the list is refreshed and the page closed whatever the swap
                // result.
                await m_aggregator.MarketReservations.Update(true);
                NavigationService.NavigateBack(true);
            }
            else
            {
                await NavigationService.DisplayAlert("Network Error", "Commit requires a network connection. Check your network and try again.", "Ok");
            }
            IsBusy = false;
        }
    }
}
