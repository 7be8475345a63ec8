namespace Zalretor.Chauffeur.Entities
{
    /// <summary>
    /// An entry of a pop-up pick list.
    /// </summary>
    public class ItemList
    {
        public string ItemID { get; set; }
        public string ItemName { get; set; }

        public override string ToString()
        {
            return ItemName;
        }
    }
}
