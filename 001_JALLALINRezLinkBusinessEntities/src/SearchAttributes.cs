namespace JALLALIN.RezLink.BusinessEntities
{
    #region Using Directives
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    #endregion Using Directives

    /// <summary>
    /// SearchAttribute Collection
    /// </summary>
    [CollectionDataContract]
    public class SearchAttributes : Collection<SearchAttribute>
    {
    }
}
