/*
 * Holds one lookup row that links a phone number to an associate's name and type and to an account
 * name and number, and AssociateByPhoneNumberCollection groups these rows. Each setter stores a
 * value and calls the inherited OnPropertyChanged only when the value changes.
 */
#region Using Directives
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Set of properties used by Associate service
    /// </summary>
    public class AssociateByPhoneNumber : BaseBusinessEntity
    {
        /// <summary>
        /// The class carries no XmlRoot, Serializable or DataContract attribute, unlike the
        /// neighboring entities, so XmlSerializer names a standalone root element after the class
        /// itself; the string fields start null and _accountNumber starts at zero.
        /// </summary>
        private string _phoneNumber;
        private string _associateName;
        private string _associateType;
        private string _accountName;
        private int _accountNumber;

        #region XML Properties
        [XmlAttribute]
        [DataMember]
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                if (_phoneNumber == value) return;
                _phoneNumber = value;
                OnPropertyChanged(nameof(PhoneNumber));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string AssociateName
        {
            get { return _associateName; }
            set
            {
                if (_associateName == value) return;
                _associateName = value;
                OnPropertyChanged(nameof(AssociateName));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string AssociateType
        {
            get { return _associateType; }
            set
            {
                if (_associateType == value) return;
                _associateType = value;
                OnPropertyChanged(nameof(AssociateType));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string AccountName
        {
            get { return _accountName; }
            set
            {
                if (_accountName == value) return;
                _accountName = value;
                OnPropertyChanged(nameof(AccountName));
            }
        }
        [XmlAttribute]
        [DataMember]
        public int AccountNumber
        {
            get { return _accountNumber; }
            set
            {
                if (_accountNumber == value) return;
                _accountNumber = value;
                OnPropertyChanged(nameof(AccountNumber));
            }
        }
        #endregion
        /// <summary>
        /// Public parameterless constructor, which XmlSerializer requires to create each item while
        /// reading a collection of them.
        /// </summary>
        public AssociateByPhoneNumber()
        {
        }
    }
}
