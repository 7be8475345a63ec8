/*
 * Exposes a tail number's integer ID together with its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasTailNumberID
    {
        int TailNumberID { get; set; }

        string TailNumberSecureID { get; set; }
    }
}
