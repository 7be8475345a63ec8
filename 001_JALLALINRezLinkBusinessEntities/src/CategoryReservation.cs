/*
 * Document metadata tied to a reservation, with a delivery method and address; AssociateID is
 * nullable here, so a document need not belong to an associate.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    public class CategoryReservation : CategoryBase
    {
        [DataMember]
        public int ReservationID { get; set; }
        [DataMember]
        public int? AssociateID { get; set; }
        [DataMember]
        public string DeliveryMethod { get; set; }
        [DataMember]
        public string DeliveryAddress { get; set; }

    }
}
