/*
 * Names a Collection of FlightBridgeMessageRequest and adds no members to the inherited list
 * behaviour.
 */
using JALLALIN.RezLink.BusinessEntities;
using System.Collections.ObjectModel;


namespace JALLALIN.RezLink.BusinessEntities
{
    public class FlightBridgeMessageRequestCollection : Collection<FlightBridgeMessageRequest>
    {
    }
}
