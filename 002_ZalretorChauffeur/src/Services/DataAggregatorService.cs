/*
 * Every call to the API session goes through Call, and every use of the local store goes through
 * Store; both log failures and return default instead of throwing. Each data set is a DataCache
 * built in the constructor from a fetch delegate, a key selector and an age. The reservation
 * summaries cache fetches through FetchCurrentReservations, and Merge then rebuilds
 * CurrentReservations under m_reservationsLock. All sending is serialized by m_sendLock, and
 * FlushQueue drains the stored queue of one kind of item at a time. LoginAsync must run before
 * SetAccountUser, and both clear the data when the user or account changes.
 */
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.LocalData;
using JALLALIN.RezLink.BusinessEntities;
using JALLALIN.RezLink.BusinessEntities.DTO;
using DeviceStatusMessage = Zalretor.Chauffeur.Entities.API.DeviceStatusMessage;
using Location = Zalretor.Chauffeur.Entities.API.Location;
using TripProcessState = Zalretor.Chauffeur.Constants.TripProcessState;
using UserMessage = Zalretor.Chauffeur.Entities.API.UserMessage;
using VehicleCollection = Zalretor.Chauffeur.Entities.API.VehicleCollection;
using OpenNETCF.IoC;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Zalretor.Chauffeur.Services
{
	/// <summary>
	/// Where the view models' data comes from: logs in through the API session, keeps the current reservations
	/// (in step with the API and the local store) and the other data sets fresh, and sends the driver's actions
	/// to the API. A state change, activity or status report that can't be sent is queued in the local store
	/// and sent, in order, before the next one.
	/// </summary>
	public class DataAggregatorService : IDisposable
	{
		#region Constants

		/// <summary>
		/// Log joins this with the calling member's name, giving a category such as
		/// "DataAggregatorService.LoginAsync".
		/// </summary>
		private const string Source = "DataAggregatorService";
		// LoginAsync: wait and try again (no internet, server unavailable)
		private const int LoginRetry = -5;
		/// <summary>
		/// Both codes are compared by string equality with the confirm calls' answers; any other
		/// answer leaves the caches as they are.
		/// </summary>
		private const string ImmediateActionAssigned = "3";
		private const string MarketReservationAssigned = "2";
		/// <summary>
		/// These ages are passed as the third DataCache argument; the constructor decides which
		/// data set gets which one.
		/// </summary>
		private static readonly TimeSpan MinimumRefreshAge = TimeSpan.FromSeconds(15);
		private static readonly TimeSpan MinimumDataAge = TimeSpan.FromSeconds(30);
		private static readonly TimeSpan MinimumDocumentAge = TimeSpan.FromMinutes(5);
		// a trip that should start within this time but hasn't is in jeopardy
		private static readonly TimeSpan JeopardyLeadTime = TimeSpan.FromMinutes(15);

		#endregion

		#region Fields

		/// <summary>
		/// Guards every change to CurrentReservations; readers take a copy through Snapshot, so
		/// they never enumerate the collection while Merge changes it.
		/// </summary>
		private readonly object m_reservationsLock = new object();
		/// <summary>
		/// Lets only one sender work at a time, so SendOrQueue and SendQueuedItems never flush the
		/// same queue together and send an item twice before it is dequeued.
		/// </summary>
		private readonly SemaphoreSlim m_sendLock = new SemaphoreSlim(1, 1);
		private readonly DataCache<CurrentReservationSummary> m_summaries;

		#endregion

		#region Events

		public event EventHandler<DateTime> CurrentReservationSummariesUpdated;
		public event EventHandler DataCleared;
		public event EventHandler ReservationsAreInJeopardy;

		#endregion

		#region Constructor / Dispose

		public DataAggregatorService()
		{
			// the vendor API, or the mock session when "Use Mocks" is on
			if (RootWorkItem.Services.Get<IAPIService>() == null)
			{
				RootWorkItem.Services.Add<IAPIService>(new LLMAPI.LLMAPIService(AppSettings.UseMockEnvironment ? null : new Uri(AppSettings.APIAddress)));
			}
			// Summaries are keyed by ReservationID alone, while CurrentReservations tells apart
			// the greeter and non-greeter entries of the same reservation.
			m_summaries = new DataCache<CurrentReservationSummary>(FetchCurrentReservations, s => s.ReservationID, MinimumRefreshAge);
			// Runs after each update of the summaries, so the jeopardy event is raised again on
			// every refresh while any reservation still qualifies.
			m_summaries.Updated += (s, time) =>
			{
				CurrentReservationSummariesUpdated?.Invoke(this, time);
				if (ReservationsInJeopardy.Any())
				{
					ReservationsAreInJeopardy?.Invoke(this, EventArgs.Empty);
				}
			};

			// The key joins the reservation and the action type, for example "123/4", so one
			// reservation can hold one action of each type.
			ImmediateActions = new DataCache<ImmediateAction>(() => Fetch<ImmediateAction>(async s => await s.GetImmediateActionsAsync()),
				a => a.ReservationID + "/" + a.ActionType, MinimumDataAge);
			MarketReservations = new DataCache<MarketReservation>(() => Fetch<MarketReservation>(async s => await s.GetMarketReservationsAsync()),
				r => r.ReservationID, MinimumDataAge);
			UserMessages = new DataCache<UserMessage>(() => Fetch<UserMessage>(async s => await s.GetUserMessagesAsync()),
				m => m.MessageID, MinimumDataAge, m => m.IsRead);
			// The document ID is turned into a string because every cache key here is a string.
			ExpiredDocuments = new DataCache<DmsDocument>(() => Fetch<DmsDocument>(async s => await s.GetExpiredDocumentsAsync(s.GenerateRequest<VendorExpiredDocumentRequest>())),
				d => d.DocumentID.ToString(), MinimumDocumentAge);
			VendorDocumentTypes = new DataCache<VendorDocumentCategory>(() => Fetch<VendorDocumentCategory>(async s =>
				{
					var request = s.GenerateRequest<VendorDocumentCategoryListRequest>();
					// ToInt turns a missing or non-numeric ID into 0, so with no account selected
					// the request goes out with 0.
					request.AccountID = ToInt(ApplicationContext.SelectedAccount?.AccountID);
					request.DriverID = ToInt(ApplicationContext.SelectedAccount?.DriverID);
					return (await s.GetVendorDocumentTypesAsync(request))?.Data;
				}), c => c.ID, MinimumDocumentAge);
			AccountDrivers = new DataCache<Drivers>(() => Fetch<Drivers>(async s =>
				{
					var request = s.GenerateRequest<VendorDriverListRequest>();
					// The driver list request takes the selected account's AccountID as its
					// VendorID.
					request.VendorID = ToInt(ApplicationContext.SelectedAccount?.AccountID);
					return await s.GetVendorDriverListAsync(request);
				}), d => d.DriverID, MinimumDataAge);
			// The survey response is unwrapped to its list; a null response gives a null list.
			SurveyData = new DataCache<Survey>(() => Fetch<Survey>(async s => (await s.GetSurveyDataAsync())?.Surveys),
				s => s.SurveyID.ToString(), MinimumDocumentAge);

			// the surveys belong to immediate actions: have them at hand when the actions are
			ImmediateActions.Updated += OnImmediateActionsUpdated;
			ApplicationContext.NetworkStatusChanged += OnNetworkStatusChanged;

			// a new push-notification id of the device reaches the server while a user is logged in
			var pushNotifications = RootWorkItem.Services.Get<IPushNotifications>();
			if (pushNotifications != null)
			{
				// The task is discarded on purpose; SendDeviceID's failures are logged by Call and
				// never reach this handler.
				pushNotifications.IdentifierChanged += (s, e) => { if (ApplicationContext.ActiveUser != null) { _ = SendDeviceID(); } };
			}
		}

		public void Dispose()
		{
			// These two handlers are removed here; the push-notification lambda from the
			// constructor stays attached.
			ApplicationContext.NetworkStatusChanged -= OnNetworkStatusChanged;
			ImmediateActions.Updated -= OnImmediateActionsUpdated;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Changed only under m_reservationsLock, by Merge, ClearData and SaveGiveBackTripAsync.
		/// </summary>
		public ObservableCollection<CurrentReservationComposite> CurrentReservations { get; } = new ObservableCollection<CurrentReservationComposite>();

		// the reservation being driven (ApplicationContext.CurrentReservationID)
		public CurrentReservationComposite CurrentReservation
		{
			get
			{
				var id = ApplicationContext.CurrentReservationID;
				// Matches by ReservationID only, so if an ID is both a greeter and a non-greeter
				// entry, the first one in the collection wins.
				return id == null ? null : Snapshot().FirstOrDefault(r => r.ReservationID == id);
			}
		}

		// trips that should start soon (or should have started) but haven't
		public IEnumerable<CurrentReservationComposite> ReservationsInJeopardy
		{
			get
			{
				var now = DateTime.Now;
				// Example at 10:00 with the state Unavailable and no trip end: a 10:10 pickup
				// qualifies, since it is no later than 10:15 and later than 9:45. A 9:40 pickup
				// doesn't qualify, and neither does a 10:20 one. With a trip end set, the
				// reservation qualifies until that end passes.
				return Snapshot()
					.Where(r => r.CurrentState == ReservationState.Unavailable && r.PickupTime <= now + JeopardyLeadTime
						&& (r.TripEndTimeUTC > DateTime.MinValue ? r.TripEndTimeUTC > DateTime.UtcNow : r.PickupTime > now - JeopardyLeadTime))
					.ToList();
			}
		}

		public DataCache<ImmediateAction> ImmediateActions { get; }
		public DataCache<MarketReservation> MarketReservations { get; }
		public DataCache<UserMessage> UserMessages { get; }
		public DataCache<DmsDocument> ExpiredDocuments { get; }
		public DataCache<VendorDocumentCategory> VendorDocumentTypes { get; }
		public DataCache<Drivers> AccountDrivers { get; }
		public DataCache<Survey> SurveyData { get; }

		/// <summary>
		/// Resolved on every use; null when no IAPIService is registered or it has no session.
		/// </summary>
		private ISession Session => RootWorkItem.Services.Get<IAPIService>()?.Session;

		/// <summary>
		/// The first use creates and registers a LocalDataStore; later uses get that same one.
		/// </summary>
		private IDataStore DataStore => RootWorkItem.Services.GetOrCreate<LocalDataStore, IDataStore>();

		#endregion

		#region Login

		public async Task<bool> CheckInternetAccess()
		{
			// Call gives false both for no connection and for a failed call, so either one sets
			// NetworkDown.
			var connected = await Call(s => s.CheckInternetAccess());
			ApplicationContext.NetworkDown = !connected;
			return connected;
		}

		/// <summary>
		/// Answers 1 when logged in with the only account, the number of accounts when one must be chosen,
		/// 0 when refused or without accounts, LoginRetry (-5) when it should be tried again later.
		/// </summary>
		public async Task<int> LoginAsync(string user, string accessToken)
		{
			if (!await CheckInternetAccess())
			{
				ApplicationContext.LoginMessage = "No internet connection. Trying again...";
				return LoginRetry;
			}

			// A null user, whether refused or failed with an exception, ends the login with 0 and
			// not with a retry.
			var activeUser = await Call(s => s.ConnectAsync(user, accessToken));
			if (activeUser == null)
			{
				ApplicationContext.LoginMessage = "Login failed.";
				return 0;
			}

			// A null list means the call failed, which is worth a retry; an empty array is an
			// answer and leads to the logout below.
			var accounts = await Call(s => s.GetAccountsForUser());
			if (accounts == null)
			{
				ApplicationContext.LoginMessage = "Server unavailable. Trying again...";
				return LoginRetry;
			}

			activeUser.AssociatedUsers = accounts;
			activeUser.AvailableAccounts = accounts.Length;
			// The user is stored, with the session ID that ConnectAsync produced, before the check
			// for no accounts, so even a user without accounts is stored.
			await Store(d => d.StoreUser(activeUser, Session?.SessionID));

			if (accounts.Length == 0)
			{
				ApplicationContext.LoginMessage = "No accounts found.";
				await Call(async s => { await s.LogoutAsync(activeUser); return true; });
				return 0;
			}

			// ActiveUser is set before SendDeviceID and SetAccountUser, because SetAccountUser
			// falls back to its AssociatedUsers.
			ApplicationContext.ActiveUser = activeUser;
			await SendDeviceID();
			// With several accounts no account is selected yet; the caller picks one and calls
			// SetAccountUser.
			if (accounts.Length > 1)
			{
				return accounts.Length;
			}
			// If the only account can't be selected, the answer is LoginRetry even though the user
			// is already set.
			return await SetAccountUser(accounts[0]) ? 1 : LoginRetry;
		}

		/// <summary>
		/// Makes the session act for the account; the data of the account acted for until now is cleared.
		/// </summary>
		public async Task<bool> SetAccountUser(AccountInfo account)
		{
			if (account == null)
			{
				return false;
			}

			var accountUser = await Call(s => s.SetAccountUser(account));
			if (accountUser == null)
			{
				ApplicationContext.LoginMessage = $"Unable to select the account {account.AccountName}.";
				return false;
			}

			accountUser.AssociatedUsers = accountUser.AssociatedUsers ?? ApplicationContext.ActiveUser?.AssociatedUsers;
			// Only a switch away from an already selected account clears the data; the first
			// selection after login keeps it.
			var changed = ApplicationContext.SelectedAccount != null && ApplicationContext.SelectedAccount.AccountID != account.AccountID;
			if (changed)
			{
				// The data is cleared before the new account is set, and DataCleared is raised
				// after, so its handlers already see the new account and user.
				ClearData();
			}
			ApplicationContext.SelectedAccount = account;
			ApplicationContext.ActiveUser = accountUser;
			if (changed)
			{
				DataCleared?.Invoke(this, EventArgs.Empty);
			}
			return true;
		}

		// the device's push-notification id, where the server sends the user's notifications
		private async Task SendDeviceID()
		{
			var id = RootWorkItem.Services.Get<IPushNotifications>()?.ID;
			if (!string.IsNullOrEmpty(id))
			{
				await Call(async s => { await s.SendApplicationDeviceIDAsync(id); return true; });
			}
		}

		/// <summary>
		/// Tells the server whether the user wants push notifications.
		/// </summary>
		public async Task<bool> SetNotifications(bool enabled)
		{
			var response = await Call(s =>
			{
				var request = s.GenerateRequest<SetNotificationRequest>();
				request.AssociateSecureID = ApplicationContext.ActiveUser?.TrackingDriverID;
				request.NotificationsFlag = enabled;
				return s.SetNotificationsAsync(request);
			});
			// A null response, from a failed call or no session, counts as not done.
			return response?.IsSuccessful == true;
		}

		public bool UpdateSession(string session)
			=> Session?.UpdateSession(session) ?? false;

		public async Task Logout()
		{
			// The user is captured before ApplicationContext is cleared, so LogoutAsync still gets
			// it.
			var user = ApplicationContext.ActiveUser;

			ClearData();
			ApplicationContext.SelectedAccount = null;
			ApplicationContext.ActiveUser = null;
			DataCleared?.Invoke(this, EventArgs.Empty);

			// The local store is wiped before the server logout; a failed logout call is only
			// logged.
			await Store(d => d.ClearAllCachedData());
			await Call(async s => { await s.LogoutAsync(user); return true; });
		}

		private void ClearData()
		{
			lock (m_reservationsLock)
			{
				CurrentReservations.Clear();
			}
			ApplicationContext.CurrentReservationID = null;
			m_summaries.Clear();
			ImmediateActions.Clear();
			MarketReservations.Clear();
			UserMessages.Clear();
			ExpiredDocuments.Clear();
			VendorDocumentTypes.Clear();
			AccountDrivers.Clear();
			SurveyData.Clear();
		}

		#endregion

		#region Current reservations

		public Task RefreshCurrentReservations(bool force)
			=> m_summaries.Update(force);

		// the not completed reservations of the selected account, and how many of them the user hasn't seen
		public DataItemCounts GetCurrentReservationsCounts()
		{
			// With no account selected every uncompleted reservation is counted; otherwise those
			// where the account is the vendor or the greeter account.
			var accountID = ApplicationContext.SelectedAccount?.AccountID;
			var active = Snapshot()
				.Where(r => r.CurrentState != ReservationState.Completed
					&& (accountID == null || r.VendorID == accountID || r.GreeterAccountID == accountID))
				.ToList();
			return new DataItemCounts() { TotalItems = active.Count, NewItems = active.Count(r => !r.Viewed) };
		}

		public async Task MarkCurrentReservationsAsSeen()
		{
			foreach (var reservation in Snapshot())
			{
				// The flag is set in memory and in the store; reservations rebuilt later by Merge
				// take Viewed from the stored row's IsNew.
				reservation.Viewed = true;
			}
			await Store(d => d.MarkCurrentReservationsAsSeen());
		}

		public void MarkImmediateActionsAsSeen()
			=> ImmediateActions.MarkAsSeen();

		public void MarkMarketReservationsAsSeen()
			=> MarketReservations.MarkAsSeen();

		public async Task RefreshAndGetCurrentReservationDetails(CurrentReservationSummary summary, Action onDone)
		{
			try
			{
				if (summary == null)
				{
					return;
				}

				// Looked up before the await, so the details go to the composite present when the
				// refresh began.
				var reservation = Find(summary.ReservationID, summary.IsGreeterFlag);
				var details = await Call(s => s.GetCurrentReservationDetailsAsync(summary.ReservationID, summary.IsGreeterFlag));
				if (details == null)
				{
					// offline: the details stored last time
					details = (await Store(d => d.GetCurrentReservationDetails(summary.ReservationID, summary.IsGreeterFlag)))?.Details;
					reservation?.Update(details);
					return;
				}

				reservation?.Update(details);
				// The missing IDs are filled in, so the stored details and stops carry the
				// reservation they belong to.
				details.ReservationID = details.ReservationID ?? summary.ReservationID;
				foreach (var stop in details.Stops ?? Enumerable.Empty<LocalStop>())
				{
					stop.ReservationID = stop.ReservationID ?? details.ReservationID;
				}
				await Store(d => d.UpdateCurrentReservationDetails(new LocalCurrentReservationDetails(details), details.Stops));
			}
			finally
			{
				onDone?.Invoke();
			}
		}

		// fetches the summaries and brings CurrentReservations and the store in step with them
		private async Task<IEnumerable<CurrentReservationSummary>> FetchCurrentReservations()
		{
			// The user is captured so that, after the awaits, a login or logout in between makes
			// the result be thrown away.
			var user = ApplicationContext.ActiveUser;
			if (user == null)
			{
				return null;
			}

			var summaries = await Call(s => s.GetCurrentReservationsAsync());
			// A failed store read counts as nothing stored.
			var stored = await Store(d => d.GetCurrentReservations()) ?? new List<LocalCurrentReservationSummary>();
			if (user != ApplicationContext.ActiveUser)
			{
				return null;
			}

			if (summaries == null)
			{
				// offline: show what was stored, if nothing is shown yet
				if (Snapshot().Length == 0)
				{
					// Offline, the stored rows serve both as the summaries and as their own stored
					// state, so states the driver set offline come back.
					Merge(stored.Select(r => r.Summary), stored);
				}
				return null;
			}

			// After a successful fetch the merged rows replace the stored summaries, and then the
			// queued items are sent while the API is reachable.
			var rows = Merge(summaries, stored);
			await Store(d => d.UpdateCurrentReservationSummaries(rows));
			await SendQueuedItems();
			return summaries;
		}

		// adds new reservations, updates the known ones, removes the gone ones; answers the rows to store
		private List<LocalCurrentReservationSummary> Merge(IEnumerable<CurrentReservationSummary> summaries, List<LocalCurrentReservationSummary> stored)
		{
			var rows = new List<LocalCurrentReservationSummary>();
			lock (m_reservationsLock)
			{
				// Null summaries and those without an ID are dropped before anything is compared.
				var list = summaries.Where(s => s?.ReservationID != null).ToList();
				// Entries whose ID and greeter flag pair is no longer in the fetch are removed;
				// the list is copied first so the collection can change.
				foreach (var gone in CurrentReservations.Where(r => !list.Any(s => IsSame(r, s.ReservationID, s.IsGreeterFlag))).ToList())
				{
					CurrentReservations.Remove(gone);
				}

				foreach (var summary in list)
				{
					var reservation = CurrentReservations.FirstOrDefault(r => IsSame(r, summary.ReservationID, summary.IsGreeterFlag));
					if (reservation != null)
					{
						// A known reservation takes the API's data as it is; the stored state is
						// applied only when the reservation is first added.
						reservation.Update(summary);
					}
					else
					{
						// a reservation is new until seen; a state the driver set offline outranks the API's
						var row = stored.FirstOrDefault(r => r.ReservationID == summary.ReservationID && r.IsGreeterFlag == summary.IsGreeterFlag);
						reservation = new CurrentReservationComposite(summary) { Viewed = row != null && !row.IsNew };
						// The stored state wins only if it has started, isn't Unavailable, and is
						// higher than the API's or the API says Unavailable; otherwise the API's
						// state stays.
						if (row != null && row.CurrentState > ReservationState.NotStarted && row.CurrentState != ReservationState.Unavailable
							&& (row.CurrentState > reservation.CurrentState || reservation.CurrentState == ReservationState.Unavailable))
						{
							reservation.CurrentState = row.CurrentState;
						}
						CurrentReservations.Add(reservation);
					}
					// Each row stores the state actually shown and IsNew as the opposite of
					// Viewed, which Merge reads back next time.
					rows.Add(new LocalCurrentReservationSummary(summary, reservation.CurrentState) { IsNew = !reservation.Viewed });
				}
			}

			// keep ApplicationContext.CurrentReservationID on a trip in progress
			var current = CurrentReservation;
			// A new current reservation is chosen only when none is current, or the current one is
			// completed or beyond.
			if (current == null || current.CurrentState >= ReservationState.Completed)
			{
				// The in-progress trip with the earliest pickup whose end hasn't passed, or that
				// has no end set; null when there is none.
				ApplicationContext.CurrentReservationID = Snapshot()
					.Where(r => IsInProgress(r.CurrentState) && (r.TripEndTimeUTC == DateTime.MinValue || r.TripEndTimeUTC > DateTime.UtcNow))
					.OrderBy(r => r.PickupTime)
					.FirstOrDefault()?.ReservationID;
			}
			return rows;
		}

		private CurrentReservationComposite[] Snapshot()
		{
			lock (m_reservationsLock)
			{
				return CurrentReservations.ToArray();
			}
		}

		private CurrentReservationComposite Find(string reservationID, bool isGreeter)
			=> Snapshot().FirstOrDefault(r => IsSame(r, reservationID, isGreeter));

		private static bool IsSame(CurrentReservationComposite reservation, string reservationID, bool isGreeter)
			=> reservation.ReservationID == reservationID && reservation.IsGreeter == isGreeter;

		private static bool IsInProgress(ReservationState state)
			=> state >= ReservationState.EnRoute && state <= ReservationState.PassengerDropped;

		#endregion

		#region Reservation actions

		public async Task ChangeCurrentReservationState(CurrentReservationComposite reservation, ReservationState state, string stateData, string addressBookId)
		{
			if (reservation == null)
			{
				return;
			}

			var now = DateTime.Now;
			switch (state)
			{
				// Each milestone time is set only the first time its state is reached; setting the
				// same state again keeps the first time.
				case ReservationState.EnRoute: reservation.StartedTime = reservation.StartedTime ?? now; break;
				case ReservationState.OnLocation: reservation.OnLocationTime = reservation.OnLocationTime ?? now; break;
				case ReservationState.PassengerOnBoard: reservation.POBTime = reservation.POBTime ?? now; break;
				case ReservationState.PassengerDropped: reservation.DroppedTime = reservation.DroppedTime ?? now; break;
			}
			reservation.CurrentState = state;

			// Entering an in-progress state makes this reservation current; any other state
			// releases it if it was current.
			if (IsInProgress(state))
			{
				ApplicationContext.CurrentReservationID = reservation.ReservationID;
			}
			else if (ApplicationContext.IsCurrentReservation(reservation.ReservationID))
			{
				ApplicationContext.CurrentReservationID = null;
			}

			// The state is stored before anything is sent, so it survives a failed send; Merge
			// later prefers it to the API's state.
			await Store(d => d.UpdateCurrentReservationState(reservation.ReservationID, state));

			// The activity's location and UTC time are reused for the trip-state log, so both
			// records agree.
			var activity = NewActivity(reservation);
			activity.State = state;
			activity.StateData = stateData;
			activity.AddressBookID = addressBookId;
			// The activity and the log are sent or queued separately, so one can be delivered
			// while the other waits in the queue.
			await SendOrQueue(activity, (s, item) => s.SendReservationActivityAsync(item));

			var log = new TripProcessStateLog()
			{
				ReservationID = reservation.ReservationID,
				DriverID = ApplicationContext.ActiveUser?.TrackingDriverID,
				TripProcessState = ToTripProcessState(state),
				Latitude = activity.Latitude,
				Longitude = activity.Longitude,
				TimeStamp = activity.TimeStamp
			};
			await SendOrQueue(log, (s, item) => s.SendTripProcessStateUpdate(item));
		}

		public async Task InitiateCurrentReservationAction(CurrentReservationComposite reservation, ReservationAction action, string phone)
		{
			if (reservation != null)
			{
				var activity = NewActivity(reservation);
				activity.Action = action;
				activity.PhoneNumber = phone;
				await SendOrQueue(activity, (s, item) => s.SendReservationActivityAsync(item));
			}
		}

		public async Task SendCurrentReservationNotes(CurrentReservationComposite reservation, string notes)
		{
			if (reservation != null && !string.IsNullOrWhiteSpace(notes))
			{
				var activity = NewActivity(reservation);
				activity.Notes = notes;
				await SendOrQueue(activity, (s, item) => s.SendReservationActivityAsync(item));
			}
		}

		public async Task<GenericResponse> ChangeDriver(CurrentReservationComposite reservation, string driverId, Action onDone)
		{
			var response = await Call(s => s.ChangeDriverAsync(reservation, driverId, onDone));
			if (response?.IsStatusValid == true)
			{
				// The driver's name is looked up in DriverCollection; if the driver isn't listed,
				// the old name stays.
				reservation.DriverName = reservation.DriverCollection?.FirstOrDefault(d => d.DriverID == driverId)?.DriverName ?? reservation.DriverName;
			}
			return response;
		}

		public Task<GenericResponse> ChangeVendorVehicle(CurrentReservationComposite reservation, Action onDone = null)
			=> Call(s => s.ChangeVendorVehicleAsync(reservation, onDone));

		public Task<GiveBackTrip> GetGiveBackTripAsync(string reservationId)
			=> Call(s => s.GetGiveBackTripAsync(reservationId));

		// a reservation given back is no longer the driver's
		public async Task<bool> SaveGiveBackTripAsync(string reservationId, string reason)
		{
			// A failed or missing call gives false, and then the local data is left as it is.
			if (!await Call(s => s.SaveGiveBackTripAsync(reservationId, reason)))
			{
				return false;
			}

			lock (m_reservationsLock)
			{
				// Every entry with this ID is removed, both the greeter and the non-greeter one.
				foreach (var reservation in CurrentReservations.Where(r => r.ReservationID == reservationId).ToList())
				{
					CurrentReservations.Remove(reservation);
				}
			}
			if (ApplicationContext.IsCurrentReservation(reservationId))
			{
				ApplicationContext.CurrentReservationID = null;
			}
			await Store(d => d.DeleteReservation(reservationId));
			return true;
		}

		public async Task<MaskedPhoneNumberInfo> GetMaskedPhoneNumbers(string secureId, string paxPhone, string driverPhone, int minutes, string twilioSessionId)
			=> await Call(s => s.GetMaskedPhoneNumbersAsync(secureId, paxPhone, driverPhone, minutes, twilioSessionId))
				?? new MaskedPhoneNumberInfo() { StatusMessage = "Unable to get the masked phone numbers." };

		private ReservationActivityCacheItem NewActivity(CurrentReservationComposite reservation)
		{
			// Without a location service the default metrics are used, so the coordinates are
			// zero.
			var location = RootWorkItem.Services.Get<ILocationService>()?.CurrentLocationMetrics ?? default(LocationMetrics);
			return new ReservationActivityCacheItem()
			{
				ReservationID = reservation.ReservationID,
				ReservationNumber = reservation.ReservationNumber,
				IsGreeterFlag = reservation.IsGreeter,
				Latitude = location.Latitude,
				Longitude = location.Longitude,
				TimeStamp = DateTime.UtcNow
			};
		}

		private static TripProcessState ToTripProcessState(ReservationState state)
		{
			switch (state)
			{
				case ReservationState.EnRoute: return TripProcessState.ChauffeurEnRoute;
				case ReservationState.OnLocation: return TripProcessState.ChauffeurOnLocation;
				case ReservationState.PassengerOnBoard: return TripProcessState.PassengerBoarded;
				case ReservationState.PassengerEnRoute: return TripProcessState.PassengerInTransit;
				case ReservationState.PassengerDropped: return TripProcessState.PassengerAlighted;
				case ReservationState.Completed: return TripProcessState.TripCompleted;
				// Any state not listed, such as NotStarted or Unavailable, is reported as
				// NoActiveTrip.
				default: return TripProcessState.NoActiveTrip;
			}
		}

		#endregion

		#region Immediate actions and market

		public Task<ImmediateActionDetails> GetImmediateActionDetails(ImmediateAction action)
			=> Call(s => s.GetImmediateActionDetailsAsync(action));

		// "3": assigned, the action is done and its reservation is the driver's
		public async Task<string> ConfirmImmediateActionAsync(ImmediateAction action)
		{
			var result = await Call(s => s.ConfirmImmediateActionAsync(action));
			if (result == ImmediateActionAssigned)
			{
				// The action is removed locally at once, then the summaries are refreshed by force
				// to show the reservation it gave the driver.
				ImmediateActions.Remove(a => a.ReservationID == action.ReservationID && a.ActionType == action.ActionType);
				await RefreshCurrentReservations(true);
			}
			return result;
		}

		public Task<MarketReservationDetails> GetMarketReservationDetails(MarketReservation reservation)
			=> Call(s => s.GetMarketReservationDetailsAsync(reservation));

		// "2": assigned, the reservation has left the market for the driver's current reservations
		public async Task<string> ConfirmMarketReservationAsync(MarketReservation reservation)
		{
			var result = await Call(s => s.ConfirmMarketReservationAsync(reservation));
			if (result == MarketReservationAssigned)
			{
				await TakenFromMarket(reservation.ReservationID);
			}
			return result;
		}

		public async Task<BaseResponse> SwapMarketReservationAsync(MarketReservationDetails details)
		{
			var response = await Call(s => s.SwapCallBackSaveAsync(details));
			if (response?.IsSuccessful == true)
			{
				await TakenFromMarket(details.ReservationID);
			}
			return response;
		}

		private async Task TakenFromMarket(string reservationId)
		{
			MarketReservations.Remove(r => r.ReservationID == reservationId);
			await RefreshCurrentReservations(true);
		}

		/// <summary>
		/// A survey refresh that isn't forced and isn't awaited, run each time the immediate
		/// actions update.
		/// </summary>
		private void OnImmediateActionsUpdated(object sender, DateTime time) => _ = SurveyData.Update(false);

		#endregion

		#region Other

		public async Task<IEnumerable<FBOLocation>> GetFBOLocation(Location airport)
			=> await Call(s => s.GetFBOLocationAsync(airport));

		public async Task<IEnumerable<FBOLocation>> GetFBOLocation(string airportCode)
			=> await Call(s => s.GetFBOLocationAsync(airportCode));

		public Task<List<VehicleCollection>> GetAllowedVehicles()
			=> Call(s => s.GetAllowedVehicles());

		public async Task<SaveVendorVehicleResponseLocal> SaveVendorVehicle(UserVendorVehicle vehicle)
			=> await Call(s => s.SaveVendorVehicleAsync(vehicle))
				?? new SaveVendorVehicleResponseLocal() { StatusMessage = "Unable to save the vehicle." };

		public Task<Status> UploadDriverPhotoAsync(DriverPhotoDetail photo)
			=> Call(s => s.UploadDriverPhotoAsync(photo));

		public async Task<bool> SaveSurveyResponses(List<SurveyResponse> responses)
			=> (await Call(s => s.SaveSurveyResponsesAsync(responses)))?.IsSuccessful == true;

		public async Task<bool> MarkMessageAsRead(UserMessage message)
		{
			// The call is made only for a non-null message, and the local flags change only if the
			// server accepted it.
			if (message == null || !await Call(s => s.MarkUserMessageAsRead(message)))
			{
				return false;
			}

			message.IsRead = true;
			// The cached message may be another instance with the same ID, so both are marked
			// before the cache is told of the change.
			foreach (var cached in UserMessages.Value.Where(m => m.MessageID == message.MessageID))
			{
				cached.IsRead = true;
			}
			UserMessages.NotifyChanged();
			return true;
		}

		public Task ReportStatus(DeviceStatusMessage status)
			=> status == null ? Task.CompletedTask : SendOrQueue(status, (s, item) => s.ReportStatusAsync(item));

		#endregion

		#region Sending and queueing

		// sends the item after the queued ones of its kind; if that fails it joins the queue
		private async Task SendOrQueue<T>(T item, Func<ISession, T, Task<bool>> send) where T : class, new()
		{
			await m_sendLock.WaitAsync();
			try
			{
				var sent = false;
				try
				{
					// The evaluation stops early: with the network down nothing is sent, and if
					// the older queued items of this kind can't all be sent, this item isn't sent
					// either, so the order is kept.
					sent = !ApplicationContext.NetworkDown && await FlushQueue(send) && await send(Session, item);
				}
				catch (Exception ex)
				{
					Log(ex.ToString(), $"SendOrQueue<{typeof(T).Name}>");
				}
				if (!sent)
				{
					// The item is stored under the caller name "SendOrQueue<Type>", so a failed
					// enqueue is logged under that name.
					await Store(d => d.Enqueue(item), $"SendOrQueue<{typeof(T).Name}>");
				}
			}
			finally
			{
				m_sendLock.Release();
			}
		}

		private async Task SendQueuedItems()
		{
			await m_sendLock.WaitAsync();
			try
			{
				// The kinds are flushed in this order; an exception in one kind skips the kinds
				// after it until the next flush.
				await FlushQueue<TripProcessStateLog>((s, item) => s.SendTripProcessStateUpdate(item));
				await FlushQueue<ReservationActivityCacheItem>((s, item) => s.SendReservationActivityAsync(item));
				await FlushQueue<DeviceStatusMessage>((s, item) => s.ReportStatusAsync(item));
			}
			catch (Exception ex)
			{
				Log(ex.ToString());
			}
			finally
			{
				m_sendLock.Release();
			}
		}

		// sends the queued items of a kind in order; false when one of them couldn't be sent
		private async Task<bool> FlushQueue<T>(Func<ISession, T, Task<bool>> send) where T : class, new()
		{
			// Captured once, so the whole flush uses a single session and store.
			var session = Session;
			var store = DataStore;
			if (session == null)
			{
				return false;
			}

			T item;
			// Each item is peeked, sent, and only then dequeued, so an item that fails stays at
			// the head and is sent first the next time.
			while ((item = await store.PeekQueue<T>()) != null)
			{
				if (!await send(session, item))
				{
					return false;
				}
				await store.Dequeue(item);
			}
			return true;
		}

		private void OnNetworkStatusChanged(object sender, EventArgs e)
		{
			// Only a change to up triggers a flush; it isn't awaited, and m_sendLock orders it
			// with any send already running.
			if (!ApplicationContext.NetworkDown)
			{
				_ = SendQueuedItems();
			}
		}

		#endregion

		#region Helpers

		// fetches a data set for the signed-in user; null when no one is, or the API can't answer
		private async Task<IEnumerable<T>> Fetch<T>(Func<ISession, Task<IEnumerable<T>>> fetch)
			=> ApplicationContext.ActiveUser == null ? null : await Call(fetch);

		// one call to the API session; default when there is no session or the call fails
		private async Task<T> Call<T>(Func<ISession, Task<T>> call, [CallerMemberName] string caller = null)
		{
			var session = Session;
			if (session == null)
			{
				// The caller name comes from CallerMemberName, so the log shows which public
				// method had no session.
				Log("No API session (IAPIService isn't registered)", caller);
				return default(T);
			}

			try
			{
				return await call(session);
			}
			catch (Exception ex)
			{
				Log(ex.ToString(), caller);
				return default(T);
			}
		}

		// one use of the local store; its failure is logged, not thrown
		private async Task Store(Func<IDataStore, Task> use, [CallerMemberName] string caller = null)
		{
			// Wraps the use so that both overloads share one try and one log path.
			await Store(async d => { await use(d); return true; }, caller);
		}

		private async Task<T> Store<T>(Func<IDataStore, Task<T>> use, [CallerMemberName] string caller = null)
		{
			try
			{
				// DataStore is resolved here, so an exception while creating the store is also
				// caught and logged.
				return await use(DataStore);
			}
			catch (Exception ex)
			{
				Log(ex.ToString(), caller);
				return default(T);
			}
		}

		private static void Log(string message, [CallerMemberName] string caller = null)
			=> RootWorkItem.Services.Get<ILogService>()?.Application?.Error($"{Source}.{caller}", message);

		/// <summary>
		/// "42" gives 42; null, empty or "abc" gives 0.
		/// </summary>
		private static int ToInt(string value) => int.TryParse(value, out var result) ? result : 0;

		#endregion
	}
}
