/*
 * Declares an internal class with no members in the business entities namespace.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    class WebsiteUsersMessage
    {
    }
}
