/*
 * Exposes a card's integer ID together with its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasCardID
    {
        int CardID { get; set; }

        string CardSecureID { get; set; }
    }
}
