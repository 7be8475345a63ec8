/*
 * Keeps a sorted, account-filtered copy of the aggregator's shared current-reservation collection
 * and rebuilds it whenever that collection or a subscribed reservation changes. The constructor
 * wires the collection's CollectionChanged event and the aggregator's summaries-updated event,
 * then builds the first list. Each Add or Remove also attaches or detaches a PropertyChanged
 * handler per reservation, so an edit to a single item triggers a rebuild. Appearing on screen
 * marks the reservations as seen, and the commands open a reservation's detail page or go back.
 */
using System;using System.Collections.Generic;
using System.Linq;using System.Text;
using System.Threading.Tasks;using System.Windows.Input;
using Microsoft.Maui.ApplicationModel;using Microsoft.Maui.Controls;using System.Collections.ObjectModel;using Zalretor.Chauffeur.Entities;using OpenNETCF.MVVM;using OpenNETCF.IoC;
using Zalretor.Chauffeur.Views;using Zalretor.Chauffeur.Services;using System.Collections.Specialized;using Zalretor.Chauffeur.Controls;
using System.ComponentModel;

namespace Zalretor.Chauffeur.ViewModels
{
    class CurrentReservationsViewModel : RefreshableViewModelBase
    {
        #region Data Members
        /// <summary>
        /// Shared aggregator from the root work item; its CurrentReservations collection is the
        /// source for the filtered list.
        /// </summary>
        DataAggregatorService                       m_aggregator = null;
        /// <summary>
        /// Filtered, ordered snapshot read through CurrentReservations; RefreshReservations
        /// replaces it with a new list each time rather than editing it.
        /// </summary>
        List<CurrentReservationComposite>   m_activeReservations = null;
        #endregion //#region Data Members

        #region Ctr
        public CurrentReservationsViewModel()
        {
            m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();

            // Subscribed before the first RefreshReservations call, so later additions or removals
            // rebuild the list.
            m_aggregator.CurrentReservations.CollectionChanged += CurrentReservations_CollectionChanged;

            m_aggregator.CurrentReservationSummariesUpdated += RefreshDataComplete;

            View = NavigationService.GetRegisteredView(this);
            // The lambda defers the aggregator refresh, with false as its argument, until
            // RefreshTask is invoked.
            RefreshTask = () => { return m_aggregator.RefreshCurrentReservations(false); };

            RefreshReservations();
        }

        private void CurrentReservations_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The list is rebuilt for every action; only Add and Remove also change per-item
            // subscriptions, so Replace, Move and Reset just trigger the rebuild.
            RefreshReservations();

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (CurrentReservationComposite crc in e.NewItems)
                    {
                        crc.PropertyChanged += OnCurrentReservationChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (CurrentReservationComposite crc in e.OldItems)
                    {
                        crc.PropertyChanged -= OnCurrentReservationChanged;
                    }
                    break;
            }
        }

        private void OnCurrentReservationChanged(object sender, PropertyChangedEventArgs e) => RefreshReservations();

        public void RefreshReservations()
        {
            try
            {
                // Keeps reservations where the selected account is either the vendor or the
                // greeter, sorted by pickup time ascending; pickups at 14:00 and 09:30 come out
                // with 09:30 first.
                m_activeReservations = m_aggregator.CurrentReservations
                    .Where(r => r.VendorID == ApplicationContext.SelectedAccount?.AccountID || r.GreeterAccountID == ApplicationContext.SelectedAccount?.AccountID)
                    .OrderBy(item => item.PickupTime)
                    .ToList();
                // Raised after every rebuild, because a new list instance is assigned even when
                // its contents match the old one.
                RaisePropertyChanged(() => CurrentReservations);
            }
            catch (Exception ex)
            {
                // If building the list throws, the previous list stays in place and the error is
                // logged as a warning rather than rethrown.
                LogService.Application.Warning("CurrentReservationsViewModel", ex.ToString());
            }
        }

        public List<CurrentReservationComposite> CurrentReservations
        {
            get
            {
                return m_activeReservations;
            }
        }

        protected override void View_Appeared(object sender, EventArgs e)
        {
            // Marks the reservations as seen before the base handler runs.
            m_aggregator.MarkCurrentReservationsAsSeen();
            base.View_Appeared(sender, e);
        }

        #endregion //#region Ctr

        #region Commands

        public ICommand ReservationDetailClicked
        {
            get
            {
                // A new Command is created each time this property is read.
                return new Command(o =>
                {
                    try
                    {
                        // A null parameter does nothing; otherwise the detail view model is given
                        // the reservation before navigating, so the page opens with it loaded.
                        if (o != null)
                        {
                            CurrentReservationDetailViewModel vm = NavigationService.GetViewModelForView<CurrentReservationDetailView>() as CurrentReservationDetailViewModel;
                            vm.SetReservation(o as CurrentReservationComposite);
                            NavigationService.NavigateForward<CurrentReservationDetailView>();
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                });
            }
        }

        public ICommand NavBackClicked
        {
            get
            {
                return new Command(o => 
                {
                    // Navigation is posted to the main thread, so the command may be executed from
                    // any thread.
                    MainThread.BeginInvokeOnMainThread(async () => 
                    {
                        await NavigationService.NavigateBack(true);
                    });
                });
            }
        }
        #endregion //Commands
    }
}
