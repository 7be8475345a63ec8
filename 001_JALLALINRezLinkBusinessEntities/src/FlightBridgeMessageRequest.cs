/*
 * Holds one webhook message as strings: its identifiers, message type, parent object, company and
 * the object and parent URIs. None of them is parsed or validated.
 */
using JALLALIN.RezLink.BusinessEntities;

namespace JALLALIN.RezLink.BusinessEntities
{
    public class FlightBridgeMessageRequest
    {
        public string WebHookMessageIdentifier { get; set; }
        public string MessageType { get; set; }
        public string ObjectIdentifier { get; set; }
        public string ParentObjectType { get; set; }
        public string ParentObjectIdentifier { get; set; }
        public string CompanyIdentifier { get; set; }
        public string GetObjectUri { get; set; }
        public string GetParentObjectUri { get; set; }

    }
}
