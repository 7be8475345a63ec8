/*
 * Builds in code the list row for the upload-documents view: a ViewCell wrapping a grey vertical
 * stack with two horizontal rows of labels bound to the row's item. LoadDataTemplate creates and
 * binds the controls. FindResource supplies the named styles and converters they use, checking the
 * elements in parentValues first and the application's resources last.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Zalretor.Chauffeur.Views
{
    partial class UploadDocumentsView
    {
        private sealed partial class rf
        {
            /// <summary>
            /// Each call builds a new set of controls, so no label is shared between rows. All
            /// binding paths are resolved against the binding context of the row that receives the
            /// cell.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // The 10-unit left padding and light grey background surround the white info row
                // below, so a grey strip shows along its left edge.
                var rowLayout = new StackLayout
                {
                    Padding = new Thickness(10d, 0d, 0d, 0d),
                    BackgroundColor = new Color(0.93333334f, 0.93333334f, 0.93333334f, 1f),
                    Orientation = StackOrientation.Vertical
                };

                var infoLayout = new StackLayout
                {
                    BackgroundColor = Colors.White,
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.Center
                };

                var categoryLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                // Three of the info labels and the description label share the "SelectionValue"
                // style, looked up through FindResource like every other resource here.
                categoryLabel.SetValue(VisualElement.StyleProperty, FindResource("SelectionValue"));
                categoryLabel.SetBinding(Label.TextProperty, new Binding("CategoryName"));
                infoLayout.Children.Add(categoryLabel);

                var documentTypeLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    LineBreakMode = LineBreakMode.NoWrap
                };
                documentTypeLabel.SetValue(VisualElement.StyleProperty, FindResource("SelectionValue"));
                documentTypeLabel.SetBinding(Label.TextProperty, new Binding("DocumentType"));
                infoLayout.Children.Add(documentTypeLabel);

                var expirationLabel = new Label();
                expirationLabel.SetValue(VisualElement.StyleProperty, FindResource("SelectionValue"));
                // The binding's format string pads month and day to two digits and prints a
                // four-digit year; the red text colour is set directly and is not bound.
                expirationLabel.SetBinding(Label.TextProperty, new Binding("ExpirationDate", stringFormat: "{0:MM/dd/yyyy}"));
                expirationLabel.TextColor = Colors.Red;
                infoLayout.Children.Add(expirationLabel);

                rowLayout.Children.Add(infoLayout);

                var statusLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                var pendingLabel = new Label();
                // The label's text is fixed; only its visibility comes from ActiveFlag, passed
                // through the "NegateBooleanConverter" resource. The lookup result is cast
                // directly to IValueConverter.
                pendingLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ActiveFlag", converter: (IValueConverter)FindResource("NegateBooleanConverter")));
                pendingLabel.Text = "PENDING";
                pendingLabel.TextColor = Colors.Blue;
                statusLayout.Children.Add(pendingLabel);

                var associateLabel = new Label
                {
                    BackgroundColor = Colors.Transparent,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                // AssociateName feeds two bindings: visibility, through the "NotEmptyChecker"
                // converter, and the label text itself.
                associateLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("AssociateName", converter: (IValueConverter)FindResource("NotEmptyChecker")));
                associateLabel.LineBreakMode = LineBreakMode.NoWrap;
                associateLabel.MinimumWidthRequest = 150d;
                associateLabel.SetBinding(Label.TextProperty, new Binding("AssociateName"));
                statusLayout.Children.Add(associateLabel);

                var descriptionLabel = new Label
                {
                    Padding = new Thickness(5d, 0d, 5d, 0d),
                    BackgroundColor = Colors.Transparent
                };
                // The medium named font size is requested for the Label type, since GetType is
                // called on this label.
                descriptionLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, descriptionLabel.GetType());
                descriptionLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
                descriptionLabel.HorizontalTextAlignment = TextAlignment.Start;
                descriptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShortDescription", converter: (IValueConverter)FindResource("NotEmptyChecker")));
                descriptionLabel.SetValue(VisualElement.StyleProperty, FindResource("SelectionValue"));
                descriptionLabel.SetBinding(Label.TextProperty, new Binding("ShortDescription"));
                descriptionLabel.VerticalTextAlignment = TextAlignment.Start;
                // Unlike the other labels, this one has a fixed requested width of 300, alongside
                // its left-aligned text.
                descriptionLabel.WidthRequest = 300d;
                statusLayout.Children.Add(descriptionLabel);

                rowLayout.Children.Add(statusLayout);

                var cell = new ViewCell
                {
                    View = rowLayout
                };
                return cell;
            }

            /// <summary>
            /// Walks parentValues in order and returns the value from the first VisualElement whose
            /// Resources hold the key, skipping any entries that are not VisualElements. If none
            /// match, it falls back to the current application's resources. It returns null when
            /// the key is found nowhere or there is no current application.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (object parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources.TryGetValue(key, out object value))
                        {
                            return value;
                        }
                    }
                }

                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                {
                    return appValue;
                }

                return null;
            }
        }
    }
}
