using System.Collections;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// The list of accounts a user can act for (LoginView and HomePage): picking an account runs AcceptCommand with that
    /// AccountInfo; Cancel runs CancelCommand.
    /// </summary>
    public class AccountListContent : StackLayout
    {
        public const string TitleText = "Select an Account";

        public static readonly BindableProperty AccountsProperty = BindableProperty.Create("Accounts", typeof(IEnumerable), typeof(AccountListContent), null, BindingMode.OneWay);
        public static readonly BindableProperty AcceptCommandProperty = BindableProperty.Create("AcceptCommand", typeof(ICommand), typeof(AccountListContent), null, BindingMode.OneWay);
        public static readonly BindableProperty CancelCommandProperty = BindableProperty.Create("CancelCommand", typeof(ICommand), typeof(AccountListContent), null, BindingMode.OneWay);

        private readonly ListView m_list;

        public AccountListContent()
        {
            Orientation = StackOrientation.Vertical;
            Padding = new Thickness(20d);
            Spacing = 10d;
            BackgroundColor = Colors.White;

            var titleLabel = new Label
            {
                Text = TitleText,
                HorizontalTextAlignment = TextAlignment.Center
            };
            titleLabel.SetDynamicResource(VisualElement.StyleProperty, "dataLabelStyle");
            Children.Add(titleLabel);

            m_list = new ListView();
            m_list.ItemSelected += OnItemSelected;
            Children.Add(m_list);

            var cancelLabel = new Label
            {
                Text = "Cancel",
                HorizontalOptions = LayoutOptions.Center
            };
            cancelLabel.SetDynamicResource(VisualElement.StyleProperty, "dataTextStyle");
            cancelLabel.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Run(CancelCommand, null)) });
            Children.Add(cancelLabel);
        }

        public IEnumerable Accounts
        {
            get { return (IEnumerable)GetValue(AccountsProperty); }
            set { SetValue(AccountsProperty, value); }
        }

        public ICommand AcceptCommand
        {
            get { return (ICommand)GetValue(AcceptCommandProperty); }
            set { SetValue(AcceptCommandProperty, value); }
        }

        public ICommand CancelCommand
        {
            get { return (ICommand)GetValue(CancelCommandProperty); }
            set { SetValue(CancelCommandProperty, value); }
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == AccountsProperty.PropertyName)
            {
                m_list.SetValue(ListView.ItemsSourceProperty, Accounts);
            }
        }

        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {
                return;
            }

            var account = e.SelectedItem;
            m_list.SelectedItem = null;
            Run(AcceptCommand, account);
        }

        private static void Run(ICommand command, object parameter)
        {
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }
    }
}
