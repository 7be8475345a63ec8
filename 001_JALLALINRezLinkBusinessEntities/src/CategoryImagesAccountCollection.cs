/*
 * A list of CategoryImagesAccounts entries, serialized under a CategoryImagesAccountCollection
 * root and as a collection data contract.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [CollectionDataContract]
    [XmlRoot("CategoryImagesAccountCollection")]
    public class CategoryImagesAccountCollection : Collection<CategoryImagesAccounts>
    {

    }

}
