/*
 * Keeps one shared list of notification banners, fed by network status changes, data store errors
 * and push notifications, and raises NotificationsChanged after each change. Every change to the
 * list happens under a lock on the list itself. When the network goes down, a long-running task
 * waits 30 seconds, then shows a red-bar banner and a local notification. It then polls for
 * internet access every 5 seconds, swapping in a wifi-down message while a WiFi profile is
 * present. When the network comes back up, the task is cancelled, both network banners are removed
 * and a "Network Up" notification is shown.
 */
using System.Collections.Generic;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Interfaces;
using Microsoft.Maui.Networking;
using OpenNETCF.IoC;

namespace Zalretor.Chauffeur.Services
{
	/// <summary>
	/// Text is what ToString returns for display, and ClickAction is set here only for push
	/// notification items.
	/// </summary>
	public class NotificationItem
	{
		public string Text { get; set; }
		public Action ClickAction { get; set; }

		public override string ToString()
		{
			return Text;
		}
	}

	public class UserNotificationService
	{
		public DataAggregatorService DataAggregator { get; private set; }

		public const int NETWORK_NOTIFICATION_ID = 101;
		public const int WIFI_DOWN_NOTIFICATION_ID = 102;

		/// <summary>
		/// 30000 ms is 30 seconds of grace before the network-down banner appears.
		/// </summary>
		public const int NetworkDownMessageDelayMS = 30000;
		/// <summary>
		/// Interval between internet checks once the banner is shown: 5 seconds.
		/// </summary>
		public const int RefreshDelayMS = 5000;

		/// <summary>
		/// Can be null if no such service is registered, so every Show call is guarded.
		/// </summary>
		ILocalNotificationService m_localNotificationService;

		/// <summary>
		/// These items are created once and reused, so Contains and Remove find them by reference.
		/// </summary>
		NotificationItem m_networkNotification;
		NotificationItem m_wifiDownNotification;
		NotificationItem m_databaseNotification;

		public event EventHandler NotificationsChanged;

		/// <summary>
		/// Non-null while a network-down task is pending or running, and the check on it keeps a
		/// second task from starting.
		/// </summary>
		CancellationTokenSource m_cancelNetworkDown;

		public UserNotificationService()
		{
			DataAggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();
			Notifications = new List<NotificationItem>();

			m_networkNotification = new NotificationItem
			{
				Text = "Please check connection or restart app"
			};
			m_databaseNotification = new NotificationItem
			{
				Text = "Error - Please restart app"
			};

			m_wifiDownNotification = new NotificationItem
			{
				Text = "Wifi is down. Please switch to data."
			};

			ApplicationContext.NetworkStatusChanged += ApplicationContext_NetworkStatusChanged;

			var db = RootWorkItem.Services.Get<IDataStore>();
			// Database errors are only reported when a data store is registered.
			if(db != null)
				db.Error += Db_Error;

			m_localNotificationService = RootWorkItem.Services.Get<ILocalNotificationService>();

			var pushNotifications = RootWorkItem.Services.Get<IPushNotifications>();
			if (pushNotifications != null)
				pushNotifications.NewNotification += PushNotifications_NewNotification;
		}

		// a push notification's text joins the notifications until it is tapped
		void PushNotifications_NewNotification(object sender, EventArgs e)
		{
			var note = sender as DataNotification;
			if (note == null)
				return;

			// Falls back to Title when the push has no Body.
			var item = new NotificationItem { Text = note.Body ?? note.Title };
			// The closure captures this exact item, so tapping it removes only that entry.
			item.ClickAction = () =>
			{
				lock (Notifications)
					Notifications.Remove(item);
				NotificationsChanged.Fire(this);
			};
			lock (Notifications)
				Notifications.Add(item);
			NotificationsChanged.Fire(this);
		}

		void Db_Error(object sender, Exception e)
		{
			// The Contains check keeps a single database banner however many errors arrive.
			lock (Notifications)
			if (!Notifications.Contains(m_databaseNotification))
			{
				Notifications.Add(m_databaseNotification);
				NotificationsChanged.Fire(this);
			}
		}

		private void ApplicationContext_NetworkStatusChanged(object sender, EventArgs e)
		{
			try
			{

				if (ApplicationContext.NetworkDown)
				{
					LogService?.Application.Debug("ApplicationContext_NetworkStatusChanged", "Network is down");

					// abort stays true when a token source already exists, so repeated down events
					// start no extra task.
					var abort = true;
					lock (Notifications)
					{
						if (m_cancelNetworkDown == null)
						{
							LogService?.Application.Debug("ApplicationContext_NetworkStatusChanged", "Creating cancellation token source");
							m_cancelNetworkDown = new CancellationTokenSource();
							abort = false;
						}
					}

					if (!abort)
					{

						var t = new Task(async () =>
						{
							try
							{
								// WaitOne returns true if cancellation arrives within the 30
								// seconds, but execution still goes on, and the NetworkDown check
								// below decides whether a banner is shown.
								if (m_cancelNetworkDown.Token.WaitHandle.WaitOne(NetworkDownMessageDelayMS))
								{
									LogService?.Application.Debug("ApplicationContext_NetworkStatusChanged", "New task was aborted");
								}

								if (ApplicationContext.NetworkDown)
								{
									lock (Notifications)
										Notifications.Add(m_networkNotification);
									NotificationsChanged.Fire(this);
									LogService?.Application.Debug("ApplicationContext_NetworkStatusChanged", "Red bar displayed");

									// The system notification is shown only while a user is signed
									// in.
									if (ApplicationContext.ActiveUser != null && m_localNotificationService != null)
									{
										m_localNotificationService?.Show("Network Down",
															"Please check connection or restart app",
															NETWORK_NOTIFICATION_ID);
									}

									// Confirms real internet access before polling, since the flag
									// alone may be stale.
									bool connected = await DataAggregator.CheckInternetAccess();

									// The loop stops on whichever comes first: access restored,
									// the flag cleared, or the token cancelled or discarded.
									while (!connected &&
										   ApplicationContext.NetworkDown &&
										   m_cancelNetworkDown?.IsCancellationRequested == false)
									{

										// A WiFi profile with no internet means the WiFi link is
										// the problem, so the generic banner is swapped for the
										// wifi-down text.
										if (Connectivity.Current.ConnectionProfiles.Any(conn => conn == ConnectionProfile.WiFi))
										{
											m_localNotificationService?.Show("Network Down", m_wifiDownNotification.Text, NETWORK_NOTIFICATION_ID);

											lock (Notifications)
											if (Notifications.Contains(m_networkNotification) && !Notifications.Contains(m_wifiDownNotification))
											{
												Notifications.Remove(m_networkNotification);
												Notifications.Add(m_wifiDownNotification);
											}
										}
										else
										{
											// With no WiFi profile the generic banner is restored
											// in place of the WiFi one.
											lock (Notifications)
											{
												//Remove wifi down notification
												if (Notifications.Contains(m_wifiDownNotification))
												{
													Notifications.Remove(m_wifiDownNotification);
												}

												//Re-add the network down message
												if (!Notifications.Contains(m_networkNotification))
													Notifications.Add(m_networkNotification);
											}
										}

										NotificationsChanged.Fire(this);

										//Only check if not cancelled
										if (m_cancelNetworkDown?.IsCancellationRequested == false)
										{
											await Task.Delay(RefreshDelayMS);
											connected = await DataAggregator.CheckInternetAccess();

											// Clearing the flag here also ends the loop on its
											// next condition check.
											if(connected)
												ApplicationContext.NetworkDown = false;
										}
									}
								}
							}
							catch (TaskCanceledException)
							{
								LogService?.Application.Debug("ApplicationContext_NetworkStatusChanged", "Network down notification task Cancelled");
							}
							catch (Exception ex)
							{
								RootWorkItem.Services.Get<ILogService>()?.Application?.Error("UserNotificationService", ex.ToString());
							}
						}, m_cancelNetworkDown.Token, TaskCreationOptions.LongRunning);

						t.Start();
					}
				}
				else
				{
					// Cancel, dispose, then null, so the next down event creates a fresh source
					// and task.
					m_cancelNetworkDown?.Cancel();
					m_cancelNetworkDown?.Dispose();
					m_cancelNetworkDown = null;
					LogService?.Application.Debug("ApplicationContext_NetworkStatusChanged", "Aborted red bar task");

					// Delete notification for network down
					lock (Notifications)
					{
						// Remove does nothing when a banner is absent, so this is harmless if the
						// task never showed one.
						Notifications.Remove(m_networkNotification);
						Notifications.Remove(m_wifiDownNotification);
					}
					NotificationsChanged.Fire(this);

					LogService?.Application.Debug("ApplicationContext_NetworkStatusChanged", "Removed Red bar");

					if (ApplicationContext.ActiveUser != null && m_localNotificationService != null)
					{
						m_localNotificationService?.Show("Network Up",
							"Network is currently up.",
							NETWORK_NOTIFICATION_ID);
					}
				}
			}
			catch (Exception ex)
			{
				RootWorkItem.Services.Get<ILogService>()?.Application?.Error("UserNotificationService", ex.ToString());
			}
		}


		/// <summary>
		/// True only for the generic banner, not while the wifi-down variant is displayed.
		/// </summary>
		public bool HasNetworkError => Notifications.Contains(m_networkNotification);

		/// <summary>
		/// Looked up on every access and may be null, hence the null-conditional calls throughout.
		/// </summary>
		public ILogService LogService => RootWorkItem.Services.Get<ILogService>();

		public List<NotificationItem> Notifications { get; private set; }

	}
}
