/*
 * Plain holder for an access token, its type and its expiry, with both expiry forms kept as
 * unparsed strings.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    public class FlightBridgeAuthResponse
    {
        public string AccessToken { get; set; }
        public string AccessTokenType { get; set; }
        public string ExpiresOn { get; set; }
        public string ExpiresOnUnixTicks { get; set; }
    }
}
