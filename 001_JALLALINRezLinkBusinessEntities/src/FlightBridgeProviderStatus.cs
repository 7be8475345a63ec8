/*
 * Fixed integer codes for a flight bridge provider's status.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    public enum FlightBridgeProviderStatus
    {
        /// <summary>
        /// Numbering starts at 1, so a default value of 0 matches no member.
        /// </summary>
        None = 0x1,

        Pending = 0x2,

        Viewed = 0x3,

        Acknowledged = 0x4,

        Confirmed = 0x6,

        Rejected = 0x7,

        Fulfilled = 0x8,

        Ordered = 0x9,

        InPosition = 0xA
    }
}
