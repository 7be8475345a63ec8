/*
 * Builds the document upload page in code and binds its selection rows, date picker, image buttons
 * and save bar to the binding context; the popup list shows in place of the form and save bar
 * while ListIsVisible is true.
 */
using Zalretor.Chauffeur.Controls;
using Zalretor.Chauffeur.Helpers;
using Zalretor.Chauffeur.ViewModels;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using iOSPage = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page;

namespace Zalretor.Chauffeur.Views;

public partial class UploadDocumentsView : ContentPage
{
	public UploadDocumentsView()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Styles are looked up in the page resources first and then in the application resources, so
	/// styles that only the application defines must exist before this method runs.
	/// </summary>
	private void InitializeComponent()
	{
		INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
		NameScope.SetNameScope(this, nameScope);
		nameScope.RegisterName("Page", this);
		StyleId ??= "Page";

		var expiredDocumentList = new ListView();
		nameScope.RegisterName("ExpiredDocumentList", expiredDocumentList);
		expiredDocumentList.StyleId ??= "ExpiredDocumentList";

		Page = this;
		ExpiredDocumentList = expiredDocumentList;

		// Page resources
		var resources = new ResourceDictionary();
		Resources = resources;

		object FindResource(string key) =>
			resources.TryGetValue(key, out var value) ? value : Application.Current?.Resources[key];

		resources.Add("NotEmptyChecker", new NotEmptyChecker());

		var buttonImageStyle = new Style(typeof(Image))
		{
			BasedOn = (Style)FindResource("imageButtonStyle")
		};
		buttonImageStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 60d });
		buttonImageStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 60d });
		resources.Add("buttonImageStyle", buttonImageStyle);

		var imageLabelStyle = new Style(typeof(Label))
		{
			BasedOn = (Style)FindResource("normalLabelEx")
		};
		imageLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromArgb("#487a7b") });
		imageLabelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
		resources.Add("imageLblStyle", imageLabelStyle);

		var selectionLabelStyle = new Style(typeof(Label))
		{
			BasedOn = (Style)FindResource("normalLabelEx")
		};
		selectionLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
		resources.Add("SelectionLabel", selectionLabelStyle);

		var selectionValueStyle = new Style(typeof(Label))
		{
			BasedOn = selectionLabelStyle
		};
		selectionValueStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Colors.Black });
		selectionValueStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.White });
		selectionValueStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.EndAndExpand });
		selectionValueStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 200d });
		selectionValueStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 20d });
		selectionValueStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
		resources.Add("SelectionValue", selectionValueStyle);

		var selectionRowStyle = new Style(typeof(StackLayout));
		selectionRowStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });
		selectionRowStyle.Setters.Add(new Setter { Property = StackLayout.OrientationProperty, Value = StackOrientation.Horizontal });
		selectionRowStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 40d });
		resources.Add("SelectionRow", selectionRowStyle);

		var displayNameConverter = new DisplayNameConverter();
		resources.Add("DisplayNameConverter", displayNameConverter);
		var negateBooleanConverter = new NegateBooleanConverter();
		resources.Add("NegateBooleanConverter", negateBooleanConverter);

		SetValue(iOSPage.UseSafeAreaProperty, true);
		SetValue(VisualElement.BackgroundColorProperty, FindResource("backgroundColor"));

		// Page layout
		var root = new StackLayout();

		var navBar = new NavBar();
		navBar.SetBinding(NavBar.CommandProperty, "NavBackClicked");
		navBar.Text = "Import a Doc";
		root.Children.Add(navBar);

		var scrollView = new ScrollView
		{
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		var scrollContent = new StackLayout
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.FillAndExpand
		};

		var form = new StackLayout
		{
			Margin = new Thickness(10d),
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Spacing = 15d,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		form.SetBinding(VisualElement.IsVisibleProperty, new Binding("ListIsVisible", converter: negateBooleanConverter));

		// Expired documents
		var expiredSection = new StackLayout();
		var expiredTitle = new Label
		{
			Style = (Style)FindResource("SelectionLabel"),
			Text = "Expired Documents"
		};
		expiredSection.Children.Add(expiredTitle);

		expiredDocumentList.BackgroundColor = Colors.White;
		expiredDocumentList.HeightRequest = 150d;
		expiredDocumentList.SetBinding(ListView.ItemsSourceProperty, "ExpiredDocuments.Value");
		expiredDocumentList.RowHeight = 55;
		expiredDocumentList.ItemTemplate = new DataTemplate(LoadExpiredDocumentTemplate);
		expiredDocumentList.Footer = new Label();
		expiredSection.Children.Add(expiredDocumentList);
		form.Children.Add(expiredSection);

		StackLayout CreateSelectionRow(string visibilityPath, string title, string valuePath, string commandPath)
		{
			var row = new StackLayout();
			row.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
			row.Style = (Style)FindResource("SelectionRow");

			var titleLabel = new Label
			{
				Style = (Style)FindResource("SelectionLabel"),
				Text = title
			};
			row.Children.Add(titleLabel);

			var valueLabel = new Label
			{
				Style = (Style)FindResource("SelectionValue")
			};
			valueLabel.SetBinding(Label.TextProperty, new Binding(valuePath, converter: (IValueConverter)FindResource("DisplayNameConverter")));
			var tap = new TapGestureRecognizer();
			tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
			valueLabel.GestureRecognizers.Add(tap);
			row.Children.Add(valueLabel);

			return row;
		}

		form.Children.Add(CreateSelectionRow("ShowDocumentCategory", "Document Category", "SelectedDocumentCategory", "OnCategoryClicked"));
		form.Children.Add(CreateSelectionRow("ShowVehicleSelection", "Vehicle", "SelectedVehicle", "OnVehicleClicked"));
		form.Children.Add(CreateSelectionRow("ShowDriverSelection", "Driver", "SelectedDriver", "OnDriverClicked"));
		form.Children.Add(CreateSelectionRow("ShowDocumentType", "Document Type", "SelectedDocumentType", "OnTypeClicked"));

		// Expiration date
		var expirationRow = new StackLayout();
		expirationRow.SetBinding(VisualElement.IsVisibleProperty, "ShowExpirationDateSelection");
		expirationRow.Style = (Style)FindResource("SelectionRow");
		var expirationLabel = new Label
		{
			Style = (Style)FindResource("SelectionLabel"),
			Text = "Expiration Date"
		};
		expirationRow.Children.Add(expirationLabel);

		var expirationPicker = new CustomizedDatePicker
		{
			BackgroundColor = Colors.White
		};
		expirationPicker.SetBinding(DatePicker.DateProperty, "ExpirationDate");
		expirationPicker.SetValue(DatePicker.FontFamilyProperty, FindResource("fontFamily"));
		expirationPicker.SetValue(DatePicker.FormatProperty, "d");
		expirationPicker.SetValue(DatePicker.FontSizeProperty, 20d);
		expirationPicker.SetValue(View.HorizontalOptionsProperty, LayoutOptions.EndAndExpand);
		expirationPicker.SetValue(CustomizedDatePicker.HorizontalTextAlignmentProperty, (TextAlignment?)TextAlignment.Center);
		expirationPicker.SetValue(DatePicker.TextColorProperty, Colors.Black);
		expirationPicker.SetValue(VisualElement.WidthRequestProperty, 200d);
		expirationRow.Children.Add(expirationPicker);
		form.Children.Add(expirationRow);

		// Document image and capture buttons
		var imageGrid = new Grid
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		imageGrid.RowDefinitions.Add(new RowDefinition(GridLength.Star));
		imageGrid.RowDefinitions.Add(new RowDefinition(GridLength.Star));

		var documentImage = new Image
		{
			Aspect = Aspect.AspectFit
		};
		Grid.SetRow(documentImage, 1);
		documentImage.SetBinding(Image.SourceProperty, new Binding("DocumentImageSource", BindingMode.OneWay));
		documentImage.MaximumHeightRequest = 220d;
		imageGrid.Children.Add(documentImage);

		var captureArea = new StackLayout
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Spacing = 5d,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		Grid.SetRow(captureArea, 0);

		var captureButtons = new StackLayout
		{
			Orientation = StackOrientation.Horizontal,
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			Spacing = 200d,
			VerticalOptions = LayoutOptions.StartAndExpand
		};

		var cameraButton = new StackLayout
		{
			HorizontalOptions = LayoutOptions.StartAndExpand
		};
		var cameraImage = new Image
		{
			Source = ImageSource.FromFile("camera.png"),
			Style = (Style)FindResource("buttonImageStyle"),
			HeightRequest = 40d
		};
		var cameraTap = new TapGestureRecognizer();
		cameraTap.SetBinding(TapGestureRecognizer.CommandProperty, "OnCameraClicked");
		cameraImage.GestureRecognizers.Add(cameraTap);
		cameraButton.Children.Add(cameraImage);
		var cameraLabel = new Label
		{
			Style = (Style)FindResource("imageLblStyle"),
			Text = "Camera"
		};
		cameraButton.Children.Add(cameraLabel);
		captureButtons.Children.Add(cameraButton);

		var galleryButton = new StackLayout
		{
			HorizontalOptions = LayoutOptions.EndAndExpand
		};
		var galleryImage = new Image
		{
			Source = ImageSource.FromFile("gallery.png"),
			Style = (Style)FindResource("buttonImageStyle"),
			HeightRequest = 40d
		};
		var galleryTap = new TapGestureRecognizer();
		galleryTap.SetBinding(TapGestureRecognizer.CommandProperty, "OnGalleryClicked");
		galleryImage.GestureRecognizers.Add(galleryTap);
		galleryButton.Children.Add(galleryImage);
		var galleryLabel = new Label
		{
			Style = (Style)FindResource("imageLblStyle"),
			Text = "Gallery"
		};
		galleryButton.Children.Add(galleryLabel);
		captureButtons.Children.Add(galleryButton);
		captureArea.Children.Add(captureButtons);

		var busyArea = new StackLayout
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.End
		};
		var busyIndicator = new ActivityIndicator
		{
			TranslationX = 1d,
			TranslationY = 175d,
			ZIndex = 1,
			WidthRequest = 50d,
			HeightRequest = 50d,
			HorizontalOptions = LayoutOptions.CenterAndExpand
		};
		busyIndicator.SetBinding(VisualElement.IsEnabledProperty, new Binding("."));
		busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");
		busyIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");
		busyIndicator.VerticalOptions = LayoutOptions.CenterAndExpand;
		busyArea.Children.Add(busyIndicator);
		captureArea.Children.Add(busyArea);
		imageGrid.Children.Add(captureArea);
		form.Children.Add(imageGrid);
		scrollContent.Children.Add(form);

		// Selection popup
		var popupList = new PopupListContent();
		popupList.SetValue(PopupListContent.TitleProperty, "Please Select One");
		popupList.SetBinding(PopupListContent.AcceptCommandProperty, "OnAcceptClicked");
		popupList.SetBinding(PopupListContent.CancelCommandProperty, "OnCancelClicked");
		popupList.SetBinding(VisualElement.IsVisibleProperty, "ListIsVisible");
		popupList.SetBinding(PopupListContent.ItemsProperty, "ItemList");
		popupList.VerticalOptions = LayoutOptions.StartAndExpand;
		scrollContent.Children.Add(popupList);

		scrollView.Content = scrollContent;
		root.Children.Add(scrollView);

		// Save bar
		var saveBar = new StackLayout
		{
			VerticalOptions = LayoutOptions.End,
			MinimumHeightRequest = 60d
		};
		saveBar.SetDynamicResource(VisualElement.BackgroundColorProperty, "accentColor");
		saveBar.HorizontalOptions = LayoutOptions.FillAndExpand;
		saveBar.SetBinding(VisualElement.IsVisibleProperty, new Binding("ListIsVisible", converter: negateBooleanConverter));
		saveBar.Orientation = StackOrientation.Horizontal;
		var saveTap = new TapGestureRecognizer();
		saveTap.SetBinding(TapGestureRecognizer.CommandProperty, "OnSaveDocumentClicked");
		saveBar.GestureRecognizers.Add(saveTap);

		var saveLabel = new Label
		{
			Margin = new Thickness(20d, 20d, 20d, 20d),
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			Style = (Style)FindResource("labelHeaderStyle"),
			Text = "Save Document For Review",
			TextColor = Colors.White
		};
		saveBar.Children.Add(saveLabel);
		root.Children.Add(saveBar);

		Content = root;
	}
}
