/*
 * Carries a list of customer records as one data-contract collection, each item serialized as a
 * CustomerInfo.
 */
using System;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace JALLALIN.RezLink.BusinessEntities{
    [Serializable]
    [CollectionDataContract]
    public class CustomerInfoCollection: Collection<CustomerInfo> {
    }
}
