/*
 * One charge line with quantity, per-unit rate, percent, base amount and total, all held as
 * decimals.
 */
namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class ReservationChargesObj
    {
        public string ChargeType;
        public decimal Quantity;
        public decimal RatePerUnit;
        public decimal Percent;
        public decimal BaseAmount;
        public decimal TotalAmount;
    }
}
