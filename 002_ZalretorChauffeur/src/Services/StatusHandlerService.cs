/*
 * Builds a device status message (position, user and driver, battery, device info) and hands it to
 * the data aggregator on a period that depends on the app type and the current reservation. The
 * constructor starts two long-running loops: ReportStatusLoop fires ReportCurrentStatus and then
 * blocks on m_reportIntervalChanged for one period, and AutoEndGpsTask waits on the reservation's
 * trip times and clears the current reservation when a trip overruns. AdjustInterval recomputes
 * the period when the reservation, its CurrentState or its jeopardy state changes. A new period
 * travels from ReportPeriodSeconds to NewReportPeriodSeconds, which signals the loop to adopt it.
 * Dispose cancels both loops and sets both events so that blocked waits return.
 */
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Helpers;
using Zalretor.Chauffeur.Interfaces;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using Location = Microsoft.Maui.Devices.Sensors.Location;
using OpenNETCF.IoC;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zalretor.Chauffeur.Services
{

	public class StatusHandlerService : IStatusHandlerService, IDisposable
	{
		/// <summary>
		/// Floor for both period setters, taken as whole seconds from the en-route report time; the
		/// integer cast truncates any fraction of a second.
		/// </summary>
		private readonly int MIN_REPORT_PERIOD_SECONDS = (int)(MinimumReportTime.EnRouteMsecs / 1000);
		/// <summary>
		/// Held in metres per second; MaximumReasonableSpeedInMilesPerHour converts on each access,
		/// so the default 90 m/s reads as about 201.3 mph (90 / 0.44704).
		/// </summary>
		private double m_maxReasonableSpeed = 90; // in meters per second
		/// <summary>
		/// Serialises GetCurrentStatus, because the report loop starts ReportCurrentStatus without
		/// awaiting it, so two reports can overlap while LocationSanityCheck updates
		/// m_lastValidLocation.
		/// </summary>
		private object m_currStatusLock = new object();
		private const double convertMPHtoMPS = 0.44704;

		/// <summary>
		/// Period the report loop actually waits; it changes here only when the loop adopts
		/// m_newReportPeriodSeconds after a signal, or when a below-floor value is clamped.
		/// </summary>
		int m_currReportPeriodSeconds = 0;
		int m_newReportPeriodSeconds = 0;
		/// <summary>
		/// Coordinates of the last reported status, reloaded from AppSettings in
		/// ReportCurrentStatus and used by GetCurrentStatus to classify a fresh fix's validity.
		/// </summary>
		Location previousPosition = null;

		private CancellationTokenSource _cancelTokenSource;
		private ILocationService m_locProvider;
		private IBatteryService m_battProvider;
		private IConfigProvider m_configProvider;
		private ILogService m_logService;
		private DataAggregatorService m_aggregator;
		private TimeZoneInfo m_timeZone;
		private DateTime m_timeStamp;
		private DateTime m_convertedTime;
		private TimeSpan m_utcOffset;
		/// <summary>
		/// Last point accepted by LocationSanityCheck; a TimeStamp of DateTime.MinValue means no
		/// point has been accepted yet.
		/// </summary>
		private LocationMetrics m_lastValidLocation;
		private int m_minTimeSinceSpotTracking_InMinutes = 0;
		private CancellationTokenSource m_cancelReportInterval = new CancellationTokenSource();
		private CancellationTokenSource m_cancelAutoGpsOff = new CancellationTokenSource();
		/// <summary>
		/// Wakes AutoEndGpsTask when the current reservation or its trip times change, or on
		/// Dispose.
		/// </summary>
		private AutoResetEvent m_currentReservationChanged = new AutoResetEvent(false);
		/// <summary>
		/// Set by the NewReportPeriodSeconds setter when the period changes, or by Dispose, to cut
		/// short the report loop's wait.
		/// </summary>
		private AutoResetEvent m_reportIntervalChanged = new AutoResetEvent(false);
		/// <summary>
		/// Reservation whose PropertyChanged is hooked to CurrentResStateChanged; kept so the
		/// handler can be unhooked when the current reservation changes.
		/// </summary>
		private CurrentReservationComposite m_lastKnownReservation = null;

		private Func<DateTime> m_getUtcNow;

		/// <summary>
		/// Each service property below resolves its service from RootWorkItem on first use and
		/// caches it; a null lookup leaves the field null, so the next access tries again.
		/// </summary>
		private ILogService LogService
		{
			get
			{
				if (m_logService == null)
				{
					m_logService = RootWorkItem.Services.Get<ILogService>();
				}

				return m_logService;
			}
		}

		private ILocationService LocationService
		{
			get
			{
				if (m_locProvider == null)
				{
					m_locProvider = RootWorkItem.Services.Get<ILocationService>();
				}

				return m_locProvider;
			}
		}

		private DataAggregatorService AggregatorService
		{
			get
			{
				if (m_aggregator == null)
				{
					// The jeopardy subscription is added only on the access that first fills the
					// field, so AdjustInterval is hooked to ReservationsAreInJeopardy just once
					// per cached instance.
					m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();
					m_aggregator.ReservationsAreInJeopardy += (object sender, EventArgs e) =>
					{
						AdjustInterval();
					};
				}

				return m_aggregator;
			}
		}

		private IBatteryService BatteryService
		{
			get
			{
				if (m_battProvider == null)
				{
					m_battProvider = RootWorkItem.Services.Get<IBatteryService>();
				}

				return m_battProvider;
			}
		}

		/// <summary>
		/// Gets or sets the new report period seconds.
		/// </summary>
		private int NewReportPeriodSeconds
		{
			get { return m_newReportPeriodSeconds; }
			// A value below the floor is stored as the floor without setting the event, so the
			// loop picks it up only after a later signal; an equal value is only logged.
			set
			{
				if (value < this.MIN_REPORT_PERIOD_SECONDS)
				{
					LogService.Application.Error("StatusHandlerService", $"NewReportPeriodSeconds(): {value}");
					m_newReportPeriodSeconds = this.MIN_REPORT_PERIOD_SECONDS;
					return;
				}

				if (m_newReportPeriodSeconds != value)
				{
					m_newReportPeriodSeconds = value;
					m_reportIntervalChanged.Set();
				}
				else
				{
					LogService.Application.Info("StatusHandlerService", $"NewReportPeriodSeconds(): {this.m_newReportPeriodSeconds}");
				}
			}
		}

		/// <summary>
		/// Gets or sets the report period seconds.
		/// </summary>
		public int ReportPeriodSeconds
		{
			get { return m_currReportPeriodSeconds; }
			set
			{
				// A below-floor value goes straight into the current period, bypassing the event,
				// so the loop uses it from its next wait onward.
				if (value < this.MIN_REPORT_PERIOD_SECONDS)
				{
					LogService.Application.Error("StatusHandlerService", $"ReportPeriodSeconds(): {value}");
					m_currReportPeriodSeconds = this.MIN_REPORT_PERIOD_SECONDS;
					return;
				}

				// A different value is only staged in NewReportPeriodSeconds; the getter keeps
				// returning the old period until the report loop adopts the new one. All three app
				// types stage the same way and differ only in what they log.
				if (value != this.m_currReportPeriodSeconds)
				{
					switch (ApplicationContext.CurrentAppType)
					{
						case AppType.iChauffer:
							this.NewReportPeriodSeconds = value;
							LogService.Application.Info("StatusHandlerService", $"ReportPeriodSeconds(): ResID = {ApplicationContext.CurrentReservationID ?? "NULL"} NewReportPeriodSeconds = {NewReportPeriodSeconds}");
							break;

						case AppType.iVoyager:
							this.NewReportPeriodSeconds = value;
							LogService.Application.Info("StatusHandlerService", $"ReportPeriodSeconds():  NewReportPeriodSeconds = {NewReportPeriodSeconds}");
							break;

						case AppType.iDriver:
						default:
							this.NewReportPeriodSeconds = value;
							LogService.Application.Info("StatusHandlerService", $"ReportPeriodSeconds():  NewReportPeriodSeconds = {NewReportPeriodSeconds}");
							break;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the hook to get utcnow. This is primarily used by tests.
		/// </summary>
		/// <value>
		/// The get utc now.
		/// </value>
		public Func<DateTime> GetUtcNow
		{
			get
			{
				return this.m_getUtcNow;
			}
			set
			{
				this.m_getUtcNow = value;
			}
		}

		public DateTime UtcNow
		{
			get
			{
				// Only AutoEndGpsTask reads this property; GetCurrentStatus and AdjustInterval
				// call DateTime.UtcNow directly, so the test hook does not reach them.
				if (this.GetUtcNow != null)
				{
					return this.GetUtcNow();
				}

				return DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets the maximum reasonable speed in miles per hour.
		/// </summary>
		public double MaximumReasonableSpeedInMilesPerHour
		{
			get { return m_maxReasonableSpeed / convertMPHtoMPS; }
			set { m_maxReasonableSpeed = value * convertMPHtoMPS; }
		}

		/// <summary>
		/// Gets or sets the minimum time after spot before tracking is automatically ended, in minutes
		/// </summary>
		public int MinimumTimeSinceSpotTracking_InMinutes
		{
			// With the default 0, AutoEndGpsTask never waits for a minimum tracking time once the
			// spot time has passed.
			get { return m_minTimeSinceSpotTracking_InMinutes; }
			set { m_minTimeSinceSpotTracking_InMinutes = value; }
		}

		/// <summary>
		/// Auto-end reservation validation event.
		/// </summary>
		public event EventHandler AutoEndTrackingValidated;

		/// <summary>
		/// Gets the current device state.
		/// </summary>
		/// <returns></returns>
		private DeviceStatusMessage GetCurrentStatus(Location position)
		{
			// Lock covers the whole build, including LocationSanityCheck, which rewrites
			// m_lastValidLocation.
			lock (m_currStatusLock)
			{
				var currentDevice = new DeviceStatusMessage();
				currentDevice.TimeStamp = DateTime.UtcNow;
				// Hours drops the minutes of the offset, so a +05:30 zone is reported as 5.
				currentDevice.UTCOffset = m_timeZone.GetUtcOffset(currentDevice.TimeStamp).Hours;
				currentDevice.ReservationID = ApplicationContext.CurrentReservationID;

				// The sanity check runs on every call, even when the fresh fix is used below, so
				// m_lastValidLocation always follows the location service's metrics.
				LocationMetrics currentLoc = LocationSanityCheck(this.LocationService.CurrentLocationMetrics);

				// The fresh Geolocation fix is used only when the location service reports
				// UponRequest accuracy and the fix is present with a nonzero latitude; otherwise
				// every location field comes from the checked service metrics.
				if (currentLoc.Accuracy == LocationAccuracy.UponRequest && (position != null && position.Latitude != 0))
				{
					currentDevice.Latitude = position.Latitude;
					currentDevice.Longitude = position.Longitude;
					currentDevice.Bearing = position.Course ?? 0;
					currentDevice.Speed = position.Speed ?? 0;
					currentDevice.LocationProvider = LocationProvider.Gps;
					// Accuracy buckets are at most High, then at most Medium, then at most Low. A
					// coarser fix, or one with no accuracy (any comparison with a null double? is
					// false), falls through to UponRequest.
					if (position.Accuracy <= GPSAccuracy.High)
					{
						currentDevice.LocationAccuracy = LocationAccuracy.High;
					}
					else if (position.Accuracy > GPSAccuracy.High && position.Accuracy <= GPSAccuracy.Medium)
					{
						currentDevice.LocationAccuracy = LocationAccuracy.Med;
					}
					else if (position.Accuracy > GPSAccuracy.Medium && position.Accuracy <= GPSAccuracy.Low)
					{
						currentDevice.LocationAccuracy = LocationAccuracy.Low;
					}
					else
					{
						currentDevice.LocationAccuracy = LocationAccuracy.UponRequest;
					}

					// Validity comes from the distance to the last reported point: exactly 0 m
					// gives None, up to Distance.PrecisionMeters gives Last, and farther gives
					// Current; with no earlier point it is Last.
					if (previousPosition != null)
					{
						double distance = MathEx.CalculateLatLonDistance(position.Latitude, position.Longitude, previousPosition.Latitude, previousPosition.Longitude, DistanceUnits.Kilometers) * 1000; //distance in meters

						if (distance == 0)
						{
							currentDevice.LocationValidity = LocationValidity.None;
						}
						else if (distance <= Distance.PrecisionMeters)
						{
							currentDevice.LocationValidity = LocationValidity.Last;
						}
						else
						{
							currentDevice.LocationValidity = LocationValidity.Current;
						}
					}
					else
					{
						currentDevice.LocationValidity = LocationValidity.Last;
					}
				}
				else
				{
					currentDevice.Latitude = currentLoc.Latitude;
					currentDevice.Longitude = currentLoc.Longitude;
					currentDevice.Bearing = currentLoc.BearingInDegrees;
					currentDevice.Speed = currentLoc.SpeedInMetersPerSecond;
					currentDevice.LocationAccuracy = currentLoc.Accuracy;
					currentDevice.LocationProvider = currentLoc.Provider;
					currentDevice.LocationValidity = currentLoc.Validity;
				}

				if (ApplicationContext.ActiveUser == null)
				{
					currentDevice.UserName = null;
					currentDevice.UserState = UserState.LoggedOff;
					currentDevice.DriverID = "0";
				}
				else
				{
					currentDevice.UserName = ApplicationContext.ActiveUser.Username;
					currentDevice.UserState = UserState.LoggedOn;
					currentDevice.DriverID = ApplicationContext.ActiveUser.TrackingDriverID ?? "0";
					currentDevice.ApplicationDeviceID = ApplicationContext.ActiveUser.ApplicationDeviceID;

					// takes the Driver ID from another account when a reservation is current and no Driver ID is known
					if (!string.IsNullOrEmpty(currentDevice.ReservationID) && currentDevice.ReservationID != "0"
						&& currentDevice.DriverID == "0")
					{
						string driverId = ApplicationContext.AllAccounts?
							.FirstOrDefault(acc => !string.IsNullOrEmpty(acc.TrackingDriverID)
								&& acc.TrackingDriverID != "0")
							?.TrackingDriverID;

						currentDevice.DriverID = driverId ?? "0";
					}
				}

				var powerUsage = this.BatteryService.CurrentPowerMetrics;
				currentDevice.BatteryRemaining = powerUsage.RemainingCharge;
				currentDevice.DeviceInfo = string.Format("{0} | {1}", m_configProvider.GetDeviceOS(), m_configProvider.GetDeviceType());
				currentDevice.AppType = ApplicationContext.CurrentAppType;

				return currentDevice;
			}
		}

		/// <summary>
		/// Performs sanity check on passed in parameter against the last known location to determine if current data is sane or not
		/// </summary>
		/// <param name="current"></param>
		/// <returns></returns>
		LocationMetrics LocationSanityCheck(LocationMetrics current)
		{
			// A point after the first has its reported speed zeroed if it repeats the last
			// coordinates or is below 6 m/s (about 13.4 mph). It is then replaced by the last
			// valid point if the speed implied by distance over time exceeds the maximum. For
			// example, 2000 m in 10 s implies 200 m/s, which is over the 90 m/s default. Points
			// with identical timestamps imply 0 m/s and are never rejected.
			LocationMetrics nowLoc = current;

			if (m_lastValidLocation.TimeStamp != DateTime.MinValue)
			{
				// ignore if the points are the same
				if (m_lastValidLocation.Latitude == current.Latitude && m_lastValidLocation.Longitude == current.Longitude)
				{
					current.SpeedInMetersPerSecond = 0;
				}
				else if (current.SpeedInMetersPerSecond < 6.0)
				{
					current.SpeedInMetersPerSecond = 0;
				}

				double secondsBetweenPoints = Math.Abs((current.TimeStamp - m_lastValidLocation.TimeStamp).TotalSeconds);
				double metersBetweenPoints = m_lastValidLocation.DistanceTo(current);

				double speedInMps = 0;

				if (secondsBetweenPoints != 0)
				{
					speedInMps = metersBetweenPoints / secondsBetweenPoints;
				}

				if (speedInMps > m_maxReasonableSpeed)
				{
					LogService.Application.Warning("StatusHandlerService", string.Format("Ignoring GPS point {0},{1}", current.Latitude, current.Longitude));
					current = m_lastValidLocation;
				}
			}

			// Negative speed or bearing is clamped to 0 before the point becomes the new last
			// valid location, including when the last valid location was reused.
			current.SpeedInMetersPerSecond = Math.Max(0, current.SpeedInMetersPerSecond);
			current.BearingInDegrees = Math.Max(0, current.BearingInDegrees);

			m_lastValidLocation = current;
			nowLoc = current;

			return nowLoc;
		}

		/// <summary>
		/// Reports the current status.
		/// </summary>
		public async void ReportCurrentStatus()
		{
			// Being async void, completion and failure are invisible to the report loop, so every
			// exception is caught and logged here.
			try
			{
				var position = await GetCurrentPosition();
				// The previous position is refreshed only when a fresh fix was obtained and both
				// saved coordinates parse; otherwise the value from an earlier call remains.
				if(position != null && AppSettings.LastReportedLatitude != null && double.TryParse(AppSettings.LastReportedLatitude, out double lat) && double.TryParse(AppSettings.LastReportedLongitude, out double lon))
				{
					previousPosition = new Location(lat, lon);
				}
				DeviceStatusMessage currentStatus = new DeviceStatusMessage();
				currentStatus = GetCurrentStatus(position);
		var locationService = RootWorkItem.Services.Get<ILocationService>();
				if (currentStatus != null)
				{
					// Reporting needs a logged-on user, coordinates that are not both zero, and an
					// enabled location service. A successful report saves its coordinates for the
					// next call's validity check.
					if (currentStatus.UserState == UserState.LoggedOn
						&& (currentStatus.Latitude != 0 || currentStatus.Longitude != 0) && locationService.Enabled)
					{
						AggregatorService.ReportStatus(currentStatus);
						AppSettings.LastReportedLatitude = currentStatus.Latitude.ToString();
						AppSettings.LastReportedLongitude = currentStatus.Longitude.ToString();

					}
					else
					{
						string msg = "Didn't record GPS";
						if(currentStatus.UserState != UserState.LoggedOn)
						{
							msg += " - User state wasn't logged on";
						}
						else if(!locationService.Enabled)
						{
							msg += " - App Location service disabled";
						}
						else if(currentStatus.Latitude == 0 || currentStatus.Longitude == 0)
						{
							msg += " - Latitude or longitude is 0, so location is probably invalid";
						}
						LogService.Application.Info("StatusHandlerService", msg);
					}
				}
				else
				{
					this.LogService.Application.Error("StatusHandlerService", "ReportCurrentStatus(): status = null");
				}
			}
			catch (Exception ex)
			{
				ApplicationContext.TrackError("StatusHandlerService.ReportCurrentStatus(): ", ex.Message);
				this.LogService.Application.Error("StatusHandlerService.ReportCurrentStatus(): ", ex.ToString());
			}
		}

		/// <summary>
		/// Each pass starts a report without waiting for it, asks the keep-awake service to hold
		/// the device up for one period, then blocks for that period. A signal ends the wait early
		/// and the next pass reports immediately, so with a 60 s period changed to 30 s after 20 s,
		/// a report goes out at 20 s and then every 30 s.
		/// </summary>
		private void ReportStatusLoop()
		{
			LogService.Application.Info("StatusHandlerService", "Starting ReportStatusLoop");
			while (!m_cancelReportInterval.IsCancellationRequested)
			{
				Task.Run(() => ReportCurrentStatus());

				IKeepAwakeService keepAwakeService = RootWorkItem.Services.Get<IKeepAwakeService>();
				if (keepAwakeService != null)
				{
					if (ReportPeriodSeconds > 0)
					{
						keepAwakeService.WakeUp(ReportPeriodSeconds * 1000);
					}
				}

				// interval changed will only return true if the handler changed the value in the time it was waiting. if it times out, the next report will happen after the old time
				if (m_reportIntervalChanged.WaitOne(ReportPeriodSeconds * 1000))
				{
					// Adopted only after a signal; Dispose also signals, after which the
					// cancellation check ends the loop.
					m_currReportPeriodSeconds = NewReportPeriodSeconds;
				}
			}
			LogService.Application.Info("StatusHandlerService", "Exiting ReportStatusLoop");
		}

		/// <summary>
		/// Automatically stops tracking when there is an associated reservation with passed spot time and the trip end time
		/// </summary>
		private void AutoEndGpsTask()
		{
			// keep a reference to this, as the service will be gone by the time we finish waiting to see if we should end report loop
			CurrentReservationComposite currentReservation = null;

			// Only changes to the trip end or pickup time wake the loop early; other property
			// changes are ignored.
			PropertyChangedEventHandler reservationChanged = (sender, e) =>
			{
				if (e.PropertyName == "TripEndTimeUTC" || e.PropertyName == "PickupTime")
				{
					m_currentReservationChanged.Set();
				}
			};

			// The helper notifies AutoEndTrackingValidated, caps the wait at 300000 ms, and hooks
			// the change handler only for the wait itself. A trip ending in 2 hours is therefore
			// re-evaluated every 5 minutes.
			Action<int, string> waitForReservationChange = (milliseconds, message) =>
			{
				AutoEndTrackingValidated?.InvokeAsync(this, new EventArgs());

				// wait at most 5 minutes at a time
				milliseconds = Math.Min(milliseconds, 300000);

				LogService.Application.Info("StatusHandlerService.AutoEndGPS", $"About to wait for {message} for {new TimeSpan(0, 0, 0, 0, milliseconds)}");

				currentReservation.PropertyChanged += reservationChanged;

				m_currentReservationChanged.WaitOne(milliseconds);

				currentReservation.PropertyChanged -= reservationChanged;
			};

			while (!m_cancelAutoGpsOff.IsCancellationRequested)
			{
				try
				{
					// Fetched fresh each pass; a reservation whose TripEndTimeUTC is unset is
					// treated the same as having none.
					currentReservation = RootWorkItem.Services.Get<DataAggregatorService>()?.CurrentReservation;
					if (currentReservation != null
						&& currentReservation.TripEndTimeUTC > DateTime.MinValue)
					{
						var waitTime = currentReservation.TripEndTimeUTC - UtcNow;
						var spotUtc = currentReservation.SpotTime.ToUniversalTime();
						// Time elapsed since the spot time; it is negative while the spot time is
						// still ahead.
						var autoEndTime = UtcNow - spotUtc;
						var timeSinceSpotTracking = new TimeSpan(0, MinimumTimeSinceSpotTracking_InMinutes, 0);

						LogService.Application.Info("StatusHandlerService.AutoEndGPS", $"ResID: {currentReservation.ReservationID} - " +
																					   $"SpotUTC: {spotUtc} - time until spot: {autoEndTime} - " +
																					   $"TripEndUTC: {currentReservation.TripEndTimeUTC} - time until then: {waitTime} - " +
																					   $"UtcNow: {UtcNow}");

						// if we're still waiting to get to the end time, wait whatever number of seconds to get there
						if (waitTime > TimeSpan.Zero)
						{
							waitForReservationChange((int)waitTime.TotalMilliseconds, "Expected end of trip");
						}
						// otherwise, wait until the minimum expected tracking time is met
						else if (waitTime <= TimeSpan.Zero && timeSinceSpotTracking > autoEndTime)
						{
							waitForReservationChange((int)(timeSinceSpotTracking - autoEndTime).TotalMilliseconds, "End of minimum tracking time");
						}
						// if we're still here, something wrong, like a ghosted device, and we need to stop tracking
						else
						{
							LogService.Application.Info("StatusHandlerService.AutoEndGPS", "Trip should have ended, but hasn't. Clearing current reservation");
							// Clearing the ID and recomputing the interval drops reporting back to
							// the between-trips period for the app type.
							ApplicationContext.CurrentReservationID = null;
							AdjustInterval();
							AutoEndTrackingValidated?.InvokeAsync(this, new EventArgs());
						}
					}
					else
					{
						LogService.Application.Info("StatusHandlerService.AutoEndGPS", "No current reservation. Start waiting for current reservation to be set.");
						// wait until the current reservation changes, indefinitely
						m_currentReservationChanged.WaitOne();
					}
				}
				catch (Exception ex)
				{
					// After logging, the loop goes straight on to its next pass.
					LogService.Application.Warning("StatusHandlerService", ex.ToString());
				}
			}
		}

		private void CurrentResStateChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only CurrentState changes affect the period; other reservation property changes are
			// ignored here.
			if (e.PropertyName == "CurrentState")
			{
				AdjustInterval();
			}
		}

		/// <summary>
		/// Monitors changes to the active user and adjusts the report frequency
		/// accordingly.
		/// </summary>
		private void AdjustInterval()
		{
			if (!ApplicationContext.HasCurrentReservation)
			{
				switch (ApplicationContext.CurrentAppType)
				{
					case AppType.iChauffer:
						this.ReportPeriodSeconds = (int)(MinimumReportTime.BetweenTripsMsecs / 1000);
						break;

					case AppType.iVoyager:
						this.ReportPeriodSeconds = (int)(MinimumReportTime.VoyagerDefaultMsecs / 1000);
						break;

					case AppType.iDriver:
					default:
						this.ReportPeriodSeconds = (int)(MinimumReportTime.iDriverDefaultMsecs / 1000);
						break;
				}
			}
			else if (ApplicationContext.CurrentAppType == AppType.iChauffer)
			{
				CurrentReservationComposite currentReservation = null;
				if(AggregatorService != null)
				{
					if(AggregatorService.CurrentReservation != null)
					{
						currentReservation = AggregatorService.CurrentReservation;
					}
				}

				int? reportTime = null;
				if(currentReservation != null && AggregatorService.ReservationsInJeopardy.Count() == 0)
				{
					reportTime = RootWorkItem.Services.Get<ReportTimeService>().GetInterval(currentReservation);

					// Re-evaluate the interval once the passenger-on-board ping rate delay has passed.
					if (currentReservation.CurrentState == ReservationState.PassengerOnBoard)
					{
						var lastTime = currentReservation.POBTime;
						if (lastTime != null)
						{
							var delay = lastTime.Value + ReportTimeService.POB_PingRateDelay - DateTime.UtcNow;
							if (delay > TimeSpan.Zero)
							{
								Task.Factory.StartNew(async () =>
								{
									await Task.Delay(delay);
									if (ApplicationContext.IsCurrentReservation(currentReservation?.ReservationID))
									{
										AdjustInterval();
									}
								}, TaskCreationOptions.LongRunning);
							}
						}
					}
				}
				
				
				if (reportTime != null)
				{
					this.ReportPeriodSeconds = reportTime.Value;
				}
				else
				{
					this.ReportPeriodSeconds = (int)(MinimumReportTime.ChauffeurDefaultMsecs / 1000);
				}
			}
		}


		/// <summary>
		/// Uses the device GPS to get the current Latitude and Longitude values.
		/// </summary>
		/// <returns>The current position.</returns>
		private async Task<Location> GetCurrentPosition()
		{
			Location location = null;

			try
			{
				GeolocationRequest request = new GeolocationRequest(GeolocationAccuracy.Medium, TimeSpan.FromSeconds(10));
				
				_cancelTokenSource = new CancellationTokenSource();

				location = await Geolocation.Default.GetLocationAsync(request, _cancelTokenSource.Token);
				if (location != null)
				{
					return location;
				}
				else
				{
					location = await Geolocation.Default.GetLastKnownLocationAsync();
					if (location != null && !(location.Accuracy > GPSAccuracy.Low))
					{
						var locationAsString = string.Format("Time: {0} \nLat: {1} \nLong: {2} \nAltitude: {3} \nAccuracy: {4} \nHeading: {5} \nSpeed: {6}",
							   location.Timestamp, location.Latitude, location.Longitude, location.Altitude, location.Accuracy, location.Course, location.Speed);

						this.LogService.Application.Info("GetCurrentLocation:CurrentLocation", locationAsString);
					}
					else
					{
						return null;
					}
				}
			}
			catch (FeatureNotSupportedException)
			{
				location = null;
			}
			catch (FeatureNotEnabledException)
			{
				this.LogService.Application.Warning("GetCurrentLocation", "Location Service is not enabled.");
				location = null;
			}
			catch (PermissionException)
			{
				this.LogService.Application.Warning("GetCurrentLocation", "Location Service does not have permissions.");
				location = null;
			}
			catch (Exception)
			{
				this.LogService.Application.Warning("GetCurrentLocation", "Location Service is unable to get location.");
				location = null;
			}

			return location;
		}

		public void Dispose()
		{
			// Cancellation alone does not stop loops already running, since the tokens passed to
			// the Task constructors only matter before Start; the loops check these flags
			// themselves.
			if (!m_cancelAutoGpsOff.IsCancellationRequested)
			{
				m_cancelAutoGpsOff.Cancel();
			}

			if (!m_cancelReportInterval.IsCancellationRequested)
			{
				m_cancelReportInterval.Cancel();
			}

			// Setting both events releases any wait in progress, including the indefinite one in
			// AutoEndGpsTask, so each loop sees the cancellation promptly.
			m_currentReservationChanged?.Set();
			m_reportIntervalChanged?.Set();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="StatusHandlerService"/> class.
		/// </summary>
		public StatusHandlerService()
		{
			m_configProvider = (RootWorkItem.Services.Get<IConfigProvider>());

			// GetCurrentStatus derives each message's UTC offset from this zone, the device's
			// local zone at construction.
			m_timeZone = TimeZoneInfo.Local;
			m_timeStamp = DateTime.Now;
			m_convertedTime = m_timeStamp;
			if (m_timeStamp.Kind == DateTimeKind.Local
				&& !m_timeZone.Equals(TimeZoneInfo.Local))
			{
				m_convertedTime = TimeZoneInfo.ConvertTime(m_timeStamp, TimeZoneInfo.Local);
			}
			else if (m_timeStamp.Kind == DateTimeKind.Utc
					&& !m_timeZone.Equals(TimeZoneInfo.Utc))
			{
				m_convertedTime = TimeZoneInfo.ConvertTime(m_timeStamp, TimeZoneInfo.Utc);
			}

			m_utcOffset = m_timeZone.GetUtcOffset(m_timeStamp);

			// The starting period goes into both fields directly, so no interval-changed signal is
			// raised before the loop exists.
			switch (ApplicationContext.CurrentAppType)
			{
				case AppType.iChauffer:
					//Assume we aren't in a reservation
					m_currReportPeriodSeconds = m_newReportPeriodSeconds = (int)(MinimumReportTime.BetweenTripsMsecs / 1000);
					break;

				case AppType.iVoyager:
					//Assume we aren't in a reservation
					m_currReportPeriodSeconds = m_newReportPeriodSeconds = (int)(MinimumReportTime.VoyagerDefaultMsecs / 1000);
					break;

				case AppType.iDriver:
				default:
					//Assume we aren't in a reservation
					m_currReportPeriodSeconds = m_newReportPeriodSeconds = (int)(MinimumReportTime.iDriverDefaultMsecs / 1000);
					break;
			}


			// The report loop sends its first status as soon as it starts, using the app-type
			// default period.
			new Task(ReportStatusLoop, m_cancelReportInterval.Token, TaskCreationOptions.LongRunning).Start();

			new Task(AutoEndGpsTask, m_cancelAutoGpsOff.Token, TaskCreationOptions.LongRunning).Start();

			// On each reservation change, the state handler is moved from the old reservation to
			// the new one, AutoEndGpsTask is woken, and the period is recomputed. Reading
			// AggregatorService here creates the aggregator if needed and hooks its jeopardy
			// event.
			ApplicationContext.CurrentReservationChanged += () =>
			{
				if (m_lastKnownReservation != null)
				{
					m_lastKnownReservation.PropertyChanged -= CurrentResStateChanged;
				}

				if (AggregatorService != null)
				{
					m_lastKnownReservation = AggregatorService.CurrentReservation;
					if (m_lastKnownReservation != null)
					{
						m_lastKnownReservation.PropertyChanged += CurrentResStateChanged;
					}
				}
				else
				{
					m_lastKnownReservation = null;
				}

				this.m_currentReservationChanged.Set();
				AdjustInterval();
			};
			LogService.Application.Info("StatusHandlerService", $"StatusHandlerService(): ReportPeriodSeconds = {ReportPeriodSeconds}");
		}
	}
}
