// Stand-in for Microsoft.Maui.Controls' views (Label, Image and ImageSource, ListView with its cells and
// DataTemplate, ScrollView, ActivityIndicator, DatePicker, Editor, Picker, Entry, Switch, Button, BoxView,
// IndicatorView, FormattedString, Span, ParameterAttribute): each keeps what is set on it; nothing is drawn. A button's
// SendClicked does what a click does.
using System;
using System.IO;
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls
{
    public class Label : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Label));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Label));
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(Label), TextAlignment.Start);
        public static readonly BindableProperty VerticalTextAlignmentProperty = BindableProperty.Create(nameof(VerticalTextAlignment), typeof(TextAlignment), typeof(Label), TextAlignment.Start);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(Label));
        private static readonly BindableProperty LineBreakModeProperty = BindableProperty.Create(nameof(LineBreakMode), typeof(LineBreakMode), typeof(Label), LineBreakMode.WordWrap);
        private static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Label));

        public Label()
        {
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public TextAlignment HorizontalTextAlignment
        {
            get { return (TextAlignment)GetValue(HorizontalTextAlignmentProperty); }
            set { SetValue(HorizontalTextAlignmentProperty, value); }
        }

        public TextAlignment VerticalTextAlignment
        {
            get { return (TextAlignment)GetValue(VerticalTextAlignmentProperty); }
            set { SetValue(VerticalTextAlignmentProperty, value); }
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public LineBreakMode LineBreakMode
        {
            get { return (LineBreakMode)GetValue(LineBreakModeProperty); }
            set { SetValue(LineBreakModeProperty, value); }
        }

        public Thickness Padding
        {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }
    }

    public class Image : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(Image));
        private static readonly BindableProperty AspectProperty = BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(Image), Aspect.AspectFit);

        public Image()
        {
        }

        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public Aspect Aspect
        {
            get { return (Aspect)GetValue(AspectProperty); }
            set { SetValue(AspectProperty, value); }
        }
    }

    // FromFile and FromStream keep what they are given; nothing is loaded.
    public abstract class ImageSource : Element
    {
        public static ImageSource FromFile(string file)
        {
            return new FileImageSource { File = file };
        }

        public static ImageSource FromStream(Func<Stream> stream)
        {
            return new StreamImageSource { Stream = stream };
        }
    }

    public sealed class FileImageSource : ImageSource
    {
        public string File { get; set; }
    }

    public sealed class StreamImageSource : ImageSource
    {
        public Func<Stream> Stream { get; set; }
    }

    public class ListView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(System.Collections.IEnumerable), typeof(ListView));
        private static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ListView));
        private static readonly BindableProperty RowHeightProperty = BindableProperty.Create(nameof(RowHeight), typeof(int), typeof(ListView), -1);
        private static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ListView));
        private static readonly BindableProperty FooterProperty = BindableProperty.Create(nameof(Footer), typeof(object), typeof(ListView));

        public ListView()
        {
        }

        public ListView([Parameter("CachingStrategy")] ListViewCachingStrategy cachingStrategy)
        {
            CachingStrategy = cachingStrategy;
        }

        public ListViewCachingStrategy CachingStrategy { get; }

        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;

        public System.Collections.IEnumerable ItemsSource
        {
            get { return (System.Collections.IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        // Setting a different item raises ItemSelected, as a selection does in MAUI.
        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set
            {
                var old = GetValue(SelectedItemProperty);
                SetValue(SelectedItemProperty, value);
                if (!Equals(old, value))
                {
                    // The index is always -1 here, whereas MAUI passes the item's position in the
                    // list.
                    ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(value, -1));
                }
            }
        }

        public int RowHeight
        {
            get { return (int)GetValue(RowHeightProperty); }
            set { SetValue(RowHeightProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public object Footer
        {
            get { return GetValue(FooterProperty); }
            set { SetValue(FooterProperty, value); }
        }

        // MAUI calls this for each row's cell it makes; no rows are made here.
        protected virtual void SetupContent(Cell content, int index)
        {
        }
    }

    public enum ListViewCachingStrategy
    {
        RetainElement = 0,
        RecycleElement = 1,
    }

    // Names the XAML attribute that a constructor parameter takes (x:Arguments / CachingStrategy).
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class ParameterAttribute : Attribute
    {
        public ParameterAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem, int selectedItemIndex)
        {
            SelectedItem = selectedItem;
            SelectedItemIndex = selectedItemIndex;
        }

        public object SelectedItem { get; }

        public int SelectedItemIndex { get; }
    }

    public class DataTemplate
    {
        private readonly Func<object> m_loadTemplate;

        public DataTemplate()
        {
        }

        public DataTemplate(Func<object> loadTemplate)
        {
            m_loadTemplate = loadTemplate;
        }

        public object CreateContent()
        {
            // A template made without a loader gives null here, whereas MAUI's CreateContent
            // throws InvalidOperationException when there is no loader.
            return m_loadTemplate?.Invoke();
        }
    }

    public abstract class Cell : Element
    {
    }

    public class ViewCell : Cell
    {
        public ViewCell()
        {
        }

        /// <summary>
        /// Setting View does not make the cell the view's Parent here, so the view takes no
        /// BindingContext from the cell; in MAUI the view becomes the cell's child and inherits it.
        /// </summary>
        public View View { get; set; }
    }

    public class ScrollView : View
    {
        public ScrollView()
        {
        }

        /// <summary>
        /// Content is a plain property here that does not become the ScrollView's child, so it
        /// inherits no BindingContext; in MAUI, Content is bindable and its view is parented to the
        /// ScrollView.
        /// </summary>
        public View Content { get; set; }
    }

    public class ActivityIndicator : View
    {
        /// <summary>
        /// Only the bindable property is declared here; there is no IsRunning accessor as on MAUI's
        /// ActivityIndicator.
        /// </summary>
        public static readonly BindableProperty IsRunningProperty = BindableProperty.Create("IsRunning", typeof(bool), typeof(ActivityIndicator));

        public ActivityIndicator()
        {
        }
    }

    public class DatePicker : View
    {
        public static readonly BindableProperty DateProperty = BindableProperty.Create("Date", typeof(DateTime), typeof(DatePicker), DateTime.Today, BindingMode.TwoWay);
        public static readonly BindableProperty FormatProperty = BindableProperty.Create("Format", typeof(string), typeof(DatePicker), "d");
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create("FontFamily", typeof(string), typeof(DatePicker));
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create("FontSize", typeof(double), typeof(DatePicker));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create("TextColor", typeof(Color), typeof(DatePicker));

        public DatePicker()
        {
        }
    }

    public class Editor : View
    {
        public Editor()
        {
        }
    }

    public class Picker : View
    {
        public Picker()
        {
        }
    }

    public class Entry : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Entry));

        public Entry()
        {
        }

        // what the user typed
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }

    public class Switch : View
    {
        public Switch()
        {
        }
    }

    public class Button : View
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(System.Windows.Input.ICommand), typeof(Button));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(Button));

        public Button()
        {
        }

        public System.Windows.Input.ICommand Command
        {
            get { return (System.Windows.Input.ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        // A click: runs the Command with the CommandParameter.
        public void SendClicked()
        {
            // CanExecute is asked on each click rather than followed through CanExecuteChanged,
            // and no Clicked event is raised; MAUI's SendClicked raises Clicked as well as running
            // the command.
            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command.Execute(CommandParameter);
            }
        }
    }

    public class BoxView : View
    {
        public BoxView()
        {
        }
    }

    public class IndicatorView : View
    {
        public IndicatorView()
        {
        }
    }

    public class FormattedString : Element
    {
        public FormattedString()
        {
        }
    }

    public class Span : Element
    {
        public Span()
        {
        }
    }
}
