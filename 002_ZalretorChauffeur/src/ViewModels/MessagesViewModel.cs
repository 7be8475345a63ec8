/*
 * Backs a message list view with data from the DataAggregatorService's UserMessages source. The
 * constructor subscribes to that source's Updated event and sets RefreshTask to request an update.
 * When an update completes, RefreshDataComplete copies the current values into Messages. Choosing
 * a message stores it in SelectedMessage before navigating to the detail view, and MarkReadClicked
 * later acts on that stored message.
 */
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Entities.DispatchTracking;
using Zalretor.Chauffeur.Services;
using Zalretor.Chauffeur.Views;
using Microsoft.Maui.Controls;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using System;
using System.Linq;
using System.Windows.Input;
using Zalretor.Chauffeur.Extensions;
using Zalretor.Chauffeur.Services.Platform;

namespace Zalretor.Chauffeur.ViewModels
{
    internal class MessagesViewModel : RefreshableViewModelBase
    {
        private DataAggregatorService m_aggregator;
        private UserMessage[] m_messages;
        private UserMessage m_selectedMessage;

        public MessagesViewModel()
            : base()
        {
            // associate the service with the view
            m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();

            // wire up the service data event handler
            m_aggregator.UserMessages.Updated += RefreshDataComplete;

            // Register applies the DataTemplate with the ViewModel
            View = NavigationService.GetRegisteredView<MessagesViewModel>(this);

            // The refresh does not set Messages itself; new data arrives only through the Updated
            // handler wired above.
            RefreshTask = () => m_aggregator.UserMessages.Update(true);
        }

        public UserMessage[] Messages
        {
            get { return m_messages; }
            set
            {
                m_messages = value;
                RaisePropertyChanged(nameof(Messages));
            }
        }

        public UserMessage SelectedMessage
        {
            get { return m_selectedMessage; }
            set
            {
                m_selectedMessage = value;
                RaisePropertyChanged(nameof(SelectedMessage));
            }
        }

        public ICommand NavBackClicked
        {
            get
            {
                // Each read of this property builds a new Command instance.
                return new Command(() =>
                {
                    NavigationService.NavigateBack(animate: true);
                });
            }
        }

        public ICommand MessageDetailClicked
        {
            get
            {
                return new Command((o) =>
                {
                    // A parameter that is not a UserMessage, including null, is ignored, so
                    // nothing is selected and no navigation happens.
                    if (o is UserMessage msg)
                    {

                        // SelectedMessage is set before navigating, so MarkReadClicked acts on
                        // this message afterwards.
                        SelectedMessage = msg;
                        NavigationService.NavigateForward<MessageDetailView>();
                    }
                });
            }
        }

        public ICommand OnItemCheckClicked
        {
            get
            {
                return new Command((o) =>
                {

                    // The as cast yields null for any other parameter type, and MarkMessageAsRead
                    // skips null.
                    var item = o as UserMessage;

                    MarkMessageAsRead(item);
                });
            }
        }

        public ICommand MarkReadClicked
        {
            get
            {
                return new Command(() =>
                {
                    // If no message was ever selected, nothing is marked but the app still goes
                    // home.
                    MarkMessageAsRead(SelectedMessage);
                    NavigationService.ShowHome();
                });
            }
        }

        private void MarkMessageAsRead(UserMessage message)
        {

            if (message != null)
            {
                m_aggregator.MarkMessageAsRead(message);
            }
        }

        /// <summary>
        /// Messages becomes null when UserMessages or its Value is null, and otherwise holds a new
        /// array on each update.
        /// </summary>
        protected override void RefreshDataComplete(object sender, DateTime updateTime)
        {
            IsBusy = true;
            base.RefreshDataComplete(sender, updateTime);

            Messages = m_aggregator
                .UserMessages?
                .Value?
                .ToArray();

            IsBusy = false;
        }
    }
}
