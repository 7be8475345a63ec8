namespace Zalretor.Chauffeur.Interfaces
{
    // Calling and texting the passenger (or anyone) through the device's apps
    public interface IPassengerCommunicationService
    {
        bool CanMakePhoneCall { get; }
        bool CanSendSMS { get; }

        void OpenPhoneDialer(string phoneNumber);
        void OpenTextApp(string phoneNumber);
    }
}
