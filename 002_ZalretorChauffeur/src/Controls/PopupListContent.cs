/*
 * Builds a vertical pick list in code: a title label, a ListView and a tappable Cancel label,
 * stacked in that order. The four bindable properties hold the state. OnPropertyChanged copies
 * Title into the label and Items into the list whenever either is set. Selecting a row clears the
 * selection and hands the row to AcceptCommand, while tapping Cancel hands null to CancelCommand.
 * Both go through Run, which skips a null command or one whose CanExecute returns false.
 */
using System.Collections;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// A pick list shown over a page: a title, the Items to pick from and a Cancel button. Picking an item runs
    /// AcceptCommand with that item (an ItemList in the app's pages); Cancel runs CancelCommand.
    /// </summary>
    public class PopupListContent : StackLayout
    {
        /// <summary>
        /// All four properties default to null and bind one way, so the control reads them from its
        /// source and never writes values back.
        /// </summary>
        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(PopupListContent), null, BindingMode.OneWay);
        public static readonly BindableProperty ItemsProperty = BindableProperty.Create("Items", typeof(IEnumerable), typeof(PopupListContent), null, BindingMode.OneWay);
        public static readonly BindableProperty AcceptCommandProperty = BindableProperty.Create("AcceptCommand", typeof(ICommand), typeof(PopupListContent), null, BindingMode.OneWay);
        public static readonly BindableProperty CancelCommandProperty = BindableProperty.Create("CancelCommand", typeof(ICommand), typeof(PopupListContent), null, BindingMode.OneWay);

        /// <summary>
        /// Kept as fields so OnPropertyChanged can push Title and Items into these children after
        /// construction.
        /// </summary>
        private readonly Label m_titleLabel;
        private readonly ListView m_list;

        /// <summary>
        /// The public constructor fixes the list at 300 device-independent units tall; a subclass
        /// can pass another height through the protected constructor.
        /// </summary>
        public PopupListContent()
            : this(300d)
        {
        }

        // listHeight: the list's HeightRequest (-1 lets the list take its own height)
        protected PopupListContent(double listHeight)
        {
            Orientation = StackOrientation.Vertical;
            Padding = new Thickness(20d);
            Spacing = 10d;
            BackgroundColor = Colors.White;

            m_titleLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center
            };
            m_titleLabel.SetDynamicResource(VisualElement.StyleProperty, "dataLabelStyle");
            Children.Add(m_titleLabel);

            m_list = new ListView
            {
                HeightRequest = listHeight
            };
            // ItemSelected is the only path from a row to AcceptCommand.
            m_list.ItemSelected += OnItemSelected;
            Children.Add(m_list);

            var cancelLabel = new Label
            {
                Text = "Cancel",
                HorizontalOptions = LayoutOptions.Center
            };
            cancelLabel.SetDynamicResource(VisualElement.StyleProperty, "dataTextStyle");
            // Cancel passes null as the parameter, so CancelCommand's CanExecute and Execute both
            // receive null.
            cancelLabel.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Run(CancelCommand, null)) });
            Children.Add(cancelLabel);
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public IEnumerable Items
        {
            get { return (IEnumerable)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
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

        /// <summary>
        /// Title and Items are copied into the children here rather than bound to them, so the
        /// label and list change only when these properties are set.
        /// </summary>
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == TitleProperty.PropertyName)
            {
                m_titleLabel.Text = Title;
            }
            else if (propertyName == ItemsProperty.PropertyName)
            {
                // Items goes to ItemsSource as given; a null Items leaves the list empty.
                m_list.SetValue(ListView.ItemsSourceProperty, Items);
            }
        }

        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem below raises ItemSelected again with a null item; this return
            // ends that second call, so AcceptCommand runs once per pick.
            if (e.SelectedItem == null)
            {
                return;
            }

            var item = e.SelectedItem;
            // Deselecting before running the command lets the same row be picked again; a row left
            // selected raises no new ItemSelected when tapped again.
            m_list.SelectedItem = null;
            Run(AcceptCommand, item);
        }

        /// <summary>
        /// Execute runs only when the command exists and its CanExecute returns true for the same
        /// parameter; otherwise the pick or tap is dropped.
        /// </summary>
        private static void Run(ICommand command, object parameter)
        {
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }
    }
}
