/*
 * Implements ISession from in-memory collections that the constructor seeds with sample accounts,
 * trips, immediate actions, market offers, messages, vehicles and documents, and every call
 * returns an already completed task. Reservation summaries and their details sit side by side in
 * m_reservations and m_details, keyed by reservation ID. AddReservation is the one place that
 * creates both, and confirming an immediate action or market offer moves it into that pair. Trip
 * activities and process-state logs then stamp times and a status onto the summary found by ID.
 * Read methods hand out copied lists, but the items in them are the stored objects, so changes a
 * caller makes to an item show up in later answers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using JALLALIN.RezLink.BusinessEntities;
using JALLALIN.RezLink.BusinessEntities.DTO;
using Newtonsoft.Json.Linq;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Interfaces;
using DeviceStatusMessage = Zalretor.Chauffeur.Entities.API.DeviceStatusMessage;
using Location = Zalretor.Chauffeur.Entities.API.Location;
using TripProcessState = Zalretor.Chauffeur.Constants.TripProcessState;
using UserMessage = Zalretor.Chauffeur.Entities.API.UserMessage;
using VehicleCollection = Zalretor.Chauffeur.Entities.API.VehicleCollection;
using VehicleColor = Zalretor.Chauffeur.Entities.API.VehicleColor;
using VehicleMakeModel = Zalretor.Chauffeur.Entities.API.VehicleMakeModel;

namespace Zalretor.Chauffeur.Services.LLMAPI;

// The session of "Use Mocks": the API's answers from an in-memory store of sample data that changes as the
// calls say (confirming moves a market reservation or immediate action to the current reservations,
// reading a message marks it, trip states and activities move the trip, reports are kept).
public class MockSession : ISession
{
    /// <summary>
    /// Returned by ConfirmMarketReservationAsync and ConfirmImmediateActionAsync: MarketAssigned or
    /// ActionAssigned on success, and NotAvailable when the offered ID is not in its list, for
    /// example on a second confirmation of the same offer.
    /// </summary>
    private const string MarketAssigned = "2";
    private const string ActionAssigned = "3";
    private const string NotAvailable = "0";

    /// <summary>
    /// Taken by the methods that read or change reservations, actions, market offers, messages,
    /// vehicles and documents. SessionID, m_user, m_account, m_photo and m_tripStatus are read and
    /// written without it.
    /// </summary>
    private readonly object m_lock = new object();
    private readonly List<AccountInfo> m_accounts;
    private readonly List<CurrentReservationSummary> m_reservations;
    /// <summary>
    /// Holds one entry per summary that AddReservation created, under the same ReservationID.
    /// Confirm methods index it directly right after AddReservation, and that relies on the entry
    /// just added.
    /// </summary>
    private readonly Dictionary<string, CurrentReservationDetails> m_details;
    private readonly List<ImmediateAction> m_actions;
    /// <summary>
    /// Keyed by the ReservationID of an immediate action. ConfirmImmediateActionAsync reads the
    /// stops from it and then removes the entry.
    /// </summary>
    private readonly Dictionary<string, ImmediateActionDetails> m_actionDetails;
    private readonly List<MarketReservation> m_market;
    private readonly List<UserMessage> m_messages;
    private readonly List<UserVendorVehicle> m_vehicles;
    private readonly List<Drivers> m_drivers;
    private readonly DmsDocumentCollection m_documents;
    private readonly List<Survey> m_surveys;
    private readonly List<Location> m_airports;
    private readonly List<FBOLocation> m_fbos;
    /// <summary>
    /// Set by ConnectAsync and cleared by LogoutAsync. SetAccountUser changes its TrackingDriverID
    /// to that of the chosen account.
    /// </summary>
    private User m_user;
    /// <summary>
    /// The account chosen in SetAccountUser. It narrows GetCurrentAssignedReservationsAsync to its
    /// driver and becomes the VendorID of confirmed trips.
    /// </summary>
    private AccountInfo m_account;
    private DriverPhoto m_photo;
    /// <summary>
    /// The last process-state log, whether or not its reservation exists. It is null until the
    /// first SendTripProcessStateUpdate.
    /// </summary>
    private TripStatusMessage m_tripStatus;

    public MockSession()
    {
        // Read once so every sample time is relative to construction. For example, trip 1001 is
        // picked up two hours later, and its spot time is 15 minutes before that.
        var now = DateTime.Now;
        // Must exist before AddReservation runs, because each details entry copies this list.
        // These two IDs are the only ones ChangeDriverAsync accepts.
        m_drivers = new List<Drivers> { new Drivers { DriverID = "501", DriverName = "Dana Driver" }, new Drivers { DriverID = "502", DriverName = "Sam Second" } };
        // Account 102 has driver "0". GetCurrentAssignedReservationsAsync drops that ID, so
        // selecting this account lists no assigned trips.
        m_accounts = new List<AccountInfo>
        {
            new AccountInfo { AccountID = "101", AccountName = "Zalretor Limousine", AccountNumber = "A-101", DriverID = "501", TrackingDriverID = "501" },
            new AccountInfo { AccountID = "102", AccountName = "Zalretor Airport Cars", AccountNumber = "A-102", DriverID = "0", TrackingDriverID = "0" }
        };
        // Both stores must be created before the AddReservation calls below, which add to each of
        // them.
        m_reservations = new List<CurrentReservationSummary>();
        m_details = new Dictionary<string, CurrentReservationDetails>();
        // Driver 501 belongs to account 101, so this trip counts as assigned. Trip 1002 has driver
        // "0" and does not.
        AddReservation("1001", "Ann Archer", now.AddHours(2), "501", "JFK Terminal 4, Jamaica, NY", "200 Park Ave, New York, NY", "101");
        AddReservation("1002", "Bob Baker", now.AddDays(1), "0", "15 W 53rd St, New York, NY", "LGA Terminal B, Queens, NY", "102");
        // Its ReservationID 2001 matches the key in m_actionDetails, which is where confirmation
        // finds the stops.
        m_actions = new List<ImmediateAction>
        {
            new ImmediateAction { Action = ImmediateActionType.DnnAndVehicleInfo, ActionType = "Driver and vehicle", ReservationID = "2001", ReservationNumber = "R-2001", PickupDateTime = now.AddHours(5), PassengerName = "Cleo Carter", PriceLevelID = "1" }
        };
        // SeqNo values are strings. Confirmation orders them by parsed number, so "1" becomes the
        // pickup and "999" the drop-off.
        m_actionDetails = new Dictionary<string, ImmediateActionDetails>
        {
            ["2001"] = new ImmediateActionDetails
            {
                ReservationSecureID = "S-2001", ReferenceNumber = "R-2001", CompanyName = "Zalretor", Market = "NYC", Price = "120.00",
                DriverCollection = new List<Drivers> { new Drivers { DriverID = "501", DriverName = "Dana Driver" } },
                locationCollection = new List<ActionLocation>
                {
                    new ActionLocation { SeqNo = "1", LocationSummary = "EWR Terminal C, Newark, NJ" },
                    new ActionLocation { SeqNo = "999", LocationSummary = "1 World Trade Center, New York, NY" }
                }
            }
        };
        // Confirming this offer copies its pickup, drop-off, vehicle type, trip type, market and
        // price into a new current reservation.
        m_market = new List<MarketReservation>
        {
            new MarketReservation { ReservationID = "3001", ReservationNumber = "R-3001", PickupDateTime = now.AddHours(8), PickupInformation = "JFK Terminal 1, Jamaica, NY", DropoffInformation = "Times Square, New York, NY", VehicleType = "Sedan", TripType = "Transfer", PriceLevelID = "1", Market = "NYC", Price = "95.00" }
        };
        // MarkUserMessageAsRead finds these messages by MessageID.
        m_messages = new List<UserMessage>
        {
            new UserMessage { MessageID = "1", Topic = "Welcome", Text = "Welcome to the chauffeur app.", CreatedDate = now.AddDays(-1) },
            new UserMessage { MessageID = "2", Topic = "Airport", Text = "JFK Terminal 1 pickups meet at door 6.", CreatedDate = now.AddHours(-3) }
        };
        m_vehicles = new List<UserVendorVehicle>
        {
            new UserVendorVehicle { VendorVehicleID = "701", VendorVehicleSecureID = "V-701", VehicleMake = "Lincoln", VehicleModel = "Continental", VehicleYear = "2020", Color = "Black", PlateNumber = "ZT-1001", AccountID = "101" }
        };
        // Active, and expired ten days before construction, so GetExpiredDocumentsAsync returns it
        // until an upload of type "Insurance" deactivates it.
        m_documents = new DmsDocumentCollection
        {
            new DmsDocument { DocumentID = 1, DocumentType = "Insurance", CategoryName = "Vehicle Docs", DocumentFileName = "insurance.pdf", ExpirationDate = now.AddDays(-10), ActiveFlag = true }
        };
        m_surveys = new List<Survey> { new Survey { SurveyID = 1, SurveyType = "QualityCall", SurveyTitle = "Quality call" } };
        m_airports = new List<Location> { new Location { Code = "JFK", Name = "John F. Kennedy International" }, new Location { Code = "LGA", Name = "LaGuardia" } };
        // Linked to its airport only through AirportCode, which GetFBOLocationAsync(Location)
        // compares with Location.Code.
        m_fbos = new List<FBOLocation> { new FBOLocation { AddressBookID = "9001", FBOName = "Sheltair JFK", AirportCode = "JFK" } };
    }

    /// <summary>
    /// A new GUID without hyphens after ConnectAsync, null after LogoutAsync, and anything at all
    /// after UpdateSession.
    /// </summary>
    public string SessionID { get; private set; }

    /// <summary>
    /// Both parts are needed, because UpdateSession can set an ID while no user is connected.
    /// </summary>
    public bool IsConnected => !string.IsNullOrEmpty(SessionID) && m_user != null;

    /// <summary>
    /// Every status passed to ReportStatusAsync is added here, null included.
    /// </summary>
    public List<DeviceStatusMessage> StatusReports { get; } = new List<DeviceStatusMessage>();

    /// <summary>
    /// Every activity sent is added here, even one whose trip is not listed.
    /// </summary>
    public List<ReservationActivityCacheItem> Activities { get; } = new List<ReservationActivityCacheItem>();

    #region Session and user
    public Task<User> ConnectAsync(string username, string password)
    {
        // Any non-empty pair of credentials connects. If either is empty, the result is null and
        // the current session is left as it was.
        if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
        {
            return Task.FromResult<User>(null);
        }
        SessionID = Guid.NewGuid().ToString("N");
        // TrackingDriverID starts as 501 until SetAccountUser picks an account. AssociatedUsers is
        // a copy of the account list.
        m_user = new User
        {
            Username = username, DisplayName = username, TrackingDriverID = "501", IsVendorContact = true,
            AvailableAccounts = m_accounts.Count, AssociatedUsers = m_accounts.ToList(), LastLogin = DateTime.Now
        };
        return Task.FromResult(m_user);
    }

    public Task LogoutAsync(User user)
    {
        // The argument is ignored. Only session, user and account are cleared, and trips, messages
        // and reports keep their state.
        SessionID = null;
        m_user = null;
        m_account = null;
        return Task.CompletedTask;
    }

    public bool UpdateSession(string session)
    {
        // Stored even when it is null or empty. False is then returned, and IsConnected becomes
        // false.
        SessionID = session;
        return !string.IsNullOrEmpty(session);
    }

    /// <summary>
    /// Returns the user only for the current session ID. After logout both IDs are null, so the
    /// match succeeds but returns the cleared null user.
    /// </summary>
    public Task<User> SessionHeartBeat(string session) => Task.FromResult(session == SessionID ? m_user : null);

    public Task<AccountInfo[]> GetAccountsForUser() => Task.FromResult(m_accounts.ToArray());

    public Task<User> SetAccountUser(AccountInfo account)
    {
        // A null account matches nothing. m_account is assigned before the user check, so a found
        // account stays selected even when null is returned.
        m_account = m_accounts.FirstOrDefault(a => a.AccountID == account?.AccountID);
        if (m_account == null || m_user == null)
        {
            return Task.FromResult<User>(null);
        }
        // For account 102 this becomes "0".
        m_user.TrackingDriverID = m_account.TrackingDriverID;
        return Task.FromResult(m_user);
    }

    public Task<AccountInfo> GetAccountUser() => Task.FromResult(m_account);

    public Task SendApplicationDeviceIDAsync(string tokenID)
    {
        // Without a connected user the token is not kept.
        if (m_user != null)
        {
            m_user.ApplicationDeviceID = tokenID;
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// Plain list sizes, so read messages and trips of any driver are counted too.
    /// </summary>
    public Task<ItemCounts> GetItemCountsAsync()
    {
        lock (m_lock)
        {
            return Task.FromResult(new ItemCounts
            {
                CurrentReservations = m_reservations.Count, ImmediateActions = m_actions.Count,
                MarketReservations = m_market.Count, UserMessages = m_messages.Count
            });
        }
    }

    public Task<bool> CheckInternetAccess() => Task.FromResult(true);

    /// <summary>
    /// Fills the fields common to each request. AuthenticationToken is the current SessionID, which
    /// is null after logout.
    /// </summary>
    public T GenerateRequest<T>() where T : BaseRequest, new()
        => new T { SourceSystem = "VendorApp", ApplicationName = ApplicationContext.CurrentAppType.ToString(), AuthenticationToken = SessionID, LoginAssociateName = m_user?.Username };
    #endregion

    #region Reservations
    public Task<CurrentReservationSummary[]> GetCurrentReservationsAsync()
    {
        lock (m_lock)
        {
            return Task.FromResult(m_reservations.ToArray());
        }
    }

    // the trips of the driver of the selected account (of any account when none is selected)
    public Task<CurrentReservationSummary[]> GetCurrentAssignedReservationsAsync()
    {
        // IDs that are empty or "0" are dropped. With no account selected this gives ["501"],
        // because account 102 contributes "0", and only trip 1001 is listed.
        var driverIDs = (m_account != null ? new[] { m_account } : m_accounts.ToArray())
            .Select(a => a.DriverID).Where(id => !string.IsNullOrEmpty(id) && id != "0").ToList();
        lock (m_lock)
        {
            // Greeter trips are matched by GreeterAccountID instead of ascDriverID.
            return Task.FromResult(m_reservations.Where(r => driverIDs.Contains(r.IsGreeterFlag ? r.GreeterAccountID : r.ascDriverID)).ToArray());
        }
    }

    public Task<CurrentReservationDetails> GetCurrentReservationDetailsAsync(string reservationID, bool isGreeterFlag)
    {
        lock (m_lock)
        {
            // A null ID becomes an empty key, which has no entry, so null is returned.
            // isGreeterFlag does not change the lookup.
            return Task.FromResult(m_details.TryGetValue(reservationID ?? string.Empty, out var details) ? details : null);
        }
    }

    public Task<bool> SendReservationActivityAsync(ReservationActivityCacheItem reservationActivity)
    {
        lock (m_lock)
        {
            // kept even when the trip is no longer listed
            Activities.Add(reservationActivity);
            var summary = Find(reservationActivity.ReservationID);
            if (summary == null)
            {
                return Task.FromResult(true);
            }
            // A default TimeStamp means "now". Any other value is converted to UTC before it is
            // stamped.
            var time = reservationActivity.TimeStamp == default ? DateTime.UtcNow : reservationActivity.TimeStamp.ToUniversalTime();
            // Completed stamps DroppedTimeUTC as PassengerDropped does and overwrites an earlier
            // time. SendTripProcessStateUpdate keeps the first drop time instead.
            switch (reservationActivity.State)
            {
                case ReservationState.OnLocation:
                    summary.OnLocationTimeUTC = time;
                    break;
                case ReservationState.PassengerOnBoard:
                    summary.POBTimeUTC = time;
                    break;
                case ReservationState.PassengerDropped:
                case ReservationState.Completed:
                    summary.DroppedTimeUTC = time;
                    break;
            }
            // The status becomes the enum name, for example "OnLocation". A null state leaves the
            // status unchanged.
            if (reservationActivity.State != null)
            {
                summary.ReservationStatus = reservationActivity.State.ToString();
            }
            // Only the details are flagged for CarNotUsed. The summary keeps its status and times.
            if (reservationActivity.Action == ReservationAction.CarNotUsed && m_details.TryGetValue(summary.ReservationID, out var details))
            {
                details.IsCarNotUsed = true;
            }
            return Task.FromResult(true);
        }
    }

    public Task<GiveBackTrip> GetGiveBackTripAsync(string reservationID)
    {
        lock (m_lock)
        {
            var summary = Find(reservationID);
            // A trip can be given back only while it is listed and no passenger-on-board time has
            // been stamped.
            var allowed = summary != null && summary.POBTimeUTC == null;
            return Task.FromResult(new GiveBackTrip
            {
                IsGiveBack = allowed,
                Message = allowed ? null : "The trip can no longer be given back.",
                GiveBackTripReasons = new List<GiveBackTripReasons>
                {
                    new GiveBackTripReasons { Reason = "Vehicle problem", SortOrder = "1" },
                    new GiveBackTripReasons { Reason = "Driver unavailable", SortOrder = "2" }
                }
            });
        }
    }

    public Task<bool> SaveGiveBackTripAsync(string reservationID, string giveBackReason)
    {
        lock (m_lock)
        {
            var summary = Find(reservationID);
            // The && order means the summary is removed only when giving back is allowed. The
            // result is true only if the removal happened.
            var given = summary != null && summary.POBTimeUTC == null && m_reservations.Remove(summary);
            m_details.Remove(reservationID ?? string.Empty);
            return Task.FromResult(given);
        }
    }

    public Task<GenericResponse> ChangeDriverAsync(CurrentReservationComposite reservation, string driverID, Action updateComplete = null)
    {
        lock (m_lock)
        {
            // Both the reservation and a driver from m_drivers must be found. Otherwise code "01"
            // is returned and nothing changes.
            var summary = Find(reservation?.ReservationID);
            var driver = m_drivers.FirstOrDefault(d => d.DriverID == driverID);
            if (summary == null || driver == null)
            {
                return Task.FromResult(Response("01", "Unknown reservation or driver"));
            }
            // For greeter trips the ID goes into GreeterAccountID, which
            // GetCurrentAssignedReservationsAsync matches for such trips.
            if (summary.IsGreeterFlag)
            {
                summary.GreeterAccountID = driverID;
            }
            else
            {
                summary.ascDriverID = driverID;
            }
            if (m_details.TryGetValue(summary.ReservationID, out var details))
            {
                details.DriverName = driver.DriverName;
            }
        }
        // The callback runs after the lock is released, and only when the change succeeded.
        updateComplete?.Invoke();
        return Task.FromResult(Response(Status.SuccessCode));
    }

    public Task<GenericResponse> ChangeVendorVehicleAsync(CurrentReservationComposite reservation, Action updateComplete = null)
    {
        lock (m_lock)
        {
            // Only the details are changed. The summary list shows no vehicle fields.
            if (reservation == null || !m_details.TryGetValue(reservation.ReservationID ?? string.Empty, out var details))
            {
                return Task.FromResult(Response("01", "Unknown reservation"));
            }
            details.VendorVehicleSecureID = reservation.VendorVehicleSecureID;
            details.VehicleLicensePlate = reservation.VehicleLicensePlate;
            details.VehicleMakeModel = reservation.VehicleMakeModel;
        }
        updateComplete?.Invoke();
        return Task.FromResult(Response(Status.SuccessCode));
    }

    public Task<TripStatusMessage> GetCurrentTripStatusAsync() => Task.FromResult(m_tripStatus);

    public Task<bool> SendTripProcessStateUpdate(TripProcessStateLog log)
    {
        lock (m_lock)
        {
            // The trip status is replaced before the reservation lookup, so
            // GetCurrentTripStatusAsync reports even a log for an unknown trip.
            var time = log.TimeStamp == default ? DateTime.UtcNow : log.TimeStamp.ToUniversalTime();
            m_tripStatus = new TripStatusMessage { ReservationID = log.ReservationID, TripProcessState = log.TripProcessState, TimeStamp = time };
            var summary = Find(log.ReservationID);
            if (summary == null)
            {
                return Task.FromResult(true);
            }
            switch (log.TripProcessState)
            {
                case TripProcessState.ChauffeurOnLocation:
                    summary.OnLocationTimeUTC = time;
                    break;
                case TripProcessState.PassengerBoarded:
                    summary.POBTimeUTC = time;
                    break;
                case TripProcessState.PassengerAlighted:
                case TripProcessState.TripCompleted:
                    // The earliest drop time is kept. With Alighted at 10:00 and TripCompleted at
                    // 10:05, DroppedTimeUTC stays 10:00.
                    summary.DroppedTimeUTC = summary.DroppedTimeUTC ?? time;
                    break;
            }
            // Unlike the activity path, every log sets the status, to the TripProcessState name.
            summary.ReservationStatus = log.TripProcessState.ToString();
            return Task.FromResult(true);
        }
    }

    /// <summary>
    /// TimeStamp is left at its default, so the update is stamped with the current UTC time.
    /// </summary>
    public Task SendTripProcessStateCompleteUpdate(string reservationID)
        => SendTripProcessStateUpdate(new TripProcessStateLog { ReservationID = reservationID, TripProcessState = TripProcessState.TripCompleted });

    // a plain-text name sign made from the request
    public Task<bool> GetNameBoardStream(ReservationNameBoard NameBoard, Action<Stream, string> streamHandler)
    {
        // With a null request the text is only a line break. The file name uses the secure ID, for
        // example "NameBoard_S-1001.txt".
        var text = NameBoard?.NameBoard + Environment.NewLine + NameBoard?.AssociateName;
        using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text)))
        {
            // The stream is disposed as soon as the handler returns, so the handler must read it
            // before then.
            streamHandler(stream, "NameBoard_" + NameBoard?.SecureIDs?.ReservationSecureID + ".txt");
        }
        return Task.FromResult(true);
    }

    /// <summary>
    /// Always the same masked number. A given session ID is reused, otherwise a new one is made,
    /// and expiry is now plus the requested minutes.
    /// </summary>
    public Task<MaskedPhoneNumberInfo> GetMaskedPhoneNumbersAsync(string secureID, string passengerPhone, string driverPhone, int sessionDurationMinutes, string twilioSessionID)
        => Task.FromResult(new MaskedPhoneNumberInfo
        {
            StatusCode = Status.SuccessCode, ReservationID = secureID, ToMaskedNumber = "+15550100",
            TwilioSessionID = twilioSessionID ?? Guid.NewGuid().ToString("N"), SessionExpiresDT = DateTime.UtcNow.AddMinutes(sessionDurationMinutes)
        });
    #endregion

    #region Immediate actions and market
    public Task<List<ImmediateAction>> GetImmediateActionsAsync()
    {
        lock (m_lock)
        {
            return Task.FromResult(m_actions.ToList());
        }
    }

    public Task<ImmediateActionDetails> GetImmediateActionDetailsAsync(ImmediateAction action)
    {
        lock (m_lock)
        {
            return Task.FromResult(m_actionDetails.TryGetValue(action?.ReservationID ?? string.Empty, out var details) ? details : null);
        }
    }

    public Task<string> ConfirmImmediateActionAsync(ImmediateAction action)
    {
        lock (m_lock)
        {
            // The caller's action is matched by ReservationID. Its greeter flag, associate and
            // vehicle fields are used, while the stored action supplies the ID, passenger and
            // pickup time.
            var found = m_actions.FirstOrDefault(a => a.ReservationID == action?.ReservationID);
            if (found == null)
            {
                return Task.FromResult(NotAvailable);
            }
            m_actions.Remove(found);
            m_actionDetails.TryGetValue(found.ReservationID, out var details);
            // A SeqNo that does not parse sorts as 0. With no details, stops is null and both
            // addresses stay null.
            var stops = details?.locationCollection?.OrderBy(l => int.TryParse(l.SeqNo, out var n) ? n : 0).ToList();
            // A greeter action or a missing associate gives driver "0". With no account selected,
            // VendorID is null.
            var summary = AddReservation(found.ReservationID, found.PassengerName, found.PickupDateTime,
                action.IsGreeterFlag ? "0" : action.AscAssociateID ?? "0", stops?.FirstOrDefault()?.LocationSummary, stops?.LastOrDefault()?.LocationSummary, m_account?.AccountID);
            summary.ReservationNumber = found.ReservationNumber;
            summary.PriceLevelID = found.PriceLevelID;
            summary.IsGreeterFlag = action.IsGreeterFlag;
            // The greeter's ID is stored where GetCurrentAssignedReservationsAsync looks for
            // greeter trips.
            summary.GreeterAccountID = action.IsGreeterFlag ? action.AscAssociateID : null;
            var current = m_details[found.ReservationID];
            current.VendorVehicleSecureID = action.VendorVehicleSecureID;
            current.VehicleLicensePlate = action.VehicleLicensePlate;
            current.VehicleMakeModel = action.VehicleModelMake;
            // With both the action and its details gone, a second confirmation returns
            // NotAvailable.
            m_actionDetails.Remove(found.ReservationID);
            return Task.FromResult(ActionAssigned);
        }
    }

    public Task<List<MarketReservation>> GetMarketReservationsAsync()
    {
        lock (m_lock)
        {
            return Task.FromResult(m_market.ToList());
        }
    }

    public Task<MarketReservationDetails> GetMarketReservationDetailsAsync(MarketReservation reservation)
    {
        lock (m_lock)
        {
            var found = m_market.FirstOrDefault(m => m.ReservationID == reservation?.ReservationID);
            // A new details object is built on each call, so changes to it are not kept.
            return Task.FromResult(found == null ? null : new MarketReservationDetails
            {
                ReservationID = found.ReservationID, ReservationNumber = found.ReservationNumber, PickupLocationSummary = found.PickupInformation,
                DropoffLocationSummary = found.DropoffInformation, AuthorizedWaitTime = "15", IsSubmitFlag = true
            });
        }
    }

    public Task<string> ConfirmMarketReservationAsync(MarketReservation reservation)
    {
        lock (m_lock)
        {
            var found = m_market.FirstOrDefault(m => m.ReservationID == reservation?.ReservationID);
            if (found == null)
            {
                return Task.FromResult(NotAvailable);
            }
            m_market.Remove(found);
            // Driver "0" and no passenger name, so the trip is missing from the assigned list
            // until ChangeDriverAsync sets a driver.
            var summary = AddReservation(found.ReservationID, null, found.PickupDateTime, "0", found.PickupInformation, found.DropoffInformation, m_account?.AccountID);
            summary.ReservationNumber = found.ReservationNumber;
            summary.PriceLevelID = found.PriceLevelID;
            summary.VehicleType = found.VehicleType;
            summary.TripType = found.TripType;
            m_details[found.ReservationID].Market = found.Market;
            m_details[found.ReservationID].Price = found.Price;
            return Task.FromResult(MarketAssigned);
        }
    }

    public Task<BaseResponse> SwapCallBackSaveAsync(object req) => Task.FromResult(new BaseResponse { StatusCode = BaseResponse.StatusCodeSuccess });
    #endregion

    #region Messages and status
    public Task<List<UserMessage>> GetUserMessagesAsync()
    {
        lock (m_lock)
        {
            return Task.FromResult(m_messages.ToList());
        }
    }

    public Task<bool> MarkUserMessageAsRead(UserMessage message)
    {
        lock (m_lock)
        {
            var found = m_messages.FirstOrDefault(m => m.MessageID == message?.MessageID);
            if (found == null)
            {
                return Task.FromResult(false);
            }
            // Both the stored message and the caller's copy are marked read.
            found.IsRead = message.IsRead = true;
            return Task.FromResult(true);
        }
    }

    public Task<bool> ReportStatusAsync(DeviceStatusMessage status)
    {
        lock (m_lock)
        {
            StatusReports.Add(status);
        }
        // A null status is still recorded, but false is returned for it.
        return Task.FromResult(status != null);
    }

    public Task<bool> SendAppErrorLog(string logText) => Task.FromResult(true);

    public Task<BaseResponse> SetNotificationsAsync(SetNotificationRequest req) => Task.FromResult(new BaseResponse { StatusCode = BaseResponse.StatusCodeSuccess });
    #endregion

    #region Locations
    /// <summary>
    /// An empty query matches every airport. Otherwise a case-insensitive substring of the code or
    /// the name must match.
    /// </summary>
    public Task<Location[]> GetAirportSearchAsync(string query)
        => Task.FromResult(m_airports.Where(a => Matches(a.Code, query) || Matches(a.Name, query)).ToArray());

    public Task<AirportListResponse> GetAirportListAsync()
        => Task.FromResult(new AirportListResponse { StatusCode = Status.SuccessCode, Airports = m_airports.ToList() });

    /// <summary>
    /// A null airport gives a null code, which matches only FBOs without an AirportCode.
    /// </summary>
    public Task<FBOLocation[]> GetFBOLocationAsync(Location airport) => Task.FromResult(m_fbos.Where(f => f.AirportCode == airport?.Code).ToArray());

    public Task<FBOLocation[]> GetFBOLocationAsync(string searchText) => Task.FromResult(m_fbos.Where(f => Matches(f.FBOName, searchText)).ToArray());
    #endregion

    #region Account, password, photo
    public Task<ValidateEmail> ValidateEmailLinkAsync(string guid) => Task.FromResult<ValidateEmail>(null);

    public Task<ForgotPassword> ForgotPasswordAsync(string email, string deliveryMethod) => Task.FromResult(new ForgotPassword { StatusCode = Status.SuccessCode });

    public Task<UpdatePassword> UpdatePasswordAsync(ValidateEmail userinformation, string password, string passcode)
        => Task.FromResult(new UpdatePassword { StatusCode = Status.SuccessCode });

    public Task<DriverPhoto> GetDriverPhotoAsync() => Task.FromResult(m_photo);

    public Task<Status> UploadDriverPhotoAsync(DriverPhotoDetail photoDetails)
    {
        var path = photoDetails?.DocumentFileName;
        // DocumentFileName is treated as a local file path, and the photo is the bytes read from
        // it.
        if (string.IsNullOrEmpty(path) || !File.Exists(path))
        {
            return Task.FromResult(new Status { StatusCode = "01", StatusMessage = "No photo file" });
        }
        m_photo = new DriverPhoto { Image = File.ReadAllBytes(path) };
        return Task.FromResult(new Status { StatusCode = Status.SuccessCode });
    }
    #endregion

    #region Vehicles, drivers, documents, surveys
    public Task<List<VehicleCollection>> GetAllowedVehicles()
        => Task.FromResult(new List<VehicleCollection>
        {
            new VehicleCollection
            {
                vehicleMakeModelCollection = new List<VehicleMakeModel> { new VehicleMakeModel { vehicleMake = "Lincoln", vehicleModel = "Continental", vehicleYear = "2020" } },
                vehicleColorCollection = new List<VehicleColor> { new VehicleColor { colorName = "Black" } }
            }
        });

    public Task<List<UserVendorVehicle>> GetVendorVehicles()
    {
        lock (m_lock)
        {
            return Task.FromResult(m_vehicles.ToList());
        }
    }

    public Task<bool> SetUserVendorVehicle(UserVendorVehicle vehicle)
    {
        lock (m_lock)
        {
            // The vehicle must match a stored VendorVehicleSecureID. Otherwise nothing changes and
            // false is returned.
            if (vehicle == null || m_vehicles.All(v => v.VendorVehicleSecureID != vehicle.VendorVehicleSecureID))
            {
                return Task.FromResult(false);
            }
            foreach (var v in m_vehicles)
            {
                // Vehicles with that secure ID are selected and dated now. All others are
                // deselected but keep their earlier selection date.
                v.VehicleSelected = v.VendorVehicleSecureID == vehicle.VendorVehicleSecureID;
                v.VehicleSelectedDate = v.VehicleSelected == true ? DateTime.UtcNow : v.VehicleSelectedDate;
            }
            return Task.FromResult(true);
        }
    }

    public Task<BaseResponse> UpdateVehicleInfoAsync(object req) => Task.FromResult(new BaseResponse { StatusCode = BaseResponse.StatusCodeSuccess });

    public Task<SaveVendorVehicleResponseLocal> SaveVendorVehicleAsync(object req)
    {
        // a UserVendorVehicle or a request of the same shape (SaveVendorVehicleRequest names the plate and colour differently)
        var json = JObject.FromObject(req);
        // A UserVendorVehicle itself is stored and changed in place. Any other request is
        // converted through its JSON, and the plate and colour are then taken from
        // VehicleLicensePlate and VehicleColor only where they are still null.
        var vehicle = req as UserVendorVehicle ?? json.ToObject<UserVendorVehicle>();
        vehicle.PlateNumber = vehicle.PlateNumber ?? (string)json["VehicleLicensePlate"];
        vehicle.Color = vehicle.Color ?? (string)json["VehicleColor"];
        lock (m_lock)
        {
            // IDs follow the list size. With the one sample vehicle, the first save gets "702" and
            // "V-702".
            vehicle.VendorVehicleID = (701 + m_vehicles.Count).ToString();
            vehicle.VendorVehicleSecureID = "V-" + vehicle.VendorVehicleID;
            m_vehicles.Add(vehicle);
        }
        return Task.FromResult(new SaveVendorVehicleResponseLocal
        {
            StatusCode = Status.SuccessCode, IsSuccessful = true, VendorVehicleID = vehicle.VendorVehicleID, VendorVehicleSecureID = vehicle.VendorVehicleSecureID
        });
    }

    public Task<IList<Drivers>> GetVendorDriverListAsync(VendorDriverListRequest req) => Task.FromResult<IList<Drivers>>(m_drivers.ToList());

    // a new document replaces the active one of its type
    public Task<BaseResponse> UploadDocument(DocumentUploadRequest request, Stream fileContents = default)
    {
        lock (m_lock)
        {
            // Earlier documents of the same type, expired ones included, are deactivated and so
            // drop out of GetExpiredDocumentsAsync.
            foreach (var old in m_documents.Where(d => d.DocumentType == request.DocumentType))
            {
                old.ActiveFlag = false;
            }
            // The ID is count + 1, so 2 for the first upload. A missing expiration becomes
            // DateTime.MaxValue, and the document never expires.
            m_documents.Add(new DmsDocument
            {
                DocumentID = m_documents.Count + 1, DocumentType = request.DocumentType, CategoryName = request.CategoryName,
                DocumentFileName = request.DocumentFileName, ExpirationDate = request.ExpirationDate ?? DateTime.MaxValue, CreatedDate = DateTime.Now, ActiveFlag = true
            });
        }
        return Task.FromResult(new BaseResponse { StatusCode = BaseResponse.StatusCodeSuccess });
    }

    public Task<DmsDocumentCollection> GetExpiredDocumentsAsync(VendorExpiredDocumentRequest req)
    {
        lock (m_lock)
        {
            var expired = new DmsDocumentCollection();
            // Only active documents count, and only those whose expiration is before the current
            // local time.
            foreach (var document in m_documents.Where(d => d.ActiveFlag && d.ExpirationDate < DateTime.Now))
            {
                expired.Add(document);
            }
            return Task.FromResult(expired);
        }
    }

    public Task<VendorDocumentCategoryItemListResponse> GetVendorDocumentTypesAsync(VendorDocumentCategoryListRequest req)
        => Task.FromResult(new VendorDocumentCategoryItemListResponse
        {
            StatusCode = BaseResponse.StatusCodeSuccess,
            Data = new List<VendorDocumentCategory>
            {
                new VendorDocumentCategory
                {
                    ID = "1", Category = VendorDocumentCategoryListResponse.Category_Vehicle, AppliesTo = VendorDocumentCategory.VehicleList,
                    Types = new List<JALLALIN.RezLink.BusinessEntities.DTO.VendorDocumentType> { new JALLALIN.RezLink.BusinessEntities.DTO.VendorDocumentType { ID = "11", Name = "Insurance", ExpirationRequired = true } }
                }
            }
        });

    public Task<SurveysData> GetSurveyDataAsync() => Task.FromResult(new SurveysData { StatusCode = Status.SuccessCode, Surveys = m_surveys.ToList() });

    public Task<BaseResponse> SaveSurveyResponsesAsync(object data) => Task.FromResult(new BaseResponse { StatusCode = BaseResponse.StatusCodeSuccess });
    #endregion

    #region Store
    /// <summary>
    /// The first summary with that ID. A null ID matches only a summary whose ID is null.
    /// </summary>
    private CurrentReservationSummary Find(string reservationID) => m_reservations.FirstOrDefault(r => r.ReservationID == reservationID);

    /// <summary>
    /// An empty query matches anything. A null value never matches a non-empty query.
    /// </summary>
    private static bool Matches(string value, string query)
        => string.IsNullOrEmpty(query) || (value?.IndexOf(query, StringComparison.OrdinalIgnoreCase) ?? -1) >= 0;

    private static GenericResponse Response(string code, string message = null) => new GenericResponse { StatusCode = code, StatusMessage = message };

    /// <summary>
    /// The only place where a summary and its details are created together. It runs under m_lock,
    /// except during construction. For a pickup at 14:00 local, the spot time is 13:45 and the trip
    /// end is 15:00, both also stored as UTC. The stops get SeqNo 1 and 999, and the passenger name
    /// becomes the name-board name.
    /// </summary>
    private CurrentReservationSummary AddReservation(string id, string passenger, DateTime pickup, string driverID, string from, string to, string vendorID)
    {
        var summary = new CurrentReservationSummary
        {
            ReservationID = id, ReservationNumber = "R-" + id, SecureID = "S-" + id, PassengerName = passenger, PickupTime = pickup,
            SpotTime = pickup.AddMinutes(-15), SpotTimeUTC = pickup.AddMinutes(-15).ToUniversalTime(), TripEndTimeUTC = pickup.AddHours(1).ToUniversalTime(),
            ascDriverID = driverID, VendorID = vendorID, VehicleType = "Sedan", TripType = "Transfer", PriceLevelID = "1", ReservationStatus = "NotStarted"
        };
        m_reservations.Add(summary);
        m_details[id] = new CurrentReservationDetails
        {
            ReservationID = id, AuthorizedWaitTime = "15", NameBoardName = passenger, DriverCollection = m_drivers.ToList(),
            Stops = new List<LocalStop>
            {
                new LocalStop { ReservationID = id, SeqNo = 1, IsPickUp = true, Name = "Pickup", FormattedAddress = from },
                new LocalStop { ReservationID = id, SeqNo = 999, IsDropOff = true, Name = "Drop-off", FormattedAddress = to }
            }
        };
        return summary;
    }
    #endregion
}
