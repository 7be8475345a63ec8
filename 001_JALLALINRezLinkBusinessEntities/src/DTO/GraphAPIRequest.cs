/*
 * Data object whose properties carry the person and account details of a Graph API request: names,
 * contact details, team, identity issuer data, password settings and a vendor flag. It declares no
 * fields of its own. Every property reads and writes through GetValue and SetValue on the
 * ObservableBusinessEntity base, so storage and any change handling come from that base. Each
 * property is marked [DataMember] for serialization.
 */
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public class GraphAPIRequest : ObservableBusinessEntity
    {
        [DataMember]
        public string FirstName
        {
            get { return this.GetValue<string>(); }
            set { this.SetValue<string>(value); }
        }
        [DataMember]
        public string LastName
        {
            get { return this.GetValue<string>(); }
            set { this.SetValue<string>(value); }
        }
        [DataMember]
        public string DisplayName 
        {
            get { return this.GetValue<string>(); }
            set { this.SetValue<string>(value); }
        }
        [DataMember]
        public string Email
        {
            get { return this.GetValue<string>(); }
            set { this.SetValue<string>(value); }
        }
        [DataMember]
        public string MobilePhone
        {
            get { return this.GetValue<string>(); }
            set { this.SetValue<string>(value); }
        }
        [DataMember]
        public string FromAddress
        {
            get { return this.GetValue<string>(); }
            set { this.SetValue<string>(value); }
        }
        [DataMember]
        public string SourceSystem
        {
            get { return this.GetValue<string>(); }
            set { this.SetValue<string>(value); }
        }
        [DataMember]
        public string TeamName
        {
            get { return this.GetValue<string>(); }
            set { this.SetValue<string>(value); }
        }
        [DataMember]
        public string TeamPhone
        {
            get { return this.GetValue<string>(); }
            set { this.SetValue<string>(value); }
        }
        /// <summary>
        /// RequestType is free text; no enumeration in this class constrains it.
        /// </summary>
        [DataMember]
        public string RequestType
        {
            get { return this.GetValue<string>(); }
            set { this.SetValue<string>(value); }
        }
        /// <summary>
        /// Id, Issuer and IssuerAssignedId are plain strings, and nothing in this class checks
        /// their format.
        /// </summary>
        [DataMember]
        public string Id
        {
            get { return this.GetValue<string>(); }
            set { this.SetValue<string>(value); }
        }
        [DataMember]
        public string Issuer
        {
            get { return this.GetValue<string>(); }
            set { this.SetValue<string>(value); }
        }
        [DataMember]
        public string IssuerAssignedId
        {
            get { return this.GetValue<string>(); }
            set { this.SetValue<string>(value); }
        }
        /// <summary>
        /// Nullable, so "not specified" (null) can be sent apart from an explicit false.
        /// SendRegistrationEmail and IsVendor below work the same way.
        /// </summary>
        [DataMember]
        public bool? ForceChangePasswordNextSignIn
        {
            get { return this.GetValue<bool?>(); }
            set { this.SetValue<bool?>(value); }
        }
        /// <summary>
        /// Password is carried like the other string properties, and this class gives it no
        /// handling of its own.
        /// </summary>
        [DataMember]
        public string Password
        {
            get { return this.GetValue<string>(); }
            set { this.SetValue<string>(value); }
        }
        [DataMember]
        public bool? SendRegistrationEmail
        {
            get { return this.GetValue<bool?>(); }
            set { this.SetValue<bool?>(value); }
        }
        [DataMember]
        public bool? IsVendor
        {
            get { return this.GetValue<bool?>(); }
            set { this.SetValue<bool?>(value); }
        }
    }
}
