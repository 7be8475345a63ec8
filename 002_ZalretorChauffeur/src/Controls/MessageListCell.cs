/*
 * Builds a message row once in the constructor: a check image, a column with the message's
 * creation time and topic, and a forward arrow. Tapping the check runs CheckClick; tapping the
 * text column or the arrow runs DetailsClick, so two recognizers share one command. Every tap goes
 * through Run, which passes the cell's BindingContext and does nothing when the command is null or
 * cannot execute.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// A row of the messages list (its BindingContext is a UserMessage): a check mark that runs CheckClick (mark as read)
    /// and the message's date and topic, which run DetailsClick (open it); both get the message.
    /// </summary>
    public class MessageListCell : ViewCell
    {
        public static readonly BindableProperty CheckClickProperty = BindableProperty.Create("CheckClick", typeof(ICommand), typeof(MessageListCell), null, BindingMode.OneWay);
        public static readonly BindableProperty DetailsClickProperty = BindableProperty.Create("DetailsClick", typeof(ICommand), typeof(MessageListCell), null, BindingMode.OneWay);

        public MessageListCell()
        {
            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10d, 5d, 10d, 5d),
                Spacing = 10d
            };

            var checkImage = new Image
            {
                Source = ImageSource.FromFile("check.png"),
                Aspect = Aspect.AspectFit,
                HeightRequest = 30d,
                WidthRequest = 30d,
                VerticalOptions = LayoutOptions.Center
            };
            // The lambda reads CheckClick when the tap happens, not when the cell is built, so a
            // binding applied later still takes effect.
            checkImage.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Run(CheckClick)) });
            row.Children.Add(checkImage);

            var textColumn = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0d,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            // Creation time shows as one line, month/day/year followed by the h:mm AM/PM time.
            textColumn.Children.Add(ListCellRow.BoundLabel("rowDateTimeStyle", new Binding("CreatedDate", stringFormat: "{0:MM/dd/yyyy h:mm tt}")));
            textColumn.Children.Add(ListCellRow.BoundLabel("actionEndRowTextStyle", new Binding("Topic")));

            textColumn.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Run(DetailsClick)) });
            row.Children.Add(textColumn);

            var arrow = new Image
            {
                Source = ImageSource.FromFile("fwdarrow_green.png"),
                Aspect = Aspect.AspectFit,
                HeightRequest = 20d,
                VerticalOptions = LayoutOptions.Center
            };
            // The arrow repeats the text column's recognizer, so a tap on either one opens the
            // message.
            arrow.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Run(DetailsClick)) });
            row.Children.Add(arrow);

            View = row;
        }

        public ICommand CheckClick
        {
            get { return (ICommand)GetValue(CheckClickProperty); }
            set { SetValue(CheckClickProperty, value); }
        }

        public ICommand DetailsClick
        {
            get { return (ICommand)GetValue(DetailsClickProperty); }
            set { SetValue(DetailsClickProperty, value); }
        }

        private void Run(ICommand command)
        {
            // CanExecute gets the same message that Execute would, so a command can refuse
            // particular messages.
            if (command != null && command.CanExecute(BindingContext))
            {
                command.Execute(BindingContext);
            }
        }
    }
}
