/*
 * Reply to an app reservation call: a trip number, an integer status code and a status message.
 */
namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class LLAppResResponseObj
    {
        public string TripNumber;
        public int StatusCode;
        public string StatusMessage;
    }
}
