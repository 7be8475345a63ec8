/*
 * Lists market reservations from the shared data aggregator, sorted by pickup time, and opens the
 * details page for the one picked. Refreshes go through RefreshTask to the aggregator. Its Updated
 * event lands in RefreshDataComplete, which replaces the bound array.
 */
using System.Windows.Input;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Services;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur.Views;

namespace Zalretor.Chauffeur.ViewModels
{
    class MarketReservationsViewModel : RefreshableViewModelBase
    {
        public MarketReservationsViewModel()
        {
            m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();

            m_aggregator.MarketReservations.Updated += this.RefreshDataComplete;
            this.View = NavigationService.GetRegisteredView(this);

            this.RefreshTask = () => m_aggregator.MarketReservations.Update(true);
        }

        public ICommand NavBackClicked
        {
            get
            {
                    return new Command(() =>
                    {
                        NavigationService.NavigateBack(true);
                    });
            }
        }


        public MarketReservation ItemSelected
        {
            get => m_itemSelected;
            set
            {
                // Re-selecting the same reservation does nothing, so the details page is not
                // reopened for it.
                if (m_itemSelected == value)
                    return;
                 m_itemSelected = value;

                RaisePropertyChanged(nameof(ItemSelected));

                MarketReservationDetailsViewModel detailsViewModel =
                    NavigationService.GetViewModelForView<MarketReservationDetailsView>() as
                        MarketReservationDetailsViewModel;
                // Setting the selection on the details view model starts its load before
                // navigation begins.
                detailsViewModel.SelectedReservation = m_itemSelected;
                NavigationService.NavigateForward<MarketReservationDetailsView>(true);
            }
        }

        protected override void View_Appeared(object sender, EventArgs e)
        {
            // Marks reservations as seen on every appearance, before the base handling runs.
            m_aggregator.MarkMarketReservationsAsSeen();

            base.View_Appeared(sender, e);
        }

        protected override void RefreshDataComplete(object sender, DateTime updateTime)
        {
            try
            {
                // Items are ordered by PickupDateTime, earliest first.
                MarketReservations = m_aggregator.MarketReservations?.Value?
                        .OrderBy(item => item.PickupDateTime)
                        .ToArray();

                foreach (var item in MarketReservations)
                {
                    // Pickup text longer than 30 characters is cut to its first 30 plus "...", so
                    // a 45-character string becomes 33 characters. A null aggregator value makes
                    // the loop throw; the exception is logged, and base completion still runs.
                    if (item.PickupInformation.Length > 30)
                        item.PickupInformation = item.PickupInformation.Substring(0, 30) + "...";
                }
            }
            catch (Exception ex)
            {
                LogService.Application.Warning(this.GetType().Name, ex.ToString());
            }

            base.RefreshDataComplete(sender, updateTime);
        }

        public Zalretor.Chauffeur.Entities.API.MarketReservation[] MarketReservations
        {
            get => m_marketReservations;
            set
            {
                m_marketReservations = value;
                RaisePropertyChanged(nameof(MarketReservations));
            }
        }

        DataAggregatorService m_aggregator;
        Zalretor.Chauffeur.Entities.API.MarketReservation[] m_marketReservations;
        Zalretor.Chauffeur.Entities.API.MarketReservation m_itemSelected;
    }
}
