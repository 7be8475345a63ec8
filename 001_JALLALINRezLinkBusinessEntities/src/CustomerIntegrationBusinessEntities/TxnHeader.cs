/*
 * Header of a transaction message: ID, type code, send time, sender and recipient, TNResNo, and
 * member codes and reservation numbers for both booker and provider.
 */
using System;

namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class TxnHeader
    {
        public string TransactionID;
        public string TxnTypeCode;
        public DateTime TxnDateTime;
        public string TxnSentBy;
        public string TxnSentTo;
        public string TNResNo;
        public string BookerMemberCode;
        public string BookerResNo;
        public string ProviderMemberCode;
        public string ProviderResNo;
    }
}
