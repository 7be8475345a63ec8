/*
 * XML-serializable reply carrying three integer IDs, AscBookingAgentID, AscPaxID and
 * AscBillingAgentID, each written as a child element of a root named GGABookingResponse.
 */
using System.Xml.Serialization;


namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    [XmlRoot()]
    [System.Serializable()]
    public class GGABookingResponse
    {
        [XmlElement()]
        public int AscBookingAgentID
        {
            get;
            set;
        }

        [XmlElement()]
        public int AscPaxID
        {
            get;
            set;
        }

        [XmlElement()]
        public int AscBillingAgentID
        {
            get;
            set;
        }
    }
}
