/*
 * Request to switch an associate's notifications on or off, naming the associate by obsolete
 * numeric AssociateID or by AssociateSecureID.
 */
using System;
using System.Runtime.Serialization;
using JALLALIN.RezLink.BusinessEntities.Interfaces;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public class SetNotificationRequest : BaseRequest, IHasAssociateID
    {
        /// <summary>
        /// The two IDs use separate keys, so setting one leaves the other untouched.
        /// </summary>
        [System.Obsolete("Use AssociateSecureID instead, if possible")]
        [DataMember]
        public int AssociateID
        {
            get { return GetValue<int>("AssociateID"); }
            set { SetValue(value, "AssociateID"); }
        }

        [DataMember]
        public string AssociateSecureID
        {
            get { return GetValue<string>("AssociateSecureID"); }
            set { SetValue(value, "AssociateSecureID"); }
        }

        [DataMember]
        public bool NotificationsFlag
        {
            get { return GetValue<bool>("NotificationsFlag"); }
            set { SetValue(value, "NotificationsFlag"); }
        }
    }
}
