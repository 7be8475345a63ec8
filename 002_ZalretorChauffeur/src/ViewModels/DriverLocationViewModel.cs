/*
 * Backs a driver-location screen with two display strings that read as "N/A" until set, a back
 * command, and a map-key flag that one command sets and another clears.
 */
using System.Windows.Input;
using Zalretor.Chauffeur.Controls;
using OpenNETCF.MVVM;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.ViewModels
{
    public class DriverLocationViewModel : ViewModelBase
    {
        #region Commands
        public ICommand NavBackClicked 
            => new Command(o => 
            {
                NavigationService.NavigateBack(true);
            });
        #endregion


        #region Properties
        public string m_currentLocationDT;
        public string CurrentLocationDT
        {
            get
            {
                // A null value reads as "N/A"; an empty string is returned as is.
                return m_currentLocationDT != null ? m_currentLocationDT : "N/A";
            }
            set
            {
                m_currentLocationDT = value;
                RaisePropertyChanged("CurrentLocationDT");
            }
        }

        public string m_lastreportedDT;
        public string LastReportedDT
        {
            get
            {
                // Same null-to-"N/A" rule as CurrentLocationDT.
                return m_lastreportedDT != null ? m_lastreportedDT : "N/A";
            }
            set
            {
                m_lastreportedDT = value;
                RaisePropertyChanged("LastReportedDT");
            }
        }

        public ICommand MapKeyCommand
            => new Command(() => 
            {
                // Hides the map key; InfoClicked shows it again.
                ShowMapKey = false;
            });

        public ICommand InfoClicked
            => new Command(() => 
            {
                ShowMapKey = true;
            });

        bool m_showMapKey;
        public bool ShowMapKey
        {
            get
            {
                return m_showMapKey;
            }
            set
            {
                m_showMapKey = value;
                // The field changes at once, but the change notification is posted to the main
                // thread, so bound views update there.
                MainThread.BeginInvokeOnMainThread(() => 
                {
                    RaisePropertyChanged("ShowMapKey");
                });
            }
        }
        #endregion
    }
}
