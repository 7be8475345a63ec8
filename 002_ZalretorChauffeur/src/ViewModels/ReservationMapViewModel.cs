/*
 * Holds the current reservation that the map page binds to, plus a command that navigates back.
 */
using Microsoft.Maui.Controls;
using OpenNETCF.MVVM;
using System.Windows.Input;
using Zalretor.Chauffeur.Entities;

namespace Zalretor.Chauffeur.ViewModels
{
    /// <summary>
    /// The map of a current reservation (ReservationMapView), opened from its details.
    /// </summary>
    public class ReservationMapViewModel : ViewModelBase
    {
        private CurrentReservationComposite m_selectedReservation;

        public ReservationMapViewModel()
            : base()
        {
        }

        public CurrentReservationComposite SelectedReservation
        {
            get { return m_selectedReservation; }
            set
            {
                // There is no equality check, so assigning the same reservation again still raises
                // PropertyChanged and bound map content re-reads it.
                m_selectedReservation = value;
                RaisePropertyChanged(nameof(SelectedReservation));
            }
        }

        public ICommand NavBackClicked
        {
            get
            {
                // A new command object is created each time NavBackClicked is read.
                return new Command(async () =>
                {
                    await NavigationService.NavigateBack(true);
                });
            }
        }
    }
}
