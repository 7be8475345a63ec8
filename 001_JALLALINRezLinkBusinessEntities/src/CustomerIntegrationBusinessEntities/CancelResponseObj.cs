/*
 * Result of a cancellation: two transaction IDs, the cancellation and reservation numbers, and
 * text for a disclaimer, a decline reason and an error. Every string field starts null.
 */
namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class CancelResponseObj
    {
        public int CustomerTransactionID;
        public int ZalretorTxnID;
        public string CancellationNumber;
        public string ReservationNumber;
        public string DisclaimerMessage;
        public string DeclineReason;
        public string ErrorMessage;
    }
}
