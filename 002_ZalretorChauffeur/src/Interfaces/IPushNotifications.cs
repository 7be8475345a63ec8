using System;
using System.Threading.Tasks;

namespace Zalretor.Chauffeur.Interfaces
{
    // The push-notification service of the platform (AndroidNotificationService: FCM)
    public interface IPushNotifications
    {
        event EventHandler NewNotification;
        event EventHandler IdentifierChanged;

        // the device's token with the service
        string ID { get; }
        string ServiceName { get; }
        bool IsEnabled { get; }

        Task<bool> Enable();
        Task<bool> Disable();
        Task<string> GetTokenAndSetID();
    }
}
