using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// A date picker whose text can be aligned (UploadDocumentsView centres the expiration date);
    /// HorizontalTextAlignment is null until set, which leaves the platform's alignment.
    /// </summary>
    public class CustomizedDatePicker : DatePicker
    {
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create("HorizontalTextAlignment", typeof(TextAlignment?), typeof(CustomizedDatePicker), null, BindingMode.OneWay);

        public TextAlignment? HorizontalTextAlignment
        {
            get { return (TextAlignment?)GetValue(HorizontalTextAlignmentProperty); }
            set { SetValue(HorizontalTextAlignmentProperty, value); }
        }
    }
}
