/*
 * Checks the number and the platform's ability, then hands the trimmed number and the matching URL
 * prefix to the platform-specific OpenUrl. A subclass can override CanMakePhoneCall or CanSendSMS
 * to turn an action off.
 */
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Services
{
    // Calls and texts through the platform's apps: the platform opens the "tel:" or "sms:" URL
    public abstract class PassengerCommunicationService : IPassengerCommunicationService
    {
        protected const string Telphone_UrlPrefix = "tel:";
        protected const string SMS_UrlPrefix = "sms:";

        public virtual bool CanMakePhoneCall => true;

        public virtual bool CanSendSMS => true;

        public void OpenPhoneDialer(string phoneNumber)
        {
            // A null, empty or blank number does nothing, and so does a platform that can't call.
            // Spaces around the number are trimmed, and inner ones are kept.
            if (!string.IsNullOrWhiteSpace(phoneNumber) && CanMakePhoneCall)
            {
                OpenUrl(Telphone_UrlPrefix, phoneNumber.Trim());
            }
        }

        public void OpenTextApp(string phoneNumber)
        {
            if (!string.IsNullOrWhiteSpace(phoneNumber) && CanSendSMS)
            {
                OpenUrl(SMS_UrlPrefix, phoneNumber.Trim());
            }
        }

        protected abstract void OpenUrl(string urlPrefix, string phoneNumber);
    }
}
