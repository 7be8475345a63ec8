/*
 * Holds one reservation's ride score values for a named driver, as a change-notifying entity built
 * on BaseBusinessEntity. Each property setter compares the new value with its backing field. Only
 * when they differ does it store the value and call OnPropertyChanged with the property's name, so
 * assigning an unchanged value raises nothing. The five scores are plain ints with no range
 * checks, and AdjustedScore is stored rather than computed from the other four.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// With Serializable, a field-based formatter copies the private fields directly and bypasses
    /// the setters, so deserializing that way fires no OnPropertyChanged. The data-contract and
    /// XmlSerializer forms go through the public properties.
    /// </summary>
    [Serializable]
    [DataContract()]
    [XmlRoot()]
    public class VendorMysteryRide : BaseBusinessEntity
    {
        #region Private Members

        private string _reservationNumber;


        private string _driverName;


        /// <summary>
        /// Score fields start at 0, so an entity whose scores were never assigned cannot be told
        /// apart from one that was scored zero.
        /// </summary>
        private int _beginningOfRide = 0;


        private int _duringRide = 0;


        private int _endOfRide = 0;


        private int _brandingDeductions = 0;


        /// <summary>
        /// Nothing recomputes this when the other scores change. For example, setting EndOfRide
        /// from 8 to 6 leaves AdjustedScore as it was until a caller sets it.
        /// </summary>
        private int _adjustedScore = 0;

        #endregion //end of private members

        #region Public Properties

        [DataMember()]
		[XmlAttribute()]
        public string ReservationNumber
        {
            get
            {
                return _reservationNumber;
            }
            set
            {
                // String != compares by value, so assigning an equal string from another source
                // raises no notification. Assigning null over a value does raise one.
                if (this._reservationNumber != value)
                {
                    this._reservationNumber = value;
                    this.OnPropertyChanged("ReservationNumber");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public string DriverName
        {
            get
            {
                return _driverName;
            }
            set
            {
                if (this._driverName != value)
                {
                    this._driverName = value;
                    this.OnPropertyChanged("DriverName");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public int BeginningOfRide
        {
            get
            {
                return _beginningOfRide;
            }
            set
            {
                if (this._beginningOfRide != value)
                {
                    this._beginningOfRide = value;
                    this.OnPropertyChanged("BeginningOfRide");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public int DuringRide
        {
            get
            {
                return _duringRide;
            }
            set
            {
                if (this._duringRide != value)
                {
                    this._duringRide = value;
                    this.OnPropertyChanged("DuringRide");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public int EndOfRide
        {
            get
            {
                return _endOfRide;
            }
            set
            {
                if (this._endOfRide != value)
                {
                    this._endOfRide = value;
                    this.OnPropertyChanged("EndOfRide");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public int BrandingDeductions
        {
            get
            {
                return _brandingDeductions;
            }
            set
            {
                if (this._brandingDeductions != value)
                {
                    this._brandingDeductions = value;
                    this.OnPropertyChanged("BrandingDeductions");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public int AdjustedScore
        {
            get
            {
                return _adjustedScore;
            }
            set
            {
                if (this._adjustedScore != value)
                {
                    this._adjustedScore = value;
                    this.OnPropertyChanged("AdjustedScore");
                }
            }
        }


        #endregion //end of Public properties
    }
}
