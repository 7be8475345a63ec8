/*
 * Pairs an associate's integer ID with a separate string D365ID value.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasD365ID
    {
        int AssociateID { get; set; }

        string D365ID { get; set; }
    }
}
