/*
 * Status code and message that implementers return, both held as strings.
 */
namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public interface IResponse
    {
        string StatusCode { get; set; }

        string StatusMessage { get; set; }
    }
}
