/*
 * Plain data holder pairing a status code string with its message text.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    public class NYCEliteUpdateResponseObj
    {
        public string StatusCode { get; set; }
        public string StatusMessage { get; set; }
    }
}
