using System;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;
using JALLALIN.RezLink.BusinessEntities.Enumerations;

/////////////////////////////////////////////////////////////////////////////////////////////////////////
// This is a System.Xml.Serialization friendly version of the DTO representation of the Reservation 
// Executive Services xsd
//
// /Vendor Connect Services 3.0/VendorConnect30Lib/Data/Schema/Reservation.3.20.xsd
//
/////////////////////////////////////////////////////////////////////////////////////////////////////////



namespace JALLALIN.RezLink.BusinessEntities.VendorIntegrationBusinessEntities
{
    /// <summary>
    /// Transportation reservation document. This element is used for new reservations as well as acknowledgments, modifications, confirmations, cancelations and additional information.
    /// </summary>
    [Serializable]
    [XmlRootAttribute(ElementName = "Reservation")]
    public class Reservation 
    {
    }
}
