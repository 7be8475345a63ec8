/*
 * Wraps one HttpClient and the current session state, and turns each ISession call into a route, a
 * JSON body and a typed answer. The API members go through Call<T> or IsOk, which both go through
 * Send. CheckInternetAccess and GetNameBoardStream call Send directly because they need the raw
 * response. Send adds the headers, turns network failures and timeouts into null, and raises the
 * static SessionExpired and UpgradeRequired events. Call<T> turns any failed or unreadable answer
 * into default(T). SessionID and m_user are the shared state: ConnectAsync and SessionHeartBeat
 * set them, LogoutAsync clears both, and a 401 on the current session clears SessionID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using JALLALIN.RezLink.BusinessEntities;
using JALLALIN.RezLink.BusinessEntities.DTO;
using Newtonsoft.Json;
using OpenNETCF.IoC;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Interfaces;
using DeviceStatusMessage = Zalretor.Chauffeur.Entities.API.DeviceStatusMessage;
using Location = Zalretor.Chauffeur.Entities.API.Location;
using UserMessage = Zalretor.Chauffeur.Entities.API.UserMessage;
using VehicleCollection = Zalretor.Chauffeur.Entities.API.VehicleCollection;

namespace Zalretor.Chauffeur.Services.LLMAPI;

// The vendor API (WebRestFulService) session: each ISession member is one JSON call to a route below,
// relative to the API address. Every call but the anonymous ones carries the session id in the LLM_SESSION
// header and the app version in LLM_APP_VERSION. HTTP 401 means the session is no longer valid (SessionExpired),
// 426 that the app is too old (UpgradeRequired). A call that fails answers null/false/default instead of throwing.
public class Session : ISession
{
    /// <summary>
    /// Send adds each of these headers only when its value is non-empty, so a call made before any
    /// login goes out without LLM_SESSION.
    /// </summary>
    public const string SessionHeader = "LLM_SESSION";
    public const string VersionHeader = "LLM_APP_VERSION";
    /// <summary>
    /// Copied into every request object that GenerateRequest builds.
    /// </summary>
    private const string SourceSystem = "VendorApp";

    #region Routes
    /// <summary>
    /// These routes are relative to m_address, which always ends in '/'. Route() adds ids, and a
    /// member that needs a query string appends it by plain concatenation.
    /// </summary>
    private const string HelpRoute = "help";
    private const string LoginRoute = "login";
    private const string LogoutRoute = "logout";
    private const string SessionRoute = "session";
    private const string AccountsRoute = "accounts";
    private const string AccountRoute = "account";
    private const string DeviceRoute = "device";
    private const string CountsRoute = "counts";
    private const string ReservationsRoute = "reservations";
    private const string ImmediateActionsRoute = "immediateactions";
    private const string MarketReservationsRoute = "marketreservations";
    private const string MarketSwapRoute = "marketswap";
    private const string MessagesRoute = "messages";
    private const string StatusRoute = "status";
    private const string TripStateRoute = "tripstate";
    private const string NameBoardRoute = "nameboard";
    private const string AirportsRoute = "airports";
    private const string AirportListRoute = "airportlist";
    private const string FBOsRoute = "fbos";
    private const string DriverPhotoRoute = "driverphoto";
    private const string ValidateEmailRoute = "validateemail";
    private const string ForgotPasswordRoute = "password/forgot";
    private const string PasswordRoute = "password";
    private const string ErrorLogRoute = "errorlog";
    private const string AllowedVehiclesRoute = "vehicles/allowed";
    private const string VehiclesRoute = "vehicles";
    private const string SelectedVehicleRoute = "vehicles/selected";
    private const string VehicleInfoRoute = "vehicles/info";
    private const string SaveVehicleRoute = "vehicles/save";
    private const string DocumentsRoute = "documents";
    private const string ExpiredDocumentsRoute = "documents/expired";
    private const string DocumentTypesRoute = "documents/types";
    private const string DriversRoute = "drivers";
    private const string NotificationsRoute = "notifications";
    private const string SurveysRoute = "surveys";
    private const string SurveyResponsesRoute = "surveys/responses";
    private const string MaskedPhoneRoute = "maskedphone";
    #endregion

    private static readonly HttpMethod Get = HttpMethod.Get;
    private static readonly HttpMethod Post = HttpMethod.Post;

    private readonly string m_address;
    /// <summary>
    /// One client serves the whole life of the Session. A call that takes more than 60 s throws
    /// TaskCanceledException, which Send logs and turns into a null response.
    /// </summary>
    private readonly HttpClient m_client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
    /// <summary>
    /// SetAccountUser sets the cached user as well as ConnectAsync and SessionHeartBeat.
    /// GenerateRequest and SendApplicationDeviceIDAsync read it.
    /// </summary>
    private User m_user;

    /// <summary>
    /// These events are static, so a handler subscribed once hears from every Session instance; the
    /// sender is the Session whose call got the status.
    /// </summary>
    public static event EventHandler SessionExpired;
    public static event EventHandler UpgradeRequired;

    // The login route's answer
    private class LoginReply
    {
        public string SessionID { get; set; }
        public User User { get; set; }
    }

    public Session(string address)
    {
        // Makes m_address + route always give exactly one separator: '…/api' becomes '…/api/', and
        // 'login' then yields '…/api/login'.
        m_address = address.EndsWith("/") ? address : address + "/";
    }

    public string SessionID { get; private set; }

    /// <summary>
    /// Both the id and a user are required. UpdateSession sets only the id, so it leaves this false
    /// unless a user is already held.
    /// </summary>
    public bool IsConnected => !string.IsNullOrEmpty(SessionID) && m_user != null;

    #region Session and user
    // password: the access token from sign-in
    public async Task<User> ConnectAsync(string username, string password)
    {
        // The password travels in the body as Token. Send still attaches the current SessionID if
        // one is set from an earlier login.
        var reply = await Call<LoginReply>(Post, LoginRoute, new { Username = username, Token = password });
        // A reply that lacks either the id or the user counts as a failed login and leaves the
        // earlier SessionID and user untouched.
        if (string.IsNullOrEmpty(reply?.SessionID) || reply.User == null)
        {
            return null;
        }
        SessionID = reply.SessionID;
        return m_user = reply.User;
    }

    public async Task LogoutAsync(User user)
    {
        // The logout answer is ignored, so the local session is cleared even when the API is
        // unreachable or answers 401.
        await Call<Status>(Post, LogoutRoute, new { user?.Username });
        SessionID = null;
        m_user = null;
    }

    public bool UpdateSession(string session)
    {
        // Only stores the id and makes no call. The answer says whether the id was non-empty, not
        // whether the API accepts it.
        SessionID = session;
        return !string.IsNullOrEmpty(session);
    }

    public async Task<User> SessionHeartBeat(string session)
    {
        // Tests the given session, not the current one, by passing it to Call; only a user answer
        // makes it current. A 401 still raises SessionExpired.
        var user = await Call<User>(Get, SessionRoute, session: session);
        if (user != null)
        {
            SessionID = session;
            m_user = user;
        }
        return user;
    }

    public async Task<AccountInfo[]> GetAccountsForUser() => await Call<AccountInfo[]>(Get, AccountsRoute);

    public async Task<User> SetAccountUser(AccountInfo account)
    {
        var user = await Call<User>(Post, AccountRoute, account);
        // A failed call answers null and keeps the old user; a success replaces m_user with the
        // chosen account's user.
        return user == null ? null : m_user = user;
    }

    public async Task<AccountInfo> GetAccountUser() => await Call<AccountInfo>(Get, AccountRoute);

    public async Task SendApplicationDeviceIDAsync(string tokenID)
    {
        // The token is stored on the cached user only after the API accepts it, and only if a user
        // is held.
        if (await IsOk(Post, DeviceRoute, new { ApplicationDeviceID = tokenID }) && m_user != null)
        {
            m_user.ApplicationDeviceID = tokenID;
        }
    }

    public async Task<ItemCounts> GetItemCountsAsync() => await Call<ItemCounts>(Get, CountsRoute);

    public async Task<bool> CheckInternetAccess()
    {
        // Passes no session, so the help route is called without LLM_SESSION. A network failure or
        // timeout makes Send answer null, which gives false here.
        using (var response = await Send(Get, HelpRoute, null, null))
        {
            return response?.IsSuccessStatusCode == true;
        }
    }

    public T GenerateRequest<T>() where T : BaseRequest, new()
    {
        // AuthenticationToken is the session id, and the device id and login name come from the
        // cached user. Before a connect these are null.
        return new T
        {
            SourceSystem = SourceSystem,
            ApplicationName = ApplicationContext.CurrentAppType.ToString(),
            ApplicationVersion = AppVersion,
            ApplicationDeviceID = m_user?.ApplicationDeviceID,
            AuthenticationToken = SessionID,
            OSVersion = Environment.OSVersion.VersionString,
            LoginAssociateName = m_user?.Username
        };
    }
    #endregion

    #region Reservations
    public async Task<CurrentReservationSummary[]> GetCurrentReservationsAsync()
        => await Call<CurrentReservationSummary[]>(Get, ReservationsRoute);

    public async Task<CurrentReservationSummary[]> GetCurrentAssignedReservationsAsync()
        => await Call<CurrentReservationSummary[]>(Get, ReservationsRoute + "?assigned=true");

    /// <summary>
    /// Route escapes the id, and the greeter flag is sent as lowercase 'true' or 'false'.
    /// </summary>
    public async Task<CurrentReservationDetails> GetCurrentReservationDetailsAsync(string reservationID, bool isGreeterFlag)
        => await Call<CurrentReservationDetails>(Get, Route(ReservationsRoute, reservationID) + "?greeter=" + (isGreeterFlag ? "true" : "false"));

    /// <summary>
    /// The whole cache item is posted to reservations/{id}/activity. IsOk decides success from the
    /// answer's Status.
    /// </summary>
    public async Task<bool> SendReservationActivityAsync(ReservationActivityCacheItem reservationActivity)
        => await IsOk(Post, Route(ReservationsRoute, reservationActivity.ReservationID, "activity"), reservationActivity);

    public async Task<GiveBackTrip> GetGiveBackTripAsync(string reservationID)
        => await Call<GiveBackTrip>(Get, Route(ReservationsRoute, reservationID, "giveback"));

    public async Task<bool> SaveGiveBackTripAsync(string reservationID, string giveBackReason)
        => await IsOk(Post, Route(ReservationsRoute, reservationID, "giveback"), new { Reason = giveBackReason });

    public async Task<GenericResponse> ChangeDriverAsync(CurrentReservationComposite reservation, string driverID, Action updateComplete = null)
    {
        var response = await Call<GenericResponse>(Post, Route(ReservationsRoute, reservation.ReservationID, "driver"),
            new { DriverID = driverID, IsGreeterFlag = reservation.IsGreeter });
        // updateComplete runs only when the answer's status is valid. A failed call (null) or an
        // invalid status skips it, and the answer is returned either way.
        if (response?.IsStatusValid == true)
        {
            updateComplete?.Invoke();
        }
        return response;
    }

    public async Task<GenericResponse> ChangeVendorVehicleAsync(CurrentReservationComposite reservation, Action updateComplete = null)
    {
        // Sends the vehicle's secure id, plate and make/model taken from the reservation itself.
        var response = await Call<GenericResponse>(Post, Route(ReservationsRoute, reservation.ReservationID, "vehicle"),
            new { reservation.VendorVehicleSecureID, reservation.VehicleLicensePlate, reservation.VehicleMakeModel });
        if (response?.IsStatusValid == true)
        {
            updateComplete?.Invoke();
        }
        return response;
    }

    public async Task<TripStatusMessage> GetCurrentTripStatusAsync() => await Call<TripStatusMessage>(Get, TripStateRoute);

    public async Task<bool> SendTripProcessStateUpdate(TripProcessStateLog log) => await IsOk(Post, TripStateRoute, log);

    /// <summary>
    /// The IsOk result is awaited but not returned, so callers get no success flag from this call.
    /// </summary>
    public async Task SendTripProcessStateCompleteUpdate(string reservationID)
        => await IsOk(Post, Route(TripStateRoute, reservationID, "complete"), null);

    public async Task<bool> GetNameBoardStream(ReservationNameBoard NameBoard, Action<Stream, string> streamHandler)
    {
        // Reads the body as a stream instead of JSON, so this method calls Send directly with the
        // current session.
        using (var response = await Send(Post, NameBoardRoute, NameBoard, SessionID))
        {
            if (response?.IsSuccessStatusCode != true)
            {
                return false;
            }
            using (var stream = await response.Content.ReadAsStreamAsync())
            {
                // The stream is disposed right after streamHandler returns, so the handler must
                // finish reading it inside the callback. The file name comes from
                // Content-Disposition with its quotes trimmed, or NameBoard.pdf when the header
                // has none.
                streamHandler(stream, response.Content.Headers.ContentDisposition?.FileName?.Trim('"') ?? "NameBoard.pdf");
            }
            return true;
        }
    }

    /// <summary>
    /// All values go in the body; secureID is sent under the name ReservationID.
    /// </summary>
    public async Task<MaskedPhoneNumberInfo> GetMaskedPhoneNumbersAsync(string secureID, string passengerPhone, string driverPhone, int sessionDurationMinutes, string twilioSessionID)
        => await Call<MaskedPhoneNumberInfo>(Post, MaskedPhoneRoute, new
        {
            ReservationID = secureID,
            PassengerPhone = passengerPhone,
            DriverPhone = driverPhone,
            SessionDurationMinutes = sessionDurationMinutes,
            TwilioSessionID = twilioSessionID
        });
    #endregion

    #region Immediate actions and market
    public async Task<List<ImmediateAction>> GetImmediateActionsAsync() => await Call<List<ImmediateAction>>(Get, ImmediateActionsRoute);

    public async Task<ImmediateActionDetails> GetImmediateActionDetailsAsync(ImmediateAction action)
        => await Call<ImmediateActionDetails>(Get, Route(ImmediateActionsRoute, action.ReservationID));

    // answers the API's status code: "3" when the action is assigned
    public async Task<string> ConfirmImmediateActionAsync(ImmediateAction action)
        => (await Call<Status>(Post, Route(ImmediateActionsRoute, action.ReservationID, "confirm"), action))?.StatusCode;

    public async Task<List<MarketReservation>> GetMarketReservationsAsync() => await Call<List<MarketReservation>>(Get, MarketReservationsRoute);

    public async Task<MarketReservationDetails> GetMarketReservationDetailsAsync(MarketReservation reservation)
        => await Call<MarketReservationDetails>(Get, Route(MarketReservationsRoute, reservation.ReservationID));

    // answers the API's status code: "2" when the reservation is assigned
    public async Task<string> ConfirmMarketReservationAsync(MarketReservation reservation)
        => (await Call<Status>(Post, Route(MarketReservationsRoute, reservation.ReservationID, "confirm"), reservation))?.StatusCode;

    /// <summary>
    /// req is serialized as it is, so its shape is whatever the caller builds.
    /// </summary>
    public async Task<BaseResponse> SwapCallBackSaveAsync(object req) => await Call<BaseResponse>(Post, MarketSwapRoute, req);
    #endregion

    #region Messages and status
    public async Task<List<UserMessage>> GetUserMessagesAsync() => await Call<List<UserMessage>>(Get, MessagesRoute);

    public async Task<bool> MarkUserMessageAsRead(UserMessage message)
    {
        var ok = await IsOk(Post, Route(MessagesRoute, message.MessageID, "read"), null);
        // The |= means a failed call never turns an already read message back to unread, while a
        // success sets IsRead.
        message.IsRead |= ok;
        return ok;
    }

    public async Task<bool> ReportStatusAsync(DeviceStatusMessage status) => await IsOk(Post, StatusRoute, status);

    public async Task<bool> SendAppErrorLog(string logText) => await IsOk(Post, ErrorLogRoute, new { Text = logText });

    public async Task<BaseResponse> SetNotificationsAsync(SetNotificationRequest req) => await Call<BaseResponse>(Post, NotificationsRoute, req);
    #endregion

    #region Locations
    /// <summary>
    /// A null query is sent as an empty one. EscapeDataString encodes spaces and symbols, so 'San
    /// Jose' becomes 'San%20Jose'.
    /// </summary>
    public async Task<Location[]> GetAirportSearchAsync(string query) => await Call<Location[]>(Get, AirportsRoute + "?query=" + Uri.EscapeDataString(query ?? string.Empty));

    public async Task<AirportListResponse> GetAirportListAsync() => await Call<AirportListResponse>(Get, AirportListRoute);

    /// <summary>
    /// This overload and the next share the fbos route: this one filters by airport code, the other
    /// by free text. A null airport sends an empty code.
    /// </summary>
    public async Task<FBOLocation[]> GetFBOLocationAsync(Location airport) => await Call<FBOLocation[]>(Get, FBOsRoute + "?airport=" + Uri.EscapeDataString(airport?.Code ?? string.Empty));

    public async Task<FBOLocation[]> GetFBOLocationAsync(string searchText) => await Call<FBOLocation[]>(Get, FBOsRoute + "?query=" + Uri.EscapeDataString(searchText ?? string.Empty));
    #endregion

    #region Account, password, photo
    public async Task<ValidateEmail> ValidateEmailLinkAsync(string guid) => await Call<ValidateEmail>(Get, Route(ValidateEmailRoute, guid));

    public async Task<ForgotPassword> ForgotPasswordAsync(string email, string deliveryMethod)
        => await Call<ForgotPassword>(Post, ForgotPasswordRoute, new { Email = email, DeliveryMethod = deliveryMethod });

    /// <summary>
    /// With a null userinformation the null-conditional access sends null UserID, UserName and
    /// PasswordID instead of throwing.
    /// </summary>
    public async Task<UpdatePassword> UpdatePasswordAsync(ValidateEmail userinformation, string password, string passcode)
        => await Call<UpdatePassword>(Post, PasswordRoute, new { userinformation?.UserID, userinformation?.UserName, userinformation?.PasswordID, Password = password, Passcode = passcode });

    public async Task<DriverPhoto> GetDriverPhotoAsync() => await Call<DriverPhoto>(Get, DriverPhotoRoute);

    // sends the photo file's bytes with its details
    public async Task<Status> UploadDriverPhotoAsync(DriverPhotoDetail photoDetails)
    {
        var path = photoDetails?.DocumentFileName;
        // An empty or missing path sends Image as null instead of failing. Path.GetFileName keeps
        // only the name, so a path ending in '/photos/me.jpg' is sent as 'me.jpg'.
        var image = !string.IsNullOrEmpty(path) && File.Exists(path) ? await File.ReadAllBytesAsync(path) : null;
        return await Call<Status>(Post, DriverPhotoRoute, new { DocumentFileName = Path.GetFileName(path), photoDetails?.DriverID, photoDetails?.AccountID, Image = image });
    }
    #endregion

    #region Vehicles, drivers, documents, surveys
    public async Task<List<VehicleCollection>> GetAllowedVehicles() => await Call<List<VehicleCollection>>(Get, AllowedVehiclesRoute);

    public async Task<List<UserVendorVehicle>> GetVendorVehicles() => await Call<List<UserVendorVehicle>>(Get, VehiclesRoute);

    public async Task<bool> SetUserVendorVehicle(UserVendorVehicle vehicle) => await IsOk(Post, SelectedVehicleRoute, vehicle);

    public async Task<BaseResponse> UpdateVehicleInfoAsync(object req) => await Call<BaseResponse>(Post, VehicleInfoRoute, req);

    public async Task<SaveVendorVehicleResponseLocal> SaveVendorVehicleAsync(object req) => await Call<SaveVendorVehicleResponseLocal>(Post, SaveVehicleRoute, req);

    /// <summary>
    /// The answer is read as List&lt;Drivers&gt; and returned as IList; it is null on failure.
    /// </summary>
    public async Task<IList<Drivers>> GetVendorDriverListAsync(VendorDriverListRequest req) => await Call<List<Drivers>>(Post, DriversRoute, req);

    // the file's bytes go in the request's DocumentFileContent
    public async Task<BaseResponse> UploadDocument(DocumentUploadRequest request, Stream fileContents = default)
    {
        // Without a stream, the request goes out with whatever DocumentFileContent it already
        // holds.
        if (fileContents != null)
        {
            using (var buffer = new MemoryStream())
            {
                // Copies from the stream's current position to its end into memory, then stores
                // the bytes on the request, which is sent whole as JSON.
                await fileContents.CopyToAsync(buffer);
                request.DocumentFileContent = buffer.ToArray();
            }
        }
        return await Call<BaseResponse>(Post, DocumentsRoute, request);
    }

    public async Task<DmsDocumentCollection> GetExpiredDocumentsAsync(VendorExpiredDocumentRequest req)
        => await Call<DmsDocumentCollection>(Post, ExpiredDocumentsRoute, req);

    public async Task<VendorDocumentCategoryItemListResponse> GetVendorDocumentTypesAsync(VendorDocumentCategoryListRequest req)
        => await Call<VendorDocumentCategoryItemListResponse>(Post, DocumentTypesRoute, req);

    public async Task<SurveysData> GetSurveyDataAsync() => await Call<SurveysData>(Get, SurveysRoute);

    public async Task<BaseResponse> SaveSurveyResponsesAsync(object data) => await Call<BaseResponse>(Post, SurveyResponsesRoute, data);
    #endregion

    #region HTTP
    /// <summary>
    /// Resolved from the platform service on every use, including twice per Send. When the service
    /// or its version is null, Send leaves out the version header.
    /// </summary>
    private static string AppVersion => RootWorkItem.Services.Get<IPlatform>()?.ApplicationVersion?.ToString();

    /// <summary>
    /// Escapes only the id, not root or action: Route("reservations", "A/1", "giveback") gives
    /// "reservations/A%2F1/giveback". A null id becomes an empty segment.
    /// </summary>
    private static string Route(string root, string id, string action = null)
        => root + "/" + Uri.EscapeDataString(id ?? string.Empty) + (action == null ? string.Empty : "/" + action);

    // True when the API answers success (HTTP 2xx and, if it sends one, StatusCode "00")
    private async Task<bool> IsOk(HttpMethod method, string route, object body)
    {
        var status = await Call<Status>(method, route, body);
        // A failed call, or a 2xx whose body doesn't read as a Status, gives false. A Status
        // without a StatusCode counts as success.
        return status != null && (status.StatusCode == null || status.StatusCode == Status.SuccessCode);
    }

    // One call: the body as JSON, the answer read as T; default(T) when it fails
    private async Task<T> Call<T>(HttpMethod method, string route, object body = null, string session = null)
    {
        // A per-call session wins over the current one. This lets SessionHeartBeat test a session
        // before adopting it.
        using (var response = await Send(method, route, body, session ?? SessionID))
        {
            // Covers the null answer from a network failure as well as every non-2xx code,
            // including 401 and 426, whose events Send has already raised.
            if (response?.IsSuccessStatusCode != true)
            {
                return default;
            }
            try
            {
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
            }
            catch (JsonException ex)
            {
                // Only JSON errors are caught. They are logged with the method and route and
                // become default(T); other exceptions reach the caller.
                ApplicationContext.TrackError("Session", $"{method} {route}: {ex.Message}");
                return default;
            }
        }
    }

    private async Task<HttpResponseMessage> Send(HttpMethod method, string route, object body, string session)
    {
        // A new HttpRequestMessage is built each time, because an HttpRequestMessage can be sent
        // only once.
        var request = new HttpRequestMessage(method, m_address + route);
        if (!string.IsNullOrEmpty(session))
        {
            // TryAddWithoutValidation skips the header format checks, so the custom values are
            // sent exactly as they are.
            request.Headers.TryAddWithoutValidation(SessionHeader, session);
        }
        if (!string.IsNullOrEmpty(AppVersion))
        {
            request.Headers.TryAddWithoutValidation(VersionHeader, AppVersion);
        }
        if (body != null)
        {
            request.Content = new JsonContent(body);
        }

        HttpResponseMessage response;
        try
        {
            response = await m_client.SendAsync(request);
        }
        catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException)
        {
            // Only transport failures and timeouts become null; any other exception propagates to
            // the caller.
            ApplicationContext.TrackError("Session", $"{method} {route}: {ex.Message}");
            return null;
        }

        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            // SessionID is cleared only when the rejected session is the current one, so a
            // heartbeat on another session leaves the live one alone. The event fires in both
            // cases.
            if (session == SessionID)
            {
                SessionID = null;
            }
            SessionExpired?.Invoke(this, EventArgs.Empty);
        }
        else if (response.StatusCode == HttpStatusCode.UpgradeRequired)
        {
            UpgradeRequired?.Invoke(this, EventArgs.Empty);
        }
        else if (!response.IsSuccessStatusCode)
        {
            // Other non-2xx codes are only logged. The response is still returned, and callers
            // treat it as a failure.
            ApplicationContext.TrackError("Session", $"{method} {route}: HTTP {(int)response.StatusCode}");
        }
        // The caller owns the response and must dispose it; Call and the stream readers wrap it in
        // using.
        return response;
    }
    #endregion
}
