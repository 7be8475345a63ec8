/*
 * One transaction message: a header plus an array of name/value data fields.
 */
namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class Transaction
    {
        public TxnHeader Header;
        public TxnField[] DataFields;
    }
}
