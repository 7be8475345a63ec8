using System.Collections;
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// The list of accounts a user can act for (LoginView and HomePage): a PopupListContent titled "Select an Account" whose
    /// items are the Accounts; picking an account runs AcceptCommand with that AccountInfo; Cancel runs CancelCommand.
    /// </summary>
    public class AccountListContent : PopupListContent
    {
        public const string TitleText = "Select an Account";

        public static readonly BindableProperty AccountsProperty = BindableProperty.Create("Accounts", typeof(IEnumerable), typeof(AccountListContent), null, BindingMode.OneWay);

        public AccountListContent()
            : base(-1d)
        {
            Title = TitleText;
        }

        public IEnumerable Accounts
        {
            get { return (IEnumerable)GetValue(AccountsProperty); }
            set { SetValue(AccountsProperty, value); }
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == AccountsProperty.PropertyName)
            {
                Items = Accounts;
            }
        }
    }
}
