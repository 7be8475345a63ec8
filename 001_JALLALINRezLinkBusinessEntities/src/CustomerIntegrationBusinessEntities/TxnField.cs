/*
 * One named field of a transaction with its value and index, all held as strings.
 */
namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class TxnField
    {
        public string FieldName;
        public string FieldValue;
        public string FieldIndex;
    }
}
