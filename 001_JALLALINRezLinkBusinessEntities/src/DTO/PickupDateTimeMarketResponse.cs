/*
 * Result of resolving a pickup time and place to a market: pickup and warning times as CST
 * strings, and market, price level and city IDs. It also holds the market name, region, country
 * and tier, warning messages, minimum and cancellation hours, and an address-book ID. Unlike the
 * inherited status fields, these are plain auto properties.
 */
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public class PickupDateTimeMarketResponse : BaseResponse
    {
        [DataMember]
        public string PickupDateTimeCST { get; set; }

        [DataMember]
        public int MarketID { get; set; }

        [DataMember]
        public int PriceLevelID { get; set; }

        [DataMember]
        public int CityID { get; set; }

        [DataMember]
        public string MarketName { get; set; }

        [DataMember]
        public string MarketRegion { get; set; }

        [DataMember]
        public string Country { get; set; }

        [DataMember]
        public string MarketTier { get; set; }

        [DataMember]
        public string MarketWarningStartTimeCST { get; set; }

        [DataMember]
        public string MarketWarningMessage { get; set; }

        [DataMember]
        public string HourlyCheckWarningMessage { get; set; }

        [DataMember]
        public int MinHours { get; set; }

        [DataMember]
        public int MinimumCancellationHours { get; set; }

        [DataMember]
        public string AddressBookID { get; set; }
    }
}
