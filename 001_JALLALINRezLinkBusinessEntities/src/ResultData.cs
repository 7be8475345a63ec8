/*
 * Flat set of auto-properties mixing identifiers and names for accounting period, three region
 * levels, market, account, vendor, vehicle, trip type and account manager, plus counts and decimal
 * money totals. It has no attributes and no logic, so every figure is stored exactly as assigned.
 * Nothing here derives profit or GP percentage from revenue and vendor totals.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    public class ResultData
    {
        public int AccountingPeriod { get; set; }
        public string RegionLevel1 { get; set; }
        public string RegionLevel2 { get; set; }
        public string RegionLevel3 { get; set; }
        public int MarketID { get; set; }
        public string MarketName { get; set; }
        public string PriceCode { get; set; }
        public int AscAccountID { get; set; }
        public int AccountNumber { get; set; }
        public string AccountDisplayName { get; set; }
        public int AscVendorID { get; set; }
        public int VendorNumber { get; set; }
        public string VendorDisplayName { get; set; }
        public int VehicleID { get; set; }
        public string Vehicle { get; set; }
        public string TripType { get; set; }
        /// <summary>
        /// The property name AscAccuntMgrID is spelled this way, so any code binding by name must
        /// use it as written.
        /// </summary>
        public int AscAccuntMgrID { get; set; }
        public string AccountManagerDisplayName { get; set; }
        public int DeviationsCount { get; set; }
        public int ReservationsCount { get; set; }
        public decimal ReservationsRevenue { get; set; }
        public decimal ReservationsVendorTotal { get; set; }
        public decimal ReservationsProfit { get; set; }
        public decimal ReservationsGPPct { get; set; }
        public string ReservationNumber { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// PickupDate is a string, not a DateTime, so its format is whatever the supplier of the
        /// value used.
        /// </summary>
        public string PickupDate { get; set; }
        public string MeetingAndEventDesc { get; set; }
        public string PickupLocationSummary { get; set; }
        public string DropOffLocationSummary { get; set; }
        public string PUCountry { get; set; }
        public string PUAirportCode3 { get; set; }
        public string PUCity { get; set; }
        public string DOAirportCode3 { get; set; }
        public string DOCity { get; set; }
        public int RouteID { get; set; }
        public decimal VendorTotal { get; set; }
        public string AccountCRMDisplayName { get; set; }
        public decimal Revenue { get; set; }
        public decimal Profit { get; set; }
        public int CustomerPriceCodeID { get; set; }
    }
}
