namespace JALLALIN.RezLink.BusinessEntities
{
    #region Using Directives
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    #endregion Using Directives

    /// <summary>
    /// DeleteAttribute Collection
    /// </summary>
    [CollectionDataContract]
    public class DeleteAttributes : Collection<DeleteAttribute>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DeleteAttributes()
        {
        }
    }
}
