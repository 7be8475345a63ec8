using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Views
{
    // The members the code-built UploadDocumentsView (UploadDocumentsView.xaml.cs and .xaml.sourcegenerated.cs) names
    // and that a XAML compiler would have generated: the named elements and the expired-document row template.
    partial class UploadDocumentsView
    {
        private ContentPage Page;
        private ListView ExpiredDocumentList;

        // The ItemTemplate of ExpiredDocumentList: one row, which finds its styles and converters on this page
        // and then in the application's resources.
        private object LoadExpiredDocumentTemplate()
        {
            var template = new rf
            {
                parentValues = new object[] { this }
            };
            return template.LoadDataTemplate();
        }

        private sealed partial class rf
        {
            // The elements the template sits in, innermost first; FindResource looks in their Resources.
            internal object[] parentValues;
        }
    }
}
