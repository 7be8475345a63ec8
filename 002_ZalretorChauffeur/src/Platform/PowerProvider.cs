/*
 * Tracks battery level, charge source and charging state. AndroidPowerEvent listens for plug,
 * unplug and battery-change broadcasts and calls OnPowerChanged on the IBatteryProvider found in
 * the IoC container. AndroidPowerProvider then rereads the sticky battery broadcast, updates its
 * cached metrics under a lock, logs notable changes and raises PowerChanged. GetPowerMetrics
 * rereads the values on every call, so callers get a freshly read snapshot.
 */
using System;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Helpers;
using Zalretor.Chauffeur.Interfaces;
using OpenNETCF.IoC;

namespace Zalretor.Chauffeur.Platform
{
    using Android.Content;
    using Android.App;
    using Android.OS;
    using Android.Util;

    [BroadcastReceiver(Enabled = true, Exported = true), IntentFilter(new[] { Intent.ActionPowerConnected, Intent.ActionPowerDisconnected, Intent.ActionBatteryChanged })]
    public class AndroidPowerEvent : BroadcastReceiver
    {
        string m_componentName = "AndroidPowerEvent";

        public AndroidPowerEvent()
        {
            Log.Info(m_componentName, "ctor(): ");
        }

        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                // The provider is resolved on each broadcast. If none is registered yet, the
                // resulting exception is caught and written to the Android log.
                var batteryService = RootWorkItem.Services.Get<IBatteryProvider>();
                batteryService.OnPowerChanged();
                Log.Info(m_componentName, "OnReceive(): ");
            }
            catch (Exception ex)
            {
                Log.Error(m_componentName, "OnReceive(): " + ex.ToString());
            }
        }
    }

    public class AndroidPowerProvider : IBatteryProvider
    {
        /// <summary>
        /// The latest reading; the second field holds the reading last logged and is used to detect
        /// state or source changes.
        /// </summary>
        PowerMetrics m_powerMetrics;
        PowerMetrics m_powerMetricsLast;

        object m_metricsLock = new object();
        string m_componentName = "AndroidPowerProvider";
        bool m_logMetricsChange;

        ILogService m_logService;
        public event EventHandler PowerChanged;

        /// <summary>
        /// The first refresh runs at construction. A failure is reported through ILogService, so
        /// logging must already be registered.
        /// </summary>
        public AndroidPowerProvider()
        {
            try
            {
                Log.Info(m_componentName, "ctor(): ");
                RefreshPowerMetrics();
            }
            catch (Exception ex)
            {
                LogService.Application.Error(m_componentName, "ctor(): " + ex.ToString());
            }
        }

        public void OnPowerChanged()
        {
            // Refreshing first means any change logging happens before PowerChanged handlers run.
            this.RefreshPowerMetrics();
            this.PowerChanged.Fire(this);
        }

        ILogService LogService
        {
            get
            {
                if (m_logService == null)
                {
                    m_logService = OpenNETCF.IoC.RootWorkItem.Services.Get<ILogService>();
                }
                return m_logService;
            }
        }

        public PowerMetrics GetPowerMetrics()
        {
            this.RefreshPowerMetrics();
            return m_powerMetrics;
        }

        void RefreshPowerMetrics()
        {
            // The lock keeps each update together with its comparison against the last logged
            // reading when broadcasts and GetPowerMetrics calls overlap.
            lock (m_metricsLock)
            {
                m_powerMetrics.TimeStamp = DateTime.Now;
                m_powerMetrics.RemainingCharge = GetRemainingCharge();
                m_powerMetrics.Source = GetChargeSource();
                m_powerMetrics.State = GetBatteryState();

                // Logs when state or source differ from the last logged reading, or whenever
                // charge is below 20. For example, a steady discharge at 15 logs on every refresh,
                // while one at 50 logs nothing.
                if (m_powerMetricsLast.State != m_powerMetrics.State ||
                    m_powerMetricsLast.Source != m_powerMetrics.Source ||
                    m_powerMetrics.RemainingCharge < 20)
                {
                    m_powerMetricsLast = m_powerMetrics;
                    m_logMetricsChange = true;
                }
                else
                {
                    m_logMetricsChange = false;
                }
            }

            // The message is built outside the lock from the current reading.
            if (m_logMetricsChange)
            {
                string localStream = "GetPowerMetrics: " +
                    ", Remaining = " + m_powerMetrics.RemainingCharge.ToString() +
                    ",  Source = " + m_powerMetrics.Source.ToString() +
                    ",  State = " + m_powerMetrics.State.ToString();

                LogService.Application.Info(m_componentName, localStream);
            }
        }

        int GetRemainingCharge()
        {
            try
            {
                using (var filter = new IntentFilter(Intent.ActionBatteryChanged))
                {
                    // A null receiver returns the sticky battery-changed intent without
                    // registering anything, so nothing needs unregistering.
                    using (var batteryStatus = Application.Context.RegisterReceiver(null, filter))
                    {
                        int level = batteryStatus.GetIntExtra(BatteryManager.ExtraLevel, -1);
                        int scale = batteryStatus.GetIntExtra(BatteryManager.ExtraScale, -1);

                        // Level is scaled to a percentage and floored: level 37 with scale 50
                        // gives 74. A failure returns 0, which also counts as low charge in the
                        // logging test.
                        return (int)Math.Floor(level * 100D / scale);
                    }
                }
            }
            catch (Exception ex)
            {
                LogService.Application.Error(m_componentName, "GetRemainingCharge(): " + ex.ToString());
            }
            return 0;
        }

        BatteryState GetBatteryState()
        {
            try
            {
                using (var filter = new IntentFilter(Intent.ActionBatteryChanged))
                {
                    using (var batteryStatus = Application.Context.RegisterReceiver(null, filter))
                    {
                        // Are we charging / charged?
                        int status = batteryStatus.GetIntExtra(BatteryManager.ExtraStatus, -1);

                        // Known status codes map one to one. An unknown or absent (-1) status
                        // gives None, as does an exception.
                        switch (status)
                        {
                            case (int)BatteryStatus.Charging:
                                return BatteryState.Charging;
                            case (int)BatteryStatus.Discharging:
                                return BatteryState.Discharging;
                            case (int)BatteryStatus.Full:
                                return BatteryState.Full;
                            case (int)BatteryStatus.NotCharging:
                                return BatteryState.NotCharging;
                            default:
                                return BatteryState.None;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogService.Application.Error(m_componentName, "GetBatteryState(): " + ex.ToString());
            }
            return BatteryState.None;
        }

        ChargeSource GetChargeSource()
        {
            try
            {
                using (var filter = new IntentFilter(Intent.ActionBatteryChanged))
                {
                    using (var batteryStatus = Application.Context.RegisterReceiver(null, filter))
                    {
                        // How are we charging?
                        var chargePlug = batteryStatus.GetIntExtra(BatteryManager.ExtraPlugged, -1);
                        var usbCharge = chargePlug == (int)BatteryPlugged.Usb;
                        var acCharge = chargePlug == (int)BatteryPlugged.Ac;
                        bool wirelss = chargePlug == (int)BatteryPlugged.Wireless;


                        // Any plug value that is not USB, AC or wireless maps to Battery,
                        // including 0 when unplugged and -1 when the extra is absent.
                        if (!(usbCharge || acCharge || wirelss))
                            return ChargeSource.Battery;
                        else if (usbCharge)
                            return ChargeSource.Usb;
                        else if (acCharge)
                            return ChargeSource.AC;
                        else if (wirelss)
                            return ChargeSource.Wireless;
                        else
                            return ChargeSource.Other;
                    }
                }
            }
            catch (Exception ex)
            {
                LogService.Application.Error(m_componentName, "GetChargeSource(): " + ex.ToString());
            }
            // An exception while reading the broadcast gives Other.
            return ChargeSource.Other;
        }
    }
}
