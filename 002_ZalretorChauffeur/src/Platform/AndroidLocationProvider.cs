/*
 * Tracks device position through the Android LocationManager and hands it to the app as
 * LocationMetrics and ProviderMetrics snapshots. Construction asks for the best enabled provider
 * under fine-accuracy criteria and registers this object as its listener. Android then calls
 * OnLocationChanged and the provider status callbacks, which update the shared metrics under
 * m_metricsLock and the provider status under m_providerLock. OnLocationChanged raises
 * LocationChanged only for fixes that pass a time gap and accuracy filter, and
 * RefreshLocationProvider moves the registration between the network, GPS and passive providers as
 * they become usable. SetUserState chooses the report thresholds used by the next registration,
 * and Enabled and the status callbacks raise ModeChanged.
 */
using Android.Content;
using Android.Locations;
using Java.Lang;
using OpenNETCF.IoC;
using Microsoft.Maui.ApplicationModel;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Helpers;
using Zalretor.Chauffeur.Interfaces;
using System;
using Android.App;
using Android.Net;
using Android.Util;
using LocationProvider = Zalretor.Chauffeur.Constants.LocationProvider;

namespace Zalretor.Chauffeur.Platform
{
    /// <summary>
    /// Derives from Java.Lang.Object so the Android runtime can hold it and call it as a Java
    /// ILocationListener; the same instance is passed to every RequestLocationUpdates and
    /// RemoveUpdates call.
    /// </summary>
    internal class AndroidLocationProvider : Java.Lang.Object, ILocationProvider, Android.Locations.ILocationListener
    {
        /// <summary>
        /// Raised from OnLocationChanged only for fixes that pass the time gap and accuracy filter;
        /// subscribers read the values with GetLocationMetrics.
        /// </summary>
        public event EventHandler LocationChanged;
        /// <summary>
        /// Raised after Enabled is set and after each provider enable, disable or status callback,
        /// so listeners can read GetProviderMetrics again.
        /// </summary>
        public event EventHandler ModeChanged;

        /// <summary>
        /// Fetched from the system service while it is still null and then kept;
        /// SetupLocationListener reuses it on later runs.
        /// </summary>
        Android.Locations.LocationManager m_locationManager = null;
        /// <summary>
        /// Most recent fix from Android; OnLocationChanged writes it before it takes the metrics
        /// lock.
        /// </summary>
        Android.Locations.Location m_currentLocation = null;

        /// <summary>
        /// Rebuilt on every SetupLocationListener call and used only to ask the manager for the
        /// best enabled provider.
        /// </summary>
        Android.Locations.Criteria m_criteria = null;

        /// <summary>
        /// Shared position snapshot written by OnLocationChanged, SetupLocationListener,
        /// RefreshLocationProvider and the Enabled setter, and read by GetLocationMetrics; its
        /// Provider member also drives the switching in RefreshLocationProvider.
        /// </summary>
        LocationMetrics m_locationMetrics;
        /// <summary>
        /// Guards m_locationMetrics between the Android callback thread and callers of
        /// GetLocationMetrics and RefreshLocationProvider.
        /// </summary>
        private object m_metricsLock = new object();

        /// <summary>
        /// Availability of the GPS, network and passive providers, with the time of the last
        /// change; returned by GetProviderMetrics.
        /// </summary>
        ProviderMetrics m_providerStatus;
        /// <summary>
        /// Guards m_providerStatus in the status callbacks and in GetProviderMetrics, and also
        /// serializes the Enabled setter.
        /// </summary>
        private object m_providerLock = new object();

        /// <summary>
        /// Name returned by GetBestProvider; it is null when no enabled provider matches the
        /// criteria.
        /// </summary>
        string m_providerName = null;
        /// <summary>
        /// Accuracy radius of the last fix that carried one; a fix without an accuracy leaves it
        /// unchanged.
        /// </summary>
        float m_accuracyInMeters;

        /// <summary>
        /// While false, RequestLocationUpdates skips registration, and the setter has already
        /// removed all updates for this listener.
        /// </summary>
        bool m_enabled = true;

        /// <summary>
        /// Minimum time and distance between updates, passed to RequestLocationUpdates; they start
        /// at the en-route interval and low distance until SetUserState replaces them.
        /// </summary>
        long m_minTimeInMsecs = Constants.MinimumReportTime.EnRouteMsecs;
        float m_minDxInMeters = Distance.LowMeters;
        /// <summary>
        /// Stored by SetUserState and returned by GetUserState; this initial value does not choose
        /// the thresholds above.
        /// </summary>
        UserState m_userState = UserState.LoggedOff;

        // Turn on diagnostics mode
        bool m_isDiagnosticsMode = false;

        // Assume 24hr day to remove statistical bias on the data
        int m_lastDataSecs = System.Convert.ToInt32(DateTimeExtensions.MinutesSinceMidnight(DateTime.Now)) * 60 + DateTime.Now.Second;
        /// <summary>
        /// Both fields count seconds since midnight, so a minute count of 870 at second 15 gives
        /// 870 * 60 + 15 = 52215. m_lastDataSecs starts at construction time, so the first fix is
        /// forwarded only once DeltaTime.MinTimeInSecs has passed since then.
        /// </summary>
        int m_currDataSecs = System.Convert.ToInt32(DateTimeExtensions.MinutesSinceMidnight(DateTime.Now)) * 60 + DateTime.Now.Second;

        string m_componentName = "AndroidLocationProvider";

        /// <summary>
        /// Filled on first use of the LogService property.
        /// </summary>
        ILogService m_logService = null;

        /// <summary>
        /// Time of the last network log; LogNetworkMetrics moves it forward only when it finds an
        /// active network.
        /// </summary>
        DateTime m_lastLogNetworkMetrics = System.DateTime.UtcNow;
        /// <summary>
        /// Used only by LogNetworkMetrics; m_networkInfoPrev holds the network that was last
        /// logged, so that only changes get logged.
        /// </summary>
        ConnectivityManager m_connectivityManager;
        NetworkInfo m_networkInfoCurr, m_networkInfoPrev;

        /// <summary>
        /// The first provider registration happens here, so updates can start arriving as soon as
        /// the object exists.
        /// </summary>
        public AndroidLocationProvider()
        {
            SetupLocationListener();
        }

        /// <summary>
        /// Runs again when Enabled is set to true. Each run resets accuracy and validity, marks all
        /// three providers out of service and then selects a provider again. Exceptions are written
        /// to the Android log and swallowed, which leaves whatever state was set before the
        /// failure.
        /// </summary>
        public void SetupLocationListener()
        {
            Android.Content.Context context = Microsoft.Maui.ApplicationModel.Platform.AppContext;

            try
            {
                Android.Util.Log.Info(m_componentName, "SetupLocationListener(): ");

                if (m_locationManager == null)
                {
                    m_locationManager = context.GetSystemService(Context.LocationService) as LocationManager;
                }

                // Asks for a fine position with high bearing and speed accuracy at medium power;
                // GetBestProvider returns the enabled provider that best matches these.
                m_criteria = new Criteria();

                m_criteria.Accuracy = Accuracy.Fine;
                m_criteria.PowerRequirement = Power.Medium;
                m_criteria.BearingAccuracy = Accuracy.High;
                m_criteria.SpeedAccuracy = Accuracy.High;
                
                // Stays at no validity and UponRequest accuracy until OnLocationChanged sees a
                // fix.
                m_locationMetrics.Accuracy = LocationAccuracy.UponRequest;
                m_locationMetrics.Validity = LocationValidity.None;

                // Provider Status
                m_providerStatus.TimeStamp = DateTime.Now;
                // All three start out of service; only the provider selected below is marked
                // available.
                m_providerStatus.Gps = ProviderStatus.OutOfService;
                m_providerStatus.Network = ProviderStatus.OutOfService;
                m_providerStatus.Passive = ProviderStatus.OutOfService;

                // enabledOnly limits the choice to providers the user has switched on. With no
                // match the result is null, the name is only logged and Provider keeps its old
                // value.
                m_providerName = m_locationManager.GetBestProvider(criteria: m_criteria, enabledOnly: true);

                if (m_providerName == null)
                {
                    LogService.Application.Warning(m_componentName, "m_providerName = " + m_providerName);
                }
                else
                {
                    // Registers before the name is mapped, using the current m_minTimeInMsecs and
                    // m_minDxInMeters.
                    RequestLocationUpdates(m_providerName);

                    // Maps the platform name to the app's provider enum. A fused provider counts
                    // as GPS, and any other name becomes None, which RefreshLocationProvider then
                    // tries to replace with the network provider.
                    if (m_providerName == "gps")
                    {
                        m_locationMetrics.Provider = LocationProvider.Gps;
                        m_providerStatus.Gps = ProviderStatus.Available;
                    }
                    else if (m_providerName == "network")
                    {
                        m_locationMetrics.Provider = LocationProvider.Network;
                        m_providerStatus.Network = ProviderStatus.Available;
                    }
                    else if (m_providerName == "passive")
                    {
                        m_locationMetrics.Provider = LocationProvider.Passive;
                        m_providerStatus.Passive = ProviderStatus.Available;
                        LogService.Application.Warning(m_componentName, "m_providerName = " + m_providerName);
                    }
                    else if (m_providerName == "fused")
                    {
                        // Treat the same as GPS
                        m_locationMetrics.Provider = LocationProvider.Gps;
                        m_providerStatus.Gps = ProviderStatus.Available;
                    }
                    else
                    {
                        m_locationMetrics.Provider = LocationProvider.None;
                        LogService.Application.Error(m_componentName, "m_providerName = " + m_providerName);
                    }
                    // Double check for validity 
                    RefreshLocationProvider();
                }

            }
            catch (System.Exception e)
            {
                string sMsg = " SetupLocationListener(): " + e.Message;
                Android.Util.Log.Error(m_componentName, sMsg);
            }

            return;
        }

        // Get instance of log service configured in container...
        private ILogService LogService
        {
            // Caches the service only once a lookup returns one, so a null result is looked up
            // again on the next call.
            get
            {
                if (m_logService == null)
                {
                    m_logService = RootWorkItem.Services.Get<ILogService>();
                }
                return m_logService;
            }
        }

        /// <summary>
        /// Returns the latest metrics, read under m_metricsLock, the lock OnLocationChanged writes
        /// under; in diagnostics mode it first checks for network changes to log.
        /// </summary>
        public LocationMetrics GetLocationMetrics()
        {
            if (DiagnosticsMode)
            {
                LogNetworkMetrics();
            }

            LocationMetrics metrics = new LocationMetrics();

            lock (m_metricsLock)
            {
                metrics = m_locationMetrics;
            }

            return metrics;
        }

        /// <summary>
        /// Reads the provider status under m_providerLock and logs all three values on every call.
        /// </summary>
        public ProviderMetrics GetProviderMetrics()
        {
            ProviderMetrics status = new ProviderMetrics();

            lock (m_providerLock)
            {
                status = m_providerStatus;
                string sMsg = "GetProviderMetrics(): " +
                        "Gps = " + status.Gps.ToString() + "," +
                        "Network = " + status.Network.ToString() + "," +
                        "Passive = " + status.Passive.ToString();

                LogService.Application.Info(m_componentName, sMsg);
            }

            return status;
        }


        /// <summary>
        /// Picks thresholds for the new state: Inactive uses the high distance and three times the
        /// logged-on interval, LoggedOff the medium distance and twice that interval, and any state
        /// without a case the low distance and the logged-on interval. The values reach Android
        /// only when RequestLocationUpdates runs again, which RefreshLocationProvider does when it
        /// switches provider or keeps GPS; this method returns that method's result.
        /// </summary>
        public bool SetUserState(UserState state)
        {
            m_userState = state;

            LogService.Application.Info(m_componentName, "SetUserState(): " + m_userState.ToString());

            switch (m_userState)
            {
                case UserState.Inactive:
                    m_minDxInMeters = Distance.HighMeters;
                    m_minTimeInMsecs = MinimumReportTime.LoggedOnMsecs * 3;
                    break;

                case UserState.LoggedOff:
                    m_minDxInMeters = Distance.MedMeters;
                    m_minTimeInMsecs = MinimumReportTime.LoggedOnMsecs * 2;
                    break;

                case UserState.Precision:
                    m_minDxInMeters = Distance.PrecisionMeters;
                    m_minTimeInMsecs = MinimumReportTime.PrecisionMsecs;
                    break;

                default:
                    m_minDxInMeters = Distance.LowMeters;
                    m_minTimeInMsecs = MinimumReportTime.LoggedOnMsecs;
                    break;
            }

            return RefreshLocationProvider();
        }

        public UserState GetUserState()
        {
            return m_userState;
        }

        /// <summary>
        /// Gets/sets whether the provider is enabled or disabled.  Useful for user-configurable
        /// location services preferences.
        /// </summary>
        public bool Enabled
        {
            get { return m_enabled; }
            // Runs under m_providerLock. Turning off removes every registration of this listener
            // and sets Provider to None; turning on reruns SetupLocationListener from the start.
            // With no manager only the flag is stored. ModeChanged is raised after the lock is
            // released, even when the value did not change.
            set
            {
                lock (m_providerLock)
                {
                    m_enabled = value;

                    if (m_locationManager != null)
                    {
                        if (m_enabled == false)
                        {
                            m_locationManager.RemoveUpdates(this);
                            m_locationMetrics.Provider = LocationProvider.None;
                        }
                        else
                        {
                            SetupLocationListener();
                        }
                    }
                }

                ModeChanged?.InvokeAsync(this, new EventArgs());
            }
        }

        public bool DeviceLocationServiceEnabled
        {
            // True when the manager exists and either the GPS or the network provider is switched
            // on in the device settings; passive alone does not count.
            get { return (m_locationManager != null) &&
                    (m_locationManager.IsProviderEnabled(LocationManager.GpsProvider) || 
                     m_locationManager.IsProviderEnabled(LocationManager.NetworkProvider))
                ; }               
            // Setting the value does not change device location directly. When the requested value
            // differs from the current state, the system location settings screen is opened.
            // NewTask is required because the activity is started from the application context.
            // Failures are logged, not thrown.
            set
            {
                if (value != DeviceLocationServiceEnabled)
                {
                    try
                    {
                        Intent intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
                        intent.AddFlags(ActivityFlags.NewTask);
                        Android.App.Application.Context.StartActivity(intent);
                    }
                    catch (System.Exception e)
                    {
                        LogService.Application.Error(m_componentName, e.ToString());
                    }
                }
            }
        }

        // ILocationUpdatedListener 
        public void OnLocationChanged(global::Android.Locations.Location location)
        {
            m_currentLocation = location;

            lock (m_metricsLock)
            {
                // Update Location Metrics
                m_locationMetrics.TimeStamp = DateTime.Now;

                // Seconds since midnight for this fix, compared below with the time of the last
                // forwarded fix.
                m_currDataSecs = System.Convert.ToInt32(DateTimeExtensions.MinutesSinceMidnight(DateTime.Now)) * 60 + DateTime.Now.Second;

                // The previous position is kept so the distance to the new one can classify the
                // fix.
                m_locationMetrics.PrevLatitude = m_locationMetrics.Latitude;
                m_locationMetrics.PrevLongitude = m_locationMetrics.Longitude;

                m_locationMetrics.Latitude = m_currentLocation.Latitude;
                m_locationMetrics.Longitude = m_currentLocation.Longitude;

                // Kilometres times 1000 gives metres, so 0.035 km becomes 35 m.
                double dxInMeters = MathEx.CalculateLatLonDistance(
                    m_locationMetrics.Latitude, m_locationMetrics.Longitude,
                    m_locationMetrics.PrevLatitude, m_locationMetrics.PrevLongitude,
                    DistanceUnits.Kilometers) * 1000;

                // An unchanged position is marked None, a move of at most Distance.PrecisionMeters
                // is marked Last, and a longer move is marked Current. Validity is reported to
                // callers but the forwarding filter below does not use it.
                if (dxInMeters == 0.0)
                {
                    m_locationMetrics.Validity = LocationValidity.None;
                }
                else if (dxInMeters <= Distance.PrecisionMeters)
                {
                    m_locationMetrics.Validity = LocationValidity.Last;
                }
                else
                {
                    m_locationMetrics.Validity = LocationValidity.Current;
                }

                // Bearing and speed are overwritten only when the fix carries them, so a fix
                // without them leaves the previous values in place.
                if (m_currentLocation.HasBearing == true)
                {
                    m_locationMetrics.BearingInDegrees = m_currentLocation.Bearing;
                }

                if (m_currentLocation.HasSpeed == true)
                {
                    m_locationMetrics.SpeedInMetersPerSecond = m_currentLocation.Speed;
                }

                // The radius is sorted into bands by the GPSAccuracy thresholds: up to High gives
                // High, up to Medium gives Med, up to Low gives Low, and anything larger gives
                // UponRequest, which the filter below rejects. Low and worse results are logged.
                if (m_currentLocation.HasAccuracy == true)
                {
                    m_accuracyInMeters = m_currentLocation.Accuracy;

                    if (m_accuracyInMeters <= GPSAccuracy.High)
                    {
                        m_locationMetrics.Accuracy = LocationAccuracy.High;
                    }
                    else if ((m_accuracyInMeters > GPSAccuracy.High) && (m_accuracyInMeters <= GPSAccuracy.Medium))
                    {
                        m_locationMetrics.Accuracy = LocationAccuracy.Med;
                    }
                    else if ((m_accuracyInMeters > GPSAccuracy.Medium) && (m_accuracyInMeters <= GPSAccuracy.Low))
                    {
                        m_locationMetrics.Accuracy = LocationAccuracy.Low;
                        LogService.Application.Info(m_componentName, "OnLocationChanged(): " + "Accuracy = " + m_locationMetrics.Accuracy.ToString());
                    }
                    else
                    {
                        m_locationMetrics.Accuracy = LocationAccuracy.UponRequest;
                        LogService.Application.Warning(m_componentName, "OnLocationChanged(): " + "Accuracy = " + m_locationMetrics.Accuracy.ToString());
                    }
                }
                else
                {
                    // A fix without an accuracy radius is marked UponRequest, so it is not
                    // forwarded, and m_accuracyInMeters keeps its previous value.
                    m_locationMetrics.Accuracy = LocationAccuracy.UponRequest;
                    LogService.Application.Error(m_componentName, "OnLocationChanged():  " + "HasAccuracy = " + m_currentLocation.HasAccuracy.ToString());
                }

                // Seconds since the last forwarded fix. A negative difference means midnight has
                // passed, so a day is added: last 86390 and current 5 give -86385 + 86400 = 15.
                int dxSecs = m_currDataSecs - m_lastDataSecs;

                if (dxSecs < 0)
                {
                    dxSecs += 24 * 60 * 60;
                }

                // Event Handler:  Filter on bogus accuracy to prevent sending data...
                if (dxSecs >= DeltaTime.MinTimeInSecs)
                {
                    // Both conditions must hold: a usable accuracy class and a radius within
                    // DeltaAccuracy.MaxRangeInMeters. Only a forwarded fix moves m_lastDataSecs,
                    // so rejected fixes do not restart the time gap, and fixes that arrive before
                    // the gap is reached are dropped without a log.
                    if (
                        (m_locationMetrics.Accuracy != LocationAccuracy.UponRequest) &&
                        (m_accuracyInMeters <= DeltaAccuracy.MaxRangeInMeters)
                       )
                    {
                        m_lastDataSecs = m_currDataSecs;
                        LocationChanged.Fire(this);
                    }
                    else
                    {
                        // A rejected fix is logged as one comma-separated line holding the
                        // metrics, the raw radius and the elapsed seconds.
                        LogService.Application.Warning(m_componentName, "OnLocationChanged(): " +
                        m_locationMetrics.TimeStamp.ToString() + "," +
                        m_locationMetrics.Latitude.ToString() + "," + m_locationMetrics.Longitude.ToString() + "," +
                        m_locationMetrics.BearingInDegrees.ToString() + "," +
                        m_locationMetrics.SpeedInMetersPerSecond.ToString() + "," +
                        m_locationMetrics.Provider.ToString() + "," +
                        m_locationMetrics.Validity.ToString() + "," +
                        m_locationMetrics.Accuracy.ToString() + "," +
                        m_accuracyInMeters.ToString() + "," +
                        dxSecs.ToString()
                        );
                    }
                }
            }

            // Refresh provider & listener connections after extensive inactivity (timeout).
            // Provider source is still valid, but m_provider connection is stale
            if (m_locationMetrics.Provider != LocationProvider.Gps)
            {
                // Runs on every fix while the provider is not GPS: from network it tries to move
                // to GPS, and from None to network. For passive it changes nothing.
                RefreshLocationProvider();
            }
        }

        /// <summary>
        /// Provider status methods required by ILocationListener.
        /// Status changes (e.g. in/out of service) are logged for diagnostic purposes.
        /// </summary>
        /// <param name="provider"></param>
        public void OnProviderDisabled(string provider)
        {
            // Marks the named provider out of service under m_providerLock and records the time of
            // the change; names other than gps, network and passive are only logged. ModeChanged
            // is raised afterwards.
            LogService.Application.Info(m_componentName, "OnProviderDisabled(): " + provider);

            lock (m_providerLock)
            {
                m_providerStatus.TimeStamp = DateTime.Now;

                switch (provider)
                {
                    case LocationManager.GpsProvider:
                        m_providerStatus.Gps = ProviderStatus.OutOfService;
                        break;

                    case LocationManager.NetworkProvider:
                        m_providerStatus.Network = ProviderStatus.OutOfService;
                        break;

                    case LocationManager.PassiveProvider:
                        m_providerStatus.Passive = ProviderStatus.OutOfService;
                        break;

                    default:
                        LogService.Application.Error(m_componentName, "OnProviderDisabled(): Unknown Provider = " + provider);
                        break;
                }
            }

            ModeChanged?.InvokeAsync(this, new EventArgs());
        }

        public void OnProviderEnabled(string provider)
        {
            // Counterpart of OnProviderDisabled that marks the named provider available.
            LogService.Application.Info(m_componentName, "OnProviderEnabled(): " + provider);

            lock (m_providerLock)
            {
                m_providerStatus.TimeStamp = DateTime.Now;

                switch (provider)
                {
                    case LocationManager.GpsProvider:
                        m_providerStatus.Gps = ProviderStatus.Available;
                        break;

                    case LocationManager.NetworkProvider:
                        m_providerStatus.Network = ProviderStatus.Available;
                        break;

                    case LocationManager.PassiveProvider:
                        m_providerStatus.Passive = ProviderStatus.Available;
                        break;

                    default:
                        m_logService.Application.Error(m_componentName, "OnProviderEnabled(): Unknown Provider = " + provider);
                        break;
                }
            }

            ModeChanged?.InvokeAsync(this, new EventArgs());
        }

        public void OnStatusChanged(string provider, [Android.Runtime.GeneratedEnum] Android.Locations.Availability status, Android.OS.Bundle extras)
        {
            // Maps Android availability to the app's status: Available and TemporarilyUnavailable
            // map directly, and anything else stays OutOfService and is logged as an error.
            // Network changes are logged as warnings. Passive and unknown provider names both
            // update the Passive entry.
            lock (m_providerLock)
            {
                m_providerStatus.TimeStamp = DateTime.Now;

                ProviderStatus tmpStatus = ProviderStatus.OutOfService;

                if (status == Android.Locations.Availability.Available)
                {
                    tmpStatus = ProviderStatus.Available;
                }
                else if (status == Android.Locations.Availability.TemporarilyUnavailable)
                {
                    tmpStatus = ProviderStatus.TemporarilyUnavailable;
                }
                else
                {
                    LogService.Application.Error(m_componentName, "OnStatusChanged(): " + provider + "," + status.ToString());
                }

                switch (provider)
                {
                    case LocationManager.GpsProvider:
                        m_providerStatus.Gps = tmpStatus;
                        break;

                    case LocationManager.NetworkProvider:
                        m_providerStatus.Network = tmpStatus;
                        LogService.Application.Warning(m_componentName, "OnStatusChanged(): " + provider + "," + status.ToString());
                        break;

                    case LocationManager.PassiveProvider:
                    default:
                        m_providerStatus.Passive = tmpStatus;
                        LogService.Application.Error(m_componentName, "OnStatusChanged(): " + provider + "," + status.ToString());
                        break;
                }

                // While GPS is the active provider, a temporary GPS dropout is reported as
                // Available, so GetProviderMetrics shows GPS as unavailable only after an
                // OutOfService status or a disable.
                if ((m_locationMetrics.Provider == LocationProvider.Gps) && (m_providerStatus.Gps == ProviderStatus.TemporarilyUnavailable))
                {
                    m_providerStatus.Gps = ProviderStatus.Available;
                }
            }

            ModeChanged?.InvokeAsync(this, new EventArgs());
        }

        /// <summary>
        /// Performs some degree of self healing on the location provider...
        /// </summary>
        public bool RefreshLocationProvider()
        {
            // Makes one move per call: None (or an unset zero value) to network, network to GPS,
            // and GPS whose device setting is off to passive or else to None. A GPS that is still
            // on is registered again. Returns true when a provider was selected or kept, and false
            // when the next provider wasn't enabled or GPS had to drop to None.
            bool status = false;

            lock (m_metricsLock)
            {
                // Zero is checked alongside None because metrics that were never given a provider
                // hold the enum's zero value.
                if ((m_locationMetrics.Provider == LocationProvider.None) || (m_locationMetrics.Provider == 0))
                {
                    LogService.Application.Warning(m_componentName, "RefreshLocationProvider(0): " + "Provider = " + m_locationMetrics.Provider.ToString());

                    // Network is the only way out of None. If it is off, the method returns false
                    // and Provider stays as it was, so the next call tries again.
                    if (m_locationManager.IsProviderEnabled(LocationManager.NetworkProvider) == true)
                    {
                        RequestLocationUpdates(LocationManager.NetworkProvider);
                        m_locationMetrics.Provider = LocationProvider.Network;
                        m_providerStatus.Network = ProviderStatus.Available;

                        status = true;

                        LogService.Application.Info(m_componentName, "RefreshLocationProvider(0): " + "Provider = " + m_locationMetrics.Provider.ToString());
                    }
                }
                else if (m_locationMetrics.Provider == LocationProvider.Network)
                {
                    LogService.Application.Warning(m_componentName, "RefreshLocationProvider(1): " + "Provider = " + m_locationMetrics.Provider.ToString());

                    // GPS preferable to network
                    if (m_locationManager.IsProviderEnabled(LocationManager.GpsProvider) == true)
                    {
                        RequestLocationUpdates(LocationManager.GpsProvider);
                        m_locationMetrics.Provider = LocationProvider.Gps;
                        m_providerStatus.Gps = ProviderStatus.Available;

                        status = true;

                        LogService.Application.Info(m_componentName, "RefreshLocationProvider(1): " + "Provider = " + m_locationMetrics.Provider.ToString());
                    }
                }
                else if ((m_locationMetrics.Provider == LocationProvider.Gps) && (m_locationManager.IsProviderEnabled(LocationManager.GpsProvider) == false))
                {
                    LogService.Application.Info(m_componentName, "RefreshLocationProvider(2): " + "Provider = " + m_locationMetrics.Provider.ToString());

                    // Switch to passive listener (shares with signals from other apps).  This effectively
                    // renews passive connection to reflect state of GPS listener.
                    if (m_locationManager.IsProviderEnabled(LocationManager.PassiveProvider) == true)
                    {
                        RequestLocationUpdates(LocationManager.PassiveProvider);
                        m_locationMetrics.Provider = LocationProvider.Passive;
                        m_providerStatus.Passive = ProviderStatus.Available;

                        status = true;

                        LogService.Application.Error(m_componentName, "RefreshLocationProvider(2): " + "Provider = " + m_locationMetrics.Provider.ToString());
                    }
                    else
                    {
                        // With neither GPS nor passive enabled the provider drops to None, so the
                        // next refresh starts again at the network step.
                        m_locationMetrics.Provider = LocationProvider.None;
                        LogService.Application.Error(m_componentName, "RefreshLocationProvider(3): " + m_locationMetrics.Provider.ToString() + "=" + status.ToString());
                    }
                }
                else
                {
                    // We've got a lock on a good provider already; renew it so current report intervals apply
                    if (m_locationMetrics.Provider == LocationProvider.Gps)
                    {
                        RequestLocationUpdates(LocationManager.GpsProvider);
                    }
                    // A GPS that is still enabled, or a passive provider, counts as good here;
                    // passive is not registered again.
                    status = true;
                }

                if (status == true)
                {
                    LogService.Application.Info(m_componentName, "RefreshLocationProvider(4): " + m_locationMetrics.Provider.ToString() + "=" + status.ToString());
                }

            } // lock

            return status;
        }

        public bool DiagnosticsMode
        {
            // While true, every GetLocationMetrics call also runs LogNetworkMetrics.
            get { return m_isDiagnosticsMode; }
            set { m_isDiagnosticsMode = value; }
        }

        /// <summary>
        /// Skips RequestLocationUpdates when there is no location manager or the user has disabled location tracking...
        /// Prevents RunTime errors from showing up in Log.
        /// </summary>
        /// <param name="providerName"></param>
        private void RequestLocationUpdates(string providerName)
        {
            // Reads the current threshold fields, so new SetUserState values take effect only
            // through a call made after it. With no manager it does nothing; with tracking
            // disabled it only logs a warning.
            if (m_locationManager != null && Enabled)
            {
                m_locationManager.RequestLocationUpdates(providerName, m_minTimeInMsecs, m_minDxInMeters, this);
            }
            else
            {
                if (!Enabled)
                {
                    LogService.Application.Warning(m_componentName, "RequestLocationUpdates(): Couldn't add listeners because user has disabled location tracking for " + providerName);
                }
            }
        }

        private void LogNetworkMetrics()
        {
            try
            {
                // Gated by a one-minute span against m_lastLogNetworkMetrics. It logs the active
                // network only when its type or type name differs from the one last logged, and
                // logs a missing active network as such. Any exception goes to the debug log, so
                // diagnostics do not make GetLocationMetrics fail.
                if (m_lastLogNetworkMetrics - DateTime.UtcNow > new TimeSpan(0, 1, 0))
                {
                    // Debug networking stuff;
                    m_networkInfoCurr = m_connectivityManager.ActiveNetworkInfo;

                    if (m_networkInfoCurr != null)
                    {
                        if ((m_networkInfoCurr.Type != m_networkInfoPrev.Type) || (m_networkInfoCurr.TypeName != m_networkInfoPrev.TypeName))
                        {
                            LogService.Application.Info(m_componentName, "LogNetworkMetrics(): " + m_networkInfoCurr + "");
                            m_networkInfoPrev = m_networkInfoCurr;
                        }

                        m_lastLogNetworkMetrics = DateTime.UtcNow;
                    }
                    else
                    {
                        LogService.Application.Info(m_componentName, "LogNetworkMetrics(): " + "No active network");
                    }
                }
            }
            catch (System.Exception e)
            {
                LogService.Application.Debug(m_componentName, "LogNetworkMetrics(): " + e.ToString());
            }
        }
    } // class
}
