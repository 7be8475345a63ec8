/*
 * Binds the push-notification switch and labels to the IPushNotifications service taken from the
 * root work item's services. NotificationsEnabled, DeviceID and ServiceName read that service on
 * each access, so nothing is copied here. Setting NotificationsEnabled to a new value starts
 * SetEnabled. SetEnabled changes the platform registration, then informs the aggregator service,
 * and keeps IsBusy set while it runs. If the service is not registered, the page shows null labels
 * and false, and the switch does nothing.
 */
using Microsoft.Maui.Controls;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using System;
using System.Windows.Input;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.ViewModels
{
    /// <summary>
    /// Turns the platform's push notifications on and off (PushNotificationsView) and shows the device's id with the service.
    /// </summary>
    public class PushNotificationsViewModel : ViewModelBase
    {
        private IPushNotifications m_pushNotifications;

        public PushNotificationsViewModel()
            : base()
        {
            m_pushNotifications = RootWorkItem.Services.Get<IPushNotifications>();
            if (m_pushNotifications != null)
            {
                // The id label is refreshed whenever the service raises IdentifierChanged,
                // including changes that do not come through SetEnabled.
                m_pushNotifications.IdentifierChanged += (s, e) => RaisePropertyChanged(nameof(DeviceID));
            }
        }

        public string ServiceName => m_pushNotifications?.ServiceName;

        public string DeviceID => m_pushNotifications?.ID;

        public bool NotificationsEnabled
        {
            get { return m_pushNotifications?.IsEnabled ?? false; }
            set
            {
                // An unchanged value is ignored, so writing back the current state does not start
                // another enable or disable.
                if (m_pushNotifications == null || value == m_pushNotifications.IsEnabled)
                    return;

                SetEnabled(value);
            }
        }

        public ICommand NavBackClicked
        {
            get
            {
                return new Command(async () =>
                {
                    await NavigationService.NavigateBack(true);
                });
            }
        }

        /// <summary>
        /// Because this is async void, the setter cannot await it. The property returns before the
        /// change finishes, which is why every exception is caught inside.
        /// </summary>
        private async void SetEnabled(bool enable)
        {
            IsBusy = true;
            try
            {
                if (enable)
                    await m_pushNotifications.Enable();
                else
                    await m_pushNotifications.Disable();
                // The aggregator is told only after the platform call succeeds; a failure in
                // either call ends in the catch.
                await AggregatorService.SetNotifications(enable);
            }
            catch (Exception ex)
            {
                LogService?.Application?.Error(nameof(PushNotificationsViewModel), $"Unable to turn notifications {(enable ? "on" : "off")}: {ex}");
            }
            finally
            {
                IsBusy = false;
                // These are raised on failure as well, so the switch and the id return to what the
                // service actually reports.
                RaisePropertyChanged(nameof(NotificationsEnabled));
                RaisePropertyChanged(nameof(DeviceID));
            }
        }
    }
}
