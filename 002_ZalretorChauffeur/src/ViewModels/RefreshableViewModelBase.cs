using Microsoft.Maui.Controls;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Zalretor.Chauffeur.ViewModels
{
    /// <summary>
    /// A view model whose data is refreshed when its view appears and when the user pulls to refresh:
    /// a subclass sets View and RefreshTask, and its data sets' Updated events call RefreshDataComplete.
    /// </summary>
    public class RefreshableViewModelBase : ViewModelBase
    {
        private Page m_view;
        private bool m_isRefreshing;
        private DateTime m_lastUpdateTime;

        public RefreshableViewModelBase()
            : base()
        {
        }

        // the page this view model refreshes for: each time it appears, the data is refreshed
        public Page View
        {
            get { return m_view; }
            set
            {
                if (m_view == value)
                    return;

                if (m_view != null)
                    m_view.Appearing -= View_Appeared;

                m_view = value;

                if (m_view != null)
                    m_view.Appearing += View_Appeared;
            }
        }

        // what a refresh does (reloads the view model's data)
        public Func<Task> RefreshTask { get; set; }

        public bool IsRefreshing
        {
            get { return m_isRefreshing; }
            set
            {
                m_isRefreshing = value;
                RaisePropertyChanged(nameof(IsRefreshing));
            }
        }

        public DateTime LastUpdateTime
        {
            get { return m_lastUpdateTime; }
            set
            {
                m_lastUpdateTime = value;
                RaisePropertyChanged(nameof(LastUpdateTime));
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                return new Command(async () =>
                {
                    await Refresh();
                });
            }
        }

        protected virtual void View_Appeared(object sender, EventArgs e)
        {
            RefreshCommand.Execute(null);
        }

        // a data set this view model shows was updated
        protected virtual void RefreshDataComplete(object sender, DateTime updateTime)
        {
            LastUpdateTime = updateTime;
        }

        private async Task Refresh()
        {
            IsRefreshing = true;
            try
            {
                if (RefreshTask != null)
                {
                    await RefreshTask();
                }
                LastUpdateTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                LogService?.Application?.Error(GetType().Name, $"Refresh failed: {ex}");
            }
            finally
            {
                IsRefreshing = false;
            }
        }
    }
}
