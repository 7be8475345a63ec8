namespace Zalretor.Chauffeur.BusinessEntities
{
    /// <summary>
    /// An entry of a pick list: its shown name, its id and the id of the record it belongs to.
    /// </summary>
    public interface IItemList
    {
        string ItemName { get; }
        string ItemID { get; }
        string ItemRelationshipID { get; }
    }
}
