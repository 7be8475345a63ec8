/*
 * Lays out a horizontal bar with a back-arrow image and a centred title label, styled from the
 * dynamic resources uiBarColor and labelHeaderStyle. The title label is kept in a field and
 * updated by OnPropertyChanged whenever Text changes. Tapping the back arrow calls OnBackClicked,
 * which runs Command with a null parameter if it can execute.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// The bar at the top of a page: a back arrow that runs Command and the page's title (Text).
    /// </summary>
    public class NavBar : StackLayout
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string), typeof(NavBar), null, BindingMode.OneWay);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(NavBar), null, BindingMode.OneWay);

        private readonly Image m_backImage;
        private readonly Label m_titleLabel;

        public NavBar()
        {
            Orientation = StackOrientation.Horizontal;
            Padding = new Thickness(10d, 5d, 10d, 5d);
            Spacing = 10d;
            HeightRequest = 50d;
            // A dynamic resource keeps following its key, so changing uiBarColor in the app
            // resources recolours bars that already exist.
            SetDynamicResource(VisualElement.BackgroundColorProperty, "uiBarColor");

            m_backImage = new Image
            {
                Source = ImageSource.FromFile("backarrow.png"),
                Aspect = Aspect.AspectFit,
                HeightRequest = 30d,
                WidthRequest = 30d,
                VerticalOptions = LayoutOptions.Center
            };
            m_backImage.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(OnBackClicked) });
            Children.Add(m_backImage);

            m_titleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            m_titleLabel.SetDynamicResource(VisualElement.StyleProperty, "labelHeaderStyle");
            Children.Add(m_titleLabel);
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // The label is not bound to Text, so this copy is how a title reaches it; until Text
            // is first set, the label stays empty.
            if (propertyName == TextProperty.PropertyName)
            {
                m_titleLabel.Text = Text;
            }
        }

        private void OnBackClicked()
        {
            var command = Command;
            // Command is read when the tap happens and gets null, since the bar has no item of its
            // own to pass.
            if (command != null && command.CanExecute(null))
            {
                command.Execute(null);
            }
        }
    }
}
