/*
 * Exposes the logged-in associate's name and the source system, both as strings.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasSourceSystem
    {
        string LoginAssociateName { get; set; }

        string SourceSystem { get; set; }
    }
}
