using System;

namespace Zalretor.Chauffeur.Entities.API
{
    /// <summary>
    /// A message to the user (dispatch). The app's own, not JALLALIN.RezLink.BusinessEntities.UserMessage.
    /// </summary>
    public class UserMessage
    {
        public string MessageID { get; set; }
        public string Topic { get; set; }
        public string Text { get; set; }
        public DateTime CreatedDate { get; set; }
        public bool IsRead { get; set; }
    }
}
