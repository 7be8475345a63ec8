/*
 * Bundles a company ID, an application Guid and a user name into one data contract. All three
 * members are marked IsRequired, so DataContractSerializer fails to deserialize input that lacks
 * any of them. The class has no XML serializer attributes.
 */
using System.Runtime.Serialization;
using System;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract()]
    public class StandardInput : BaseBusinessEntity
    {
        private int _companyID;
        /// <summary>
        /// A new instance holds Guid.Empty, so assigning Guid.Empty first raises no notification.
        /// </summary>
        private Guid _applicationGuid;
        private string _userName;



        [DataMember(IsRequired = true)]
        public int CompanyID
        {
            get { return _companyID; }
            set
            {
                if (_companyID != value)
                {
                    _companyID = value;
                    OnPropertyChanged("CompanyID");
                }
            }
        }

        [DataMember(IsRequired = true)]
        public Guid ApplicationGuid
        {
            get { return _applicationGuid; }
            set
            {
                // Guid != compares by value, so an equal Guid from another source changes nothing.
                if (_applicationGuid != value)
                {
                    _applicationGuid = value;
                    OnPropertyChanged("ApplicationGuid");
                }
            }
        }

        [DataMember(IsRequired = true)]
        public string UserName
        {
            get { return _userName; }
            set
            {
                if (_userName != value)
                {
                    _userName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }
    }
}
