/*
 * Common fields inherited by every request DTO: source system, application name and versions,
 * device, OS, authentication token and key, and the logged-in associate. Each property stores its
 * value through the inherited GetValue/SetValue pair, keyed by the property name, instead of a
 * backing field. Derived requests add their own properties the same way. A subclass property that
 * reused a key already used here would share that value.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    [DataContract]
    public class BaseRequest : ObservableBusinessEntity, IRequest, IHasLoginAssociateID
    {
        [DataMember]
        public virtual string SourceSystem
        {
            // The getter and setter name the same key string. Changing one without the other would
            // make the getter read a value the setter never wrote.
            get { return GetValue<string>("SourceSystem"); }
            set { SetValue(value, "SourceSystem"); }
        }

        [DataMember]
        public virtual string ApplicationName
        {
            get { return GetValue<string>("ApplicationName"); }
            set { SetValue(value, "ApplicationName"); }
        }

        [DataMember]
        public virtual string AuthenticationToken
        {
            get { return GetValue<string>("AuthenticationToken"); }
            set { SetValue(value, "AuthenticationToken"); }
        }

        [DataMember]
        public virtual string AuthenticationKey
        {
            get { return GetValue<string>("AuthenticationKey"); }
            set { SetValue(value, "AuthenticationKey"); }
        }

        [DataMember]
        public virtual string OSVersion
        {
            get { return GetValue<string>("OSVersion"); }
            set { SetValue(value, "OSVersion"); }
        }

        [DataMember]
        public virtual string BuildVersion
        {
            get { return GetValue<string>("BuildVersion"); }
            set { SetValue(value, "BuildVersion"); }
        }

        /// <summary>
        /// Alias that reads and writes BuildVersion, so both names expose one stored value. During
        /// deserialization, whichever member is assigned last wins.
        /// </summary>
        [DataMember]
        public virtual string ApplicationVersion
        {
            get { return BuildVersion; }
            set { BuildVersion = value; }
        }

        [DataMember]
        public virtual string ApplicationDeviceID
        {
            get { return GetValue<string>("ApplicationDeviceID"); }
            set { SetValue(value, "ApplicationDeviceID"); }
        }

        /// <summary>
        /// Obsolete, so any code touching it gets a compiler warning. It is stored under its own
        /// key, separate from LoginAssociateSecureID.
        /// </summary>
        [DataMember]
        [System.Obsolete("Use LoginAssociateSecureID instead, if possible")]
        public string LoginAssociateID
        {
            get { return GetValue<string>("LoginAssociateID"); }
            set { SetValue(value, "LoginAssociateID"); }
        }

        [DataMember]
        public string LoginAssociateSecureID
        {
            get { return GetValue<string>("LoginAssociateSecureID"); }
            set { SetValue(value, "LoginAssociateSecureID"); }
        }

        [DataMember]
        public virtual string LoginAssociateName
        {
            get { return GetValue<string>("LoginAssociateName"); }
            set { SetValue(value, "LoginAssociateName"); }
        }

    }
}
