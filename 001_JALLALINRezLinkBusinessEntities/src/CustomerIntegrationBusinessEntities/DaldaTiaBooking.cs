/*
 * XML-serializable booking record carrying an integer account ID plus booking agent and passenger
 * as text. Each property becomes a child element named after it, under a root named
 * DaldaTiaBooking.
 */
using System.Xml.Serialization;


namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    [XmlRoot()]
    [System.Serializable()]
    public class DaldaTiaBooking
    {
        [XmlElement()]
        public int AccountId
        {
            get;
            set;
        }

        [XmlElement()]
        public string BookingAgent
        {
            get;
            set;
        }

        [XmlElement()]
        public string Passenger
        {
            get;
            set;
        }
    }
}
