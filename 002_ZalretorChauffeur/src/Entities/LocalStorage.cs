using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using SQLite;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities.API;

namespace Zalretor.Chauffeur.Entities
{
    // The rows of the app's local SQLite store (LocalDataStore).

    /// <summary>
    /// Base of a table row with a generated integer key (queue items are deleted by it).
    /// </summary>
    public abstract class AutoPrimaryKey
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
    }

    /// <summary>
    /// A row that counts as new until the user has seen it.
    /// </summary>
    public abstract class CountableDataItem : AutoPrimaryKey
    {
        public bool IsNew { get; set; } = true;
    }

    /// <summary>
    /// How many items a data set has, and how many of them are new.
    /// </summary>
    public class DataItemCounts
    {
        public int TotalItems { get; set; }
        public int NewItems { get; set; }
    }

    /// <summary>
    /// A current reservation as stored locally: the keys the store queries by, plus the whole summary as JSON.
    /// </summary>
    public class LocalCurrentReservationSummary : CountableDataItem
    {
        public LocalCurrentReservationSummary()
        {
        }

        public LocalCurrentReservationSummary(CurrentReservationSummary summary, ReservationState state)
        {
            Summary = summary;
            CurrentState = state;
        }

        [Indexed]
        public string ReservationID { get; set; }
        public string ReservationNumber { get; set; }
        public bool IsGreeterFlag { get; set; }
        public ReservationState CurrentState { get; set; }
        public string SummaryJson { get; set; }

        [Ignore]
        public CurrentReservationSummary Summary
        {
            get
            {
                return string.IsNullOrEmpty(SummaryJson) ? null : JsonConvert.DeserializeObject<CurrentReservationSummary>(SummaryJson);
            }
            set
            {
                SummaryJson = value == null ? null : JsonConvert.SerializeObject(value);
                ReservationID = value?.ReservationID;
                ReservationNumber = value?.ReservationNumber;
                IsGreeterFlag = value?.IsGreeterFlag ?? false;
            }
        }
    }

    /// <summary>
    /// The details of a current reservation as stored locally: keys plus the whole details as JSON.
    /// Its stops are rows of LocalStop; the store fills PickupLocation and DropoffLocation from them.
    /// </summary>
    public class LocalCurrentReservationDetails
    {
        public LocalCurrentReservationDetails()
        {
        }

        public LocalCurrentReservationDetails(CurrentReservationDetails details)
        {
            Details = details;
        }

        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        [Indexed]
        public string ReservationID { get; set; }
        public bool IsGreeterFlag { get; set; }
        public string DetailsJson { get; set; }

        [Ignore]
        public CurrentReservationDetails Details
        {
            get
            {
                return string.IsNullOrEmpty(DetailsJson) ? null : JsonConvert.DeserializeObject<CurrentReservationDetails>(DetailsJson);
            }
            set
            {
                DetailsJson = value == null ? null : JsonConvert.SerializeObject(value);
                ReservationID = value?.ReservationID;
                IsGreeterFlag = value?.IsGreeterFlag ?? false;
            }
        }

        [Ignore]
        public LocalStop PickupLocation { get; set; }
        [Ignore]
        public LocalStop DropoffLocation { get; set; }
    }

    /// <summary>
    /// One stop of a current reservation (also the stop type of the API's reservation details).
    /// </summary>
    public class LocalStop
    {
        [PrimaryKey, AutoIncrement]
        [JsonIgnore]
        public int ID { get; set; }
        [Indexed]
        public string ReservationID { get; set; }
        public int SeqNo { get; set; }
        public bool IsPickUp { get; set; }
        public bool IsDropOff { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string LocationType { get; set; }
        public string FormattedAddress { get; set; }
        public string MeetLocation { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public bool IsHighlighted { get; set; }
    }
}
