/*
 * Serves as the base for the view models. It forwards notification changes, can poll on a timer,
 * sends the busy flag's change events to the main thread, and resolves shared services from the
 * RootWorkItem container on first use. The constructor with an interval subscribes to
 * UserNotificationService and, for a positive interval, starts a repeating timer that calls the
 * overridable OnRefresh. Subclasses raise property changes either by name or by an expression that
 * names the property.
 */
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.Services;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Zalretor.Chauffeur.ViewModels
{
    public class ViewModelBase : ObservableObject, IViewModel, INotifyPropertyChanged
    {
        #region Constructors

        /// <summary>
        /// An interval of 0 means no polling timer is started.
        /// </summary>
        public ViewModelBase() : this(0)
        {
        }

        void notificationService_NotificationsChanged(object sender, EventArgs e)
        {
            this.RaisePropertyChanged(() => Notifications);
            this.RaisePropertyChanged(() => HasNotifications);
        }

        /// <summary>
        /// Locks the service's list while copying it, so bindings get a snapshot that is not
        /// changed by concurrent edits. Each read builds a new array.
        /// </summary>
        public NotificationItem[] Notifications
        {
            get
            {
                lock (m_notificationService.Notifications)
                    return m_notificationService.Notifications.ToArray();
            }
        }

        /// <summary>
        /// Builds a full snapshot each time, just to check whether it is empty.
        /// </summary>
        public bool HasNotifications
        {
            get { return Notifications.Length > 0; }
        }

        public ViewModelBase(int refreshIntervalSeconds)
        {
            m_notificationService = RootWorkItem.Services.Get<UserNotificationService>();
            if (m_notificationService != null)
                m_notificationService.NotificationsChanged += notificationService_NotificationsChanged;

            // if this is a polling VM, start the poll
            if (refreshIntervalSeconds > 0)
                Microsoft.Maui.Controls.Device.StartTimer(TimeSpan.FromSeconds(refreshIntervalSeconds), () =>
                {
                    OnRefresh();
                    return true;
                });
        }

        #endregion Constructors

        #region Properties

        public bool IsBusy
        {
            get { return m_busy; }
            // The field changes at once, but the change notice is posted to the main thread. That
            // lets background code set IsBusy while bindings are still updated on the UI thread.
            set 
            {
                m_busy = value; 
                Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
                   RaisePropertyChanged("IsBusy"));
            }
        }

        /// <summary>
        /// Resolves the service once and keeps it. If the lookup yields null, the next read tries
        /// again, because only a non-null result stays cached.
        /// </summary>
        protected ILocationService LocationService
        {
            get
            {
                if (m_locationService == null)
                    m_locationService = RootWorkItem.Services.Get<ILocationService>();

                return m_locationService;
            }
        }

        protected IBatteryService BatteryService
        {
            get
            {
                if (m_batteryService == null)
                    m_batteryService = RootWorkItem.Services.Get<IBatteryService>();

                return m_batteryService;
            }
        }

        protected IStringService StringService
        {
            get
            {
                if (m_stringService == null)
                    m_stringService = RootWorkItem.Services.Get<IStringService>();

                return m_stringService;
            }
        }

        public ILogService LogService
        {
            get
            {
                if (m_log == null)
                    m_log = RootWorkItem.Services.Get<ILogService>();

                return m_log;
            }
        }

        public DataAggregatorService AggregatorService
        {
            get
            {
                if (m_aggregatorService == null)
                    m_aggregatorService = RootWorkItem.Services.Get<DataAggregatorService>();

                return m_aggregatorService;
            }
        }

        public String LocalizedPlaceholder { get; set; }

        #endregion Properties
        #region Members

        Zalretor.Chauffeur.Interfaces.ILocationService m_locationService;
        Zalretor.Chauffeur.Interfaces.IBatteryService m_batteryService;
        Zalretor.Chauffeur.Interfaces.IStringService m_stringService;
        DataAggregatorService m_aggregatorService;
        Zalretor.Chauffeur.Interfaces.ILogService m_log;
        UserNotificationService m_notificationService;
        bool m_busy;
        #endregion Members

        #region Methods

        protected void RaisePropertyChanged([CallerMemberName] string propertyName  = "")
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Uses the member name from the expression body as the property name. For example, ()
        /// =&gt; Notifications raises "Notifications".
        /// </summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null) return;

            var memberExpression = propertyExpression.Body as MemberExpression;
            string propertyName = memberExpression.Member.Name;
            OnPropertyChanged(propertyName);
        }

        public virtual void OnRefresh()
        { }
        #endregion Methods

        protected const string InvalidID = "0";

        /// <summary>
        /// Treats null, empty and "0" as invalid. For example, "0" and "" give false, and "42"
        /// gives true.
        /// </summary>
        public bool IsValidId(string id)
        {
            return !String.IsNullOrEmpty(id) && id != InvalidID;
        }
    }
}
