/*
 * Holds an ordered list of WorkQueueGroup items for serialization, and provides no XML helper of
 * its own.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(ElementName = "WorkQueueGroupCollection")]
    public class WorkQueueGroupCollection : Collection<WorkQueueGroup>
    {

    }
}
