/*
 * Shows the list of immediate actions held by the shared data aggregator and hands a chosen one to
 * the details view model. The constructor subscribes RefreshDataComplete to the aggregator's
 * update event and sets RefreshTask. Each refresh run by the base class therefore asks the
 * aggregator to update, and the resulting event copies its current value into ImmediateActions for
 * binding.
 */
using System.Windows.Input;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Services;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur.Views;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;


namespace Zalretor.Chauffeur.ViewModels
{
    class ImmediateActionsViewModel : RefreshableViewModelBase
    {
        public ImmediateActionsViewModel() 
        {
            m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();

            m_aggregator.ImmediateActions.Updated += this.RefreshDataComplete;
            this.View = NavigationService.GetRegisteredView(this);

            this.RefreshTask = () => m_aggregator.ImmediateActions.Update(false);

        }

        protected override void View_Appeared(object sender, EventArgs e)
        {
            // Marks the actions as seen each time the view appears, before the base appearance
            // handling runs.
            m_aggregator.MarkImmediateActionsAsSeen();

            base.View_Appeared(sender, e);
        }

        public ICommand NavBackClicked
        {
            get
            {
                return new Command(() =>
                {
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await NavigationService.NavigateBack(true);
                    });
                });
            }
        }

        public ImmediateAction ItemSelected
        {
            get => m_itemSelected;
            set
            {
                // Picking the item that is already selected does nothing, so no second survey
                // check starts.
                if (m_itemSelected == value)
                    return;

                IsBusy = true;

                m_itemSelected = value;
                RaisePropertyChanged(nameof(ItemSelected));

                // The details view model receives the selection here. IsBusy stays true until the
                // survey check task finishes, whether it succeeds or fails.
                var detailsViewModel = NavigationService.GetViewModelForView<ImmediateActionDetailsView>() as ImmediateActionDetailsViewModel;
                detailsViewModel.SelectedAction = m_itemSelected;
                detailsViewModel.ShowSurveysIfNeeded(false).ContinueWith(t => IsBusy = false);
            }
        }

        public ImmediateAction[] ImmediateActions
        {
            get => m_immediateActions;
            set
            {
                m_immediateActions = value;
                RaisePropertyChanged(nameof(ImmediateActions));
            }
        }

        protected override void RefreshDataComplete(object sender, DateTime updateTime)
        {
            try
            {
                // A null aggregator value sets the list to null. Any exception is logged as a
                // warning, and the base completion still runs.
                ImmediateActions = m_aggregator.ImmediateActions.Value?.ToArray();
            }
            catch (Exception ex)
            {
                LogService.Application.Warning("ImmediateActionsViewModel", $"View_Appearing: {ex.ToString()}");
            }

            base.RefreshDataComplete(sender, updateTime);
        }

        DataAggregatorService m_aggregator;
        ImmediateAction[] m_immediateActions;
        ImmediateAction m_itemSelected;
    }
}
