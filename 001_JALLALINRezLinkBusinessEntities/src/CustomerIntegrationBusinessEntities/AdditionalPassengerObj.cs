/*
 * Plain holder for one extra passenger's last name, first name and phone number.
 */
namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class AdditionalPassengerObj
    {
        public string AdditionalPaxLastName;
        public string AdditionalPaxFirstName;
        public string AdditionalPaxPhoneNumber;
    }
}
