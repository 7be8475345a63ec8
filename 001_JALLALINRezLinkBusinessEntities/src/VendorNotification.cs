/*
 * Stores one notification address together with boolean flags named for message kinds:
 * confirmations, cancellations, deviations, remits, invoicing, vendor email, final reminders and
 * QA reminders. It builds on BaseBusinessEntity. Every setter writes its backing field and calls
 * OnPropertyChanged with the property name, but only when the value actually changes. The class
 * does no lookup or validation of the address or the row identifier.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// With Serializable, a field-based formatter copies the private fields directly, which
    /// bypasses the setters and so raises no change notifications.
    /// </summary>
    [Serializable]
    [DataContract()]
    [XmlRoot()]
    public class VendorNotification : BaseBusinessEntity
    {
        #region Private Members

        /// <summary>
        /// RowID starts at 0, and nothing here assigns or checks it, so two entries can share a
        /// value.
        /// </summary>
        private int _rowID = 0;

        /// <summary>
        /// Stays null until set, and XmlSerializer then omits the NotificationAddress attribute. No
        /// format check is made on any value assigned.
        /// </summary>
        private string _notificationAddress;

        /// <summary>
        /// All eight flags default to false, so a fresh entry has every notification kind switched
        /// off until it is set.
        /// </summary>
        private bool _confirmation = false;    
    
        private bool _cancellations = false;
    
        private bool _deviations = false;
    
        private bool _remits = false;
    
        private bool _invoicing = false;
    
        private bool _vendorEmail = false;
    
        private bool _finalReminder = false;
    
        private bool _qaReminder = false;

        #endregion //end of private members

        #region Public Properties

        [DataMember()]
		[XmlAttribute()]
        public int RowID
        {
            get
            {
                return _rowID;
            }
            set
            {
                if (this._rowID != value)
                {
                    this._rowID = value;
                    this.OnPropertyChanged("RowID");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public string NotificationAddress
        {
            get
            {
                return _notificationAddress;
            }
            set
            {
                // Strings are compared by value, so re-assigning the same address text raises no
                // change notification, while changing only its letter case does raise one.
                if (this._notificationAddress != value)
                {
                    this._notificationAddress = value;
                    this.OnPropertyChanged("NotificationAddress");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public bool Confirmation
        {
            get
            {
                return _confirmation;
            }
            set
            {
                // Every flag setter follows this pattern, so turning on a flag that is already on
                // does nothing and fires no event.
                if (this._confirmation != value)
                {
                    this._confirmation = value;
                    this.OnPropertyChanged("Confirmation");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public bool Cancellations
        {
            get
            {
                return _cancellations;
            }
            set
            {
                if (this._cancellations != value)
                {
                    this._cancellations = value;
                    this.OnPropertyChanged("Cancellations");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public bool Deviations
        {
            get
            {
                return _deviations;
            }
            set
            {
                if (this._deviations != value)
                {
                    this._deviations = value;
                    this.OnPropertyChanged("Deviations");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public bool Remits
        {
            get
            {
                return _remits;
            }
            set
            {
                if (this._remits != value)
                {
                    this._remits = value;
                    this.OnPropertyChanged("Remits");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public bool Invoicing
        {
            get
            {
                return _invoicing;
            }
            set
            {
                if (this._invoicing != value)
                {
                    this._invoicing = value;
                    this.OnPropertyChanged("Invoicing");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public bool VendorEmail
        {
            get
            {
                return _vendorEmail;
            }
            set
            {
                if (this._vendorEmail != value)
                {
                    this._vendorEmail = value;
                    this.OnPropertyChanged("VendorEmail");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public bool FinalReminder
        {
            get
            {
                return _finalReminder;
            }
            set
            {
                if (this._finalReminder != value)
                {
                    this._finalReminder = value;
                    this.OnPropertyChanged("FinalReminder");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public bool QAReminder
        {
            get
            {
                return _qaReminder;
            }
            set
            {
                // The XML attribute takes the property name, so it is written as QAReminder,
                // whatever the backing field is called.
                if (this._qaReminder != value)
                {
                    this._qaReminder = value;
                    this.OnPropertyChanged("QAReminder");
                }
            }
        }
        #endregion //end of Public properties
    }
}
