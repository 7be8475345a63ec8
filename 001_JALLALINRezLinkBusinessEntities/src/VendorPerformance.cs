/*
 * Gathers a vendor's performance figures. These are month- and year-to-date trip and deviation
 * counts, deviation percentages, a set of decimal percentages for calls, confirmations, finals,
 * on-location, POB and GPS measures, and two nested collections of deviation and mystery-ride
 * details. It builds on BaseBusinessEntity, and every setter stores its value and calls
 * OnPropertyChanged with the property name only when the new value differs from the field. No
 * property is derived from another. Counts and percentages are set independently, so keeping them
 * consistent is left to the caller. Scalar values serialize as XML attributes and the two
 * collections as nested arrays.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// With Serializable, a field-based formatter copies the private fields without going through
    /// the setters, so no change notifications fire during that kind of deserialization.
    /// </summary>
    [Serializable]
    [DataContract()]
    [XmlRoot()]
    public class VendorPerformance : BaseBusinessEntity
    {
        #region Private Members

        /// <summary>
        /// Count fields start at 0 and accept any int, negatives included, because no setter checks
        /// the range.
        /// </summary>
        private int _monthToDateTrips = 0;


        private int _yearToDateTrips = 0;


        private int _monthToDateDeviations = 0;


        private int _yearToDateDeviations = 0;


        /// <summary>
        /// Percent fields are decimals that start at 0. Nothing fixes whether a value is a fraction
        /// or a whole percentage, or limits it to 0 to 100. For example, with MonthToDateTrips at
        /// 40 and MonthToDateDeviations at 2, this field stays 0 until a caller assigns it, since
        /// it is never computed from the counts.
        /// </summary>
        private decimal _monthToDateDeviationsPercent = 0;


        private decimal _yearToDateDeviationsPercent = 0;


        /// <summary>
        /// Holds a reference to a deviation collection, which stays null until assigned because the
        /// entity never creates one.
        /// </summary>
        private JALLALIN.RezLink.BusinessEntities.VendorDeviationCollection _vendorDeviationCollection;


        private decimal _tripConfirmationPercent = 0;


        private decimal _tripRevisionPercent = 0;


        private decimal _twelveHrCallPercent = 0;


        private decimal _twoHrCallPercent = 0;


        private decimal _driverCallPercent = 0;


        private decimal _finalsSubmittedPercent = 0;


        private decimal _onLocationPercent = 0;


        private decimal _pOBPercent = 0;


        private decimal _gPSOnLocationPercent = 0;


        private decimal _gPSPOBPercent = 0;


        private decimal _tripsWithLogGPSPercent = 0;


        /// <summary>
        /// Like the deviation collection, this stays null until assigned. Items added to or removed
        /// from it afterwards raise no change notification on this entity, because only the setter
        /// calls OnPropertyChanged.
        /// </summary>
        private JALLALIN.RezLink.BusinessEntities.VendorMysteryRideCollection _vendorMysteryRideCollection;

        #endregion //end of private members

        #region Public Properties

        /// <summary>
        /// MonthToDateTrips and YearToDateTrips are not checked against each other, so a month
        /// figure larger than the year figure is accepted.
        /// </summary>
        [DataMember()]
		[XmlAttribute()]
        public int MonthToDateTrips
        {
            get
            {
                return _monthToDateTrips;
            }
            set
            {
                if (this._monthToDateTrips != value)
                {
                    this._monthToDateTrips = value;
                    this.OnPropertyChanged("MonthToDateTrips");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public int YearToDateTrips
        {
            get
            {
                return _yearToDateTrips;
            }
            set
            {
                if (this._yearToDateTrips != value)
                {
                    this._yearToDateTrips = value;
                    this.OnPropertyChanged("YearToDateTrips");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public int MonthToDateDeviations
        {
            get
            {
                return _monthToDateDeviations;
            }
            set
            {
                if (this._monthToDateDeviations != value)
                {
                    this._monthToDateDeviations = value;
                    this.OnPropertyChanged("MonthToDateDeviations");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public int YearToDateDeviations
        {
            get
            {
                return _yearToDateDeviations;
            }
            set
            {
                if (this._yearToDateDeviations != value)
                {
                    this._yearToDateDeviations = value;
                    this.OnPropertyChanged("YearToDateDeviations");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public decimal MonthToDateDeviationsPercent
        {
            get
            {
                return _monthToDateDeviationsPercent;
            }
            set
            {
                // decimal != compares numeric value, so setting 1.50m over a stored 1.5m counts as
                // no change. The field keeps 1.5m and no notification fires.
                if (this._monthToDateDeviationsPercent != value)
                {
                    this._monthToDateDeviationsPercent = value;
                    this.OnPropertyChanged("MonthToDateDeviationsPercent");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public decimal YearToDateDeviationsPercent
        {
            get
            {
                return _yearToDateDeviationsPercent;
            }
            set
            {
                if (this._yearToDateDeviationsPercent != value)
                {
                    this._yearToDateDeviationsPercent = value;
                    this.OnPropertyChanged("YearToDateDeviationsPercent");
                }
            }
        }


        /// <summary>
        /// XmlArrayItem makes XmlSerializer treat this property as a list and write a wrapping
        /// element with one child per deviation, instead of an attribute.
        /// </summary>
        [DataMember()]
		[XmlArrayItem()]
        public VendorDeviationCollection VendorDeviationCollection
        {
            get
            {
                return _vendorDeviationCollection;
            }
            set
            {
                if (this._vendorDeviationCollection != value)
                {
                    this._vendorDeviationCollection = value;
                    this.OnPropertyChanged("VendorDeviationCollection");
                }
            }
        }


        /// <summary>
        /// The percentages from here to TripsWithLogGPSPercent are independent decimals with
        /// identical setters, and none is tied to the trip counts above.
        /// </summary>
        [DataMember()]
		[XmlAttribute()]
        public decimal TripConfirmationPercent
        {
            get
            {
                return _tripConfirmationPercent;
            }
            set
            {
                if (this._tripConfirmationPercent != value)
                {
                    this._tripConfirmationPercent = value;
                    this.OnPropertyChanged("TripConfirmationPercent");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public decimal TripRevisionPercent
        {
            get
            {
                return _tripRevisionPercent;
            }
            set
            {
                if (this._tripRevisionPercent != value)
                {
                    this._tripRevisionPercent = value;
                    this.OnPropertyChanged("TripRevisionPercent");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public decimal TwelveHrCallPercent
        {
            get
            {
                return _twelveHrCallPercent;
            }
            set
            {
                if (this._twelveHrCallPercent != value)
                {
                    this._twelveHrCallPercent = value;
                    this.OnPropertyChanged("TwelveHrCallPercent");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public decimal TwoHrCallPercent
        {
            get
            {
                return _twoHrCallPercent;
            }
            set
            {
                if (this._twoHrCallPercent != value)
                {
                    this._twoHrCallPercent = value;
                    this.OnPropertyChanged("TwoHrCallPercent");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public decimal DriverCallPercent
        {
            get
            {
                return _driverCallPercent;
            }
            set
            {
                if (this._driverCallPercent != value)
                {
                    this._driverCallPercent = value;
                    this.OnPropertyChanged("DriverCallPercent");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public decimal FinalsSubmittedPercent
        {
            get
            {
                return _finalsSubmittedPercent;
            }
            set
            {
                if (this._finalsSubmittedPercent != value)
                {
                    this._finalsSubmittedPercent = value;
                    this.OnPropertyChanged("FinalsSubmittedPercent");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public decimal OnLocationPercent
        {
            get
            {
                return _onLocationPercent;
            }
            set
            {
                if (this._onLocationPercent != value)
                {
                    this._onLocationPercent = value;
                    this.OnPropertyChanged("OnLocationPercent");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public decimal POBPercent
        {
            get
            {
                return _pOBPercent;
            }
            set
            {
                if (this._pOBPercent != value)
                {
                    this._pOBPercent = value;
                    this.OnPropertyChanged("POBPercent");
                }
            }
        }


        /// <summary>
        /// The GPS-based on-location and POB percentages are kept apart from OnLocationPercent and
        /// POBPercent, and the class never compares or combines them.
        /// </summary>
        [DataMember()]
		[XmlAttribute()]
        public decimal GPSOnLocationPercent
        {
            get
            {
                return _gPSOnLocationPercent;
            }
            set
            {
                if (this._gPSOnLocationPercent != value)
                {
                    this._gPSOnLocationPercent = value;
                    this.OnPropertyChanged("GPSOnLocationPercent");
                }
            }
        }


        [DataMember()]
		[XmlAttribute()]
        public decimal GPSPOBPercent
        {
            get
            {
                return _gPSPOBPercent;
            }
            set
            {
                if (this._gPSPOBPercent != value)
                {
                    this._gPSPOBPercent = value;
                    this.OnPropertyChanged("GPSPOBPercent");
                }
            }
        }


        /// <summary>
        /// Starts at 0 like the other percentages, so an entity that was never filled reads as 0
        /// percent rather than as unknown.
        /// </summary>
        [DataMember()]
		[XmlAttribute()]
        public decimal TripsWithLogGPSPercent
        {
            get
            {
                return _tripsWithLogGPSPercent;
            }
            set
            {
                if (this._tripsWithLogGPSPercent != value)
                {
                    this._tripsWithLogGPSPercent = value;
                    this.OnPropertyChanged("TripsWithLogGPSPercent");
                }
            }
        }


        /// <summary>
        /// Follows the same pattern as VendorDeviationCollection. VendorMysteryRideCollection
        /// defines no equality operator, so the setter's != compares references. Assigning a
        /// different collection with identical contents still raises a notification, and
        /// re-assigning the same instance does not.
        /// </summary>
        [DataMember()]
		[XmlArrayItem()]
        public VendorMysteryRideCollection VendorMysteryRideCollection
        {
            get
            {
                return _vendorMysteryRideCollection;
            }
            set
            {
                if (this._vendorMysteryRideCollection != value)
                {
                    this._vendorMysteryRideCollection = value;
                    this.OnPropertyChanged("VendorMysteryRideCollection");
                }
            }
        }


        #endregion //end of Public properties
    }
}
