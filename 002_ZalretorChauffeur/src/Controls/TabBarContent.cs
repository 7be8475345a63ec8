/*
 * A tab bar whose tabs each navigate to one view and which marks the tab of the view named in
 * CurrentView with a selected style. The fourth grid column, the market reservations tab, is shown
 * only while the active user is a vendor contact. This check runs once at construction and again
 * on every selected-account change. Tab handlers reset navigation to the root page before pushing
 * their view, unless that view is already current.
 */
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Zalretor.Chauffeur.Services;
using Zalretor.Chauffeur.Views;
using System;

namespace Zalretor.Chauffeur.Controls
{
	public partial class TabBarContent : StackLayout
	{
		/// <summary>
		/// Filled from this control's resources in the constructor and applied in
		/// OnPropertyChanged.
		/// </summary>
		Style tabBarSelectedButtonStyle;
		Style tabBarUnselectedButtonStyle;
		Style tabBarSelectedStackLayoutStyle, tabBarUnselectedStackLayoutStyle;
		
		/// <summary>
		/// Two-way bindable property with a null default; its PropertyName is what
		/// OnPropertyChanged compares against.
		/// </summary>
		public static readonly BindableProperty CurrentViewProperty = BindableProperty.Create("CurrentView", typeof(string), typeof(TabBarContent), null, BindingMode.TwoWay);

		DataAggregatorService m_aggregator;

		public TabBarContent()
		{
			// Must run first so that TabBarGrid, marketReservationsBox and the style resources
			// exist before they are used below.
			InitializeComponent();

			if (Entities.ApplicationContext.ActiveUser != null && Entities.ApplicationContext.ActiveUser.IsVendorContact)
			{
				// A star width of 1 shares the free width with the other star columns, while a
				// width of 0 collapses the column. Index 3 requires the grid to have at least four
				// column definitions.
				TabBarGrid.ColumnDefinitions[3].Width = new GridLength(1, GridUnitType.Star);
				marketReservationsBox.IsVisible = true;
			}
			else
			{
				TabBarGrid.ColumnDefinitions[3].Width = 0;
				marketReservationsBox.IsVisible = false;
			}

			// Re-applies the same vendor-contact rule whenever the selected account changes, since
			// the active user may then differ.
			Entities.ApplicationContext.SelectedAccountChanged += account =>
			{
				if (Entities.ApplicationContext.ActiveUser != null && Entities.ApplicationContext.ActiveUser.IsVendorContact)
				{
					TabBarGrid.ColumnDefinitions[3].Width = new GridLength(1, GridUnitType.Star);
					marketReservationsBox.IsVisible = true;
				}
				else
				{
					TabBarGrid.ColumnDefinitions[3].Width = 0;
					marketReservationsBox.IsVisible = false;
				}
			};

            // Each "as Style" cast yields null if the resource is not a Style.
            tabBarSelectedButtonStyle = this.Resources["tabBarSelectedButtonStyle"] as Style;
			tabBarUnselectedButtonStyle = this.Resources["tabBarUnselectedButtonStyle"] as Style;
			tabBarSelectedStackLayoutStyle = this.Resources["tabBarSelectedStackLayoutStyle"] as Style;
			tabBarUnselectedStackLayoutStyle = this.Resources["tabBarUnselectedStackLayoutStyle"] as Style;
		}

		protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
			// Style changes touch the UI, so they are queued to the main thread. Each property
			// change is checked, but only a CurrentView change does anything.
			MainThread.BeginInvokeOnMainThread(() =>
			{
				if (propertyName == CurrentViewProperty.PropertyName)
				{
					// For example, CurrentView "CurrentReservationsView" gives
					// currentReservationsBox the selected button style. A name matching none of
					// these changes nothing.
					if (CurrentView == "HomePage")
					{
						homeBox.Style = tabBarSelectedButtonStyle;
					}

					if (CurrentView == "ImmediateActionsView")
					{
						immediateActionsBox.Style = tabBarSelectedButtonStyle;
					}

					if (CurrentView == "CurrentReservationsView")
					{
						currentReservationsBox.Style = tabBarSelectedButtonStyle;
					}

					if (CurrentView == "MarketReservationsView")
					{
						// The market tab takes the stack-layout style rather than the button
						// style.
						marketReservationsBox.Style = tabBarSelectedStackLayoutStyle;
					}
					
					if(CurrentView == "DriverLocationView")
					{
						myLocationBox.Style = tabBarSelectedButtonStyle;
					}

				}
			});
		}

		#region tab clicks
		public void HomeClicked(Object sender, EventArgs e)
		{
			try
			{
				// Pops to the root without animation, then shows home; any exception from either
				// call is swallowed.
				OpenNETCF.MVVM.NavigationService.Navigation.PopToRootAsync(false);
				OpenNETCF.MVVM.NavigationService.ShowHome();
			}
			catch (Exception)
			{
				
			}
		}
		public void ImmediateActionsClicked(Object sender, EventArgs e)
		{
			// Compares the runtime type of the current view, so tapping the tab of the view
			// already shown does nothing. Otherwise it pops to the root and pushes the view, both
			// without animation.
			if (OpenNETCF.MVVM.NavigationService.CurrentView.GetType() != typeof(ImmediateActionsView))
			{
				OpenNETCF.MVVM.NavigationService.Navigation.PopToRootAsync(false);
				OpenNETCF.MVVM.NavigationService.NavigateForward<ImmediateActionsView>(false);
			}
			
		}

		public void CurrentReservationsClicked(Object sender, EventArgs e)
		{
			if (OpenNETCF.MVVM.NavigationService.CurrentView.GetType() != typeof(CurrentReservationsView))
			{
				OpenNETCF.MVVM.NavigationService.Navigation.PopToRootAsync(false);
				OpenNETCF.MVVM.NavigationService.NavigateForward<CurrentReservationsView>(false);
			}
		}

		public void MarketReservationsClicked(Object sender, EventArgs e)
		{
			if (OpenNETCF.MVVM.NavigationService.CurrentView.GetType() != typeof(MarketReservationsView))
			{
				OpenNETCF.MVVM.NavigationService.Navigation.PopToRootAsync(false);
				OpenNETCF.MVVM.NavigationService.NavigateForward<MarketReservationsView>(false);
			}
		}

		public void MessagesClicked(Object sender, EventArgs e)
		{
			if (OpenNETCF.MVVM.NavigationService.CurrentView.GetType() != typeof(MessagesView))
			{
				OpenNETCF.MVVM.NavigationService.Navigation.PopToRootAsync(false);
				OpenNETCF.MVVM.NavigationService.NavigateForward<MessagesView>(false);
			}
		}

		public void MyLocationClicked(object sender, EventArgs e)
		{
			if (OpenNETCF.MVVM.NavigationService.CurrentView.GetType() != typeof(DriverLocationView))
			{
				OpenNETCF.MVVM.NavigationService.Navigation.PopToRootAsync(false);
				OpenNETCF.MVVM.NavigationService.NavigateForward<DriverLocationView>(false);
			}
		}
		#endregion

		/// <summary>
		/// CLR wrapper over CurrentViewProperty, so setting it goes through the bindable-property
		/// system and triggers OnPropertyChanged.
		/// </summary>
		public string CurrentView
		{
			get { return (string)GetValue(CurrentViewProperty); }
			set { SetValue(CurrentViewProperty, value); }
		}
	}
}
