/*
 * Declares the contract for a session against a remote API, covering sign-in and account choice,
 * reservations and market offers, user messages, trip and device status, vehicles, documents,
 * photos and password recovery. The AccountInfo values returned by GetAccountsForUser are the type
 * SetAccountUser takes, and the User from ConnectAsync is the type LogoutAsync takes. The aliases
 * bind DeviceStatusMessage, UserMessage, Location and VehicleCollection to the Zalretor API
 * entities, whatever other imported namespace might also declare those names.
 */
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Entities.API;
using JALLALIN.RezLink.BusinessEntities;
using JALLALIN.RezLink.BusinessEntities.DTO;
using DeviceStatusMessage = Zalretor.Chauffeur.Entities.API.DeviceStatusMessage;
using UserMessage = Zalretor.Chauffeur.Entities.API.UserMessage;
using Location = Zalretor.Chauffeur.Entities.API.Location;
using VehicleCollection = Zalretor.Chauffeur.Entities.API.VehicleCollection;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Zalretor.Chauffeur.Interfaces
{
	// Makes a call to the API and returns the response
	public interface ISession
	{
		Task<User> ConnectAsync(string username, string password);
		Task<AccountInfo[]> GetAccountsForUser();
		Task LogoutAsync(User user);
		bool IsConnected { get; }
		string SessionID { get; }
		Task<User> SetAccountUser(AccountInfo account);
		Task<AccountInfo> GetAccountUser();
		Task<List<ImmediateAction>> GetImmediateActionsAsync();
		/// <summary>
		/// Detail lookups here and for market reservations take the summary object itself rather
		/// than an ID.
		/// </summary>
		Task<ImmediateActionDetails> GetImmediateActionDetailsAsync(ImmediateAction action);
		Task<CurrentReservationSummary[]> GetCurrentReservationsAsync();
		Task<CurrentReservationSummary[]> GetCurrentAssignedReservationsAsync();
		/// <summary>
		/// Unlike the other detail lookups, this one takes a plain reservation ID string plus a
		/// flag.
		/// </summary>
		Task<CurrentReservationDetails> GetCurrentReservationDetailsAsync(string reservationID, bool isGreeterFlag);
		Task<string> ConfirmMarketReservationAsync(MarketReservation reservation);
		Task<List<MarketReservation>> GetMarketReservationsAsync();
		Task<MarketReservationDetails> GetMarketReservationDetailsAsync(MarketReservation reservation);

		Task<bool> ReportStatusAsync(DeviceStatusMessage status);
		Task<string> ConfirmImmediateActionAsync(ImmediateAction action);
		Task<ItemCounts> GetItemCountsAsync();
		Task<List<UserMessage>> GetUserMessagesAsync();
		Task<bool> MarkUserMessageAsRead(UserMessage message);
		Task<TripStatusMessage> GetCurrentTripStatusAsync();
		Task<bool> SendReservationActivityAsync(ReservationActivityCacheItem reservationActivity);
		Task SendTripProcessStateCompleteUpdate(string reservationID);
		Task<bool> SendTripProcessStateUpdate(TripProcessStateLog log);
		/// <summary>
		/// The content goes to the callback as a Stream and a string rather than being returned;
		/// the bool result comes back separately.
		/// </summary>
		Task<bool> GetNameBoardStream(ReservationNameBoard NameBoard, Action<Stream, string> streamHandler);
		Task<GiveBackTrip> GetGiveBackTripAsync(string reservationID);
		Task<bool> SaveGiveBackTripAsync(string reservationID, string giveBackReason);
		/// <summary>
		/// Takes the session string explicitly and returns a User, so the result can be compared
		/// with the connected user.
		/// </summary>
		Task<User> SessionHeartBeat(string session);
		Task SendApplicationDeviceIDAsync(string tokenID);
		
		Task<Location[]> GetAirportSearchAsync(string query);
		Task<FBOLocation[]> GetFBOLocationAsync(Location airport);
		Task<FBOLocation[]> GetFBOLocationAsync(string searchText);
		
		Task<DriverPhoto> GetDriverPhotoAsync();
		Task<Status> UploadDriverPhotoAsync(DriverPhotoDetail photoDetails);
		Task<ValidateEmail> ValidateEmailLinkAsync(string guid);
		Task<ForgotPassword> ForgotPasswordAsync(string email, string deliveryMethod);
		Task<UpdatePassword> UpdatePasswordAsync(ValidateEmail userinformation, string password, string passcode);
        Task<bool> SendAppErrorLog(string logText);
				Task<List<VehicleCollection>> GetAllowedVehicles();
        Task<List<UserVendorVehicle>> GetVendorVehicles();
        Task<bool> SetUserVendorVehicle(UserVendorVehicle vehicle);
        /// <summary>
        /// The Stream defaults to null, so a request can be sent with no file attached.
        /// </summary>
        Task<BaseResponse> UploadDocument(DocumentUploadRequest request, Stream fileContents = default);
        Task<bool> CheckInternetAccess();
        /// <summary>
        /// The constraint lets an implementation build T with new T(); T must derive from
        /// BaseRequest and have a public parameterless constructor.
        /// </summary>
        T GenerateRequest<T>() where T : BaseRequest, new();
        Task<DmsDocumentCollection> GetExpiredDocumentsAsync(VendorExpiredDocumentRequest req);
        Task<VendorDocumentCategoryItemListResponse> GetVendorDocumentTypesAsync(VendorDocumentCategoryListRequest req);
        Task<IList<Drivers>> GetVendorDriverListAsync(VendorDriverListRequest req);
        Task<BaseResponse> SetNotificationsAsync(SetNotificationRequest req);
        /// <summary>
        /// This method and the next three take object, so the compiler accepts any request shape.
        /// </summary>
        Task<BaseResponse> SwapCallBackSaveAsync(object req);
        Task<BaseResponse> UpdateVehicleInfoAsync(object req);
        Task<SaveVendorVehicleResponseLocal> SaveVendorVehicleAsync(object req);
        Task<SurveysData> GetSurveyDataAsync();
        Task<BaseResponse> SaveSurveyResponsesAsync(object data);
        Task<AirportListResponse> GetAirportListAsync();
				/// <summary>
				/// The updateComplete callback is optional and defaults to null, so callers need
				/// not supply one.
				/// </summary>
				Task<GenericResponse> ChangeDriverAsync(CurrentReservationComposite reservation, string driverID, Action updateComplete = null);
				Task<GenericResponse> ChangeVendorVehicleAsync(CurrentReservationComposite reservation, Action updateComplete = null);
        /// <summary>
        /// The session length is given in whole minutes.
        /// </summary>
        Task<MaskedPhoneNumberInfo> GetMaskedPhoneNumbersAsync(string secureID, string passengerPhone, string driverPhone, int sessionDurationMinutes, string twilioSessionID);
        /// <summary>
        /// Synchronous, unlike SessionHeartBeat, and reports success as a bool.
        /// </summary>
        bool UpdateSession(string session);
    }
}
