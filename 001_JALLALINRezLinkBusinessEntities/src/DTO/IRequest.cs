/*
 * Common string fields a request exposes: the app, device, OS and build that sent it, the
 * authentication key and token, the logged-in associate, and the source system.
 */
namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public interface IRequest
    {
        string ApplicationDeviceID { get; set; }

        string ApplicationName { get; set; }

        string ApplicationVersion { get; set; }

        string AuthenticationKey { get; set; }

        string AuthenticationToken { get; set; }

        string BuildVersion { get; set; }

        string LoginAssociateID { get; set; }

        string LoginAssociateName { get; set; }

        string OSVersion { get; set; }

        string SourceSystem { get; set; }
    }
}
