#region Using Directives
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using JALLALIN.RezLink.Serialization;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// A collections class to hold the AuditDetail objects
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "", ElementName = "AuditDetailCollection")]
    [CollectionDataContract]
    public class AuditDetailCollection : Collection<AuditDetail>
    {
    }
}
