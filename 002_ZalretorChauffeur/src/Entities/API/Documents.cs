using System.Collections.Generic;
using JALLALIN.RezLink.BusinessEntities.DTO;

namespace Zalretor.Chauffeur.Entities.API
{
    public class DriverPhoto
    {
        public byte[] Image { get; set; }
    }

    /// <summary>
    /// A driver photo to upload: the file taken or picked on the device.
    /// </summary>
    public class DriverPhotoDetail
    {
        public string DocumentFileName { get; set; }
        public string DriverID { get; set; }
        public string AccountID { get; set; }
    }

    /// <summary>
    /// The name sign to print for a reservation.
    /// </summary>
    public class ReservationNameBoard
    {
        public string NameBoard { get; set; }
        public string AssociateName { get; set; }
        public string PriceLevelID { get; set; }
        public ExtraIds SecureIDs { get; set; }
    }

    public class ExtraIds
    {
        public string PassengerAccountSecureID { get; set; }
        public string ReservationSecureID { get; set; }
        public string EventSecureID { get; set; }
        public string PassengerSecureID { get; set; }
    }

    /// <summary>
    /// The document categories and types a vendor may upload (001's response, as the API returns it).
    /// </summary>
    public class VendorDocumentCategoryItemListResponse : VendorDocumentCategoryListResponse
    {
    }

    /// <summary>
    /// The surveys the API asks vendors to answer.
    /// </summary>
    public class SurveysData : GenericResponse
    {
        public List<JALLALIN.RezLink.BusinessEntities.Survey> Surveys { get; set; }
    }
}
