/*
 * Shows one job's details in a layout built in code: InitializeComponent puts an action picker, a
 * two-column grid of labels bound to view model properties and Prev/Next buttons into Content, and
 * the constructor then binds the page to a DetailsViewModel for the given id. Each appearance adds
 * a Help toolbar button and awaits the view model's initialization, and disappearing clears the
 * toolbar again. Styles, converters and status icons come by key from FindResource, which checks
 * the page's resources before the application's.
 */
using System;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MobileDriver.ViewModels;
using MobileDriver.ViewModels.Base;
using NorbeVel.Mobile.Core;
using MobileDriver.Pages.Base;
using LanguageExt;
using NorbeVel.Mobile.Core.Infrastructure.Controls;
using NorbeVel.Mobile.Core.Resources;
using Xamarin.Forms.Internals;
using Map = LanguageExt.Map;
using Plugin.Media;

namespace MobileDriver.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailsPage : BaseContentPage
    {
        /// <summary>
        /// Typed as BaseViewModel; the ViewModel property reads BindingContext instead, so both
        /// refer to the same object as long as BindingContext is not replaced.
        /// </summary>
        private readonly BaseViewModel _viewModel;

        public DetailsPage(int id)
        {
            // This is the private InitializeComponent further down, which builds the whole layout
            // in code rather than loading XAML.
            InitializeComponent();
            // The lookup only succeeds after InitializeComponent has registered the picker under
            // ChoicePickerName in this page's name scope, so these two lines must stay in this
            // order.
            ChoicePicker = this.FindByName<Picker>(ChoicePickerName);
            EnabledMenuSwipe = false;

            // The id chooses which job the view model shows.
            _viewModel = new DetailsViewModel(id);
            // Bindings created in InitializeComponent carry no source of their own, so they all
            // resolve once this context is set.
            BindingContext = _viewModel;
        }

        protected async override void OnAppearing()
        {
            // Added on every appearance, so it relies on OnDisappearing clearing the toolbar
            // first.
            ToolbarItems.Add(new ToolbarItem("Help", "help.png", new Action(async () =>
            {
                // Each tap pushes a new HelpPage.
                await NorbeVelApp.Navigation.PushAsync(new HelpPage());
            })));
            // The view model's process is awaited before base.OnAppearing runs. The page's
            // BindingContext must be a DetailsViewModel, or the cast in ViewModel throws.
            // Because the method is async void, a failure here cannot be caught by the caller.
            await ViewModel.InitializeAsync(CancellationToken.None);
            base.OnAppearing();
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Pairs with the Add in OnAppearing; without clearing, each return to this page would
            // add another Help button.
            ToolbarItems.Clear();
        }
        
        /// <summary>
        ///     TRUE when this picker already selected
        /// </summary>
        private bool isInternallySet;

        /// <summary>
        ///     Choice picker
        /// </summary>
        private Picker ChoicePicker { get; }

        /// <summary>
        ///     Name of choice picker
        /// </summary>
        private const string ChoicePickerName = "ChoicePicker";

        /// <summary>
        ///     VM
        /// </summary>
        private DetailsViewModel ViewModel => (DetailsViewModel) BindingContext;

        /// <summary>
        ///     Builds the page layout
        /// </summary>
        private void InitializeComponent()
        {
            BackgroundColor = Color.FromRgb(245, 245, 245);

            var highlightColor = Color.FromRgb(221, 221, 221);
            var gridLabelStyle = (Style) FindResource("GridLabelStyle");
            var whiteButtonStyle = (Style) FindResource("WhiteButtonStyle");

            var choicePicker = new InactiveFirstChoicePicker
            {
                HeightRequest = 50,
                Title = NorbeVelAppsResources.I_would_like_to
            };
            choicePicker.SetBinding(BindablePicker.ItemsSourceProperty, "OrderDetails");
            choicePicker.SetBinding(Picker.SelectedIndexProperty, "SelectedActionIndex");
            choicePicker.SetValue(InactiveFirstChoicePicker.FirstItemColorProperty, Color.Gray);
            choicePicker.SetValue(InactiveFirstChoicePicker.ItemsColorProperty, Color.White);

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName(ChoicePickerName, choicePicker);
            if (choicePicker.StyleId == null)
            {
                choicePicker.StyleId = ChoicePickerName;
            }

            var caret = new Image
            {
                Source = ImageSource.FromFile("caret.png"),
                HeightRequest = 10,
                InputTransparent = true
            };

            var pickerLayout = new RelativeLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End,
                HeightRequest = 50
            };
            pickerLayout.Children.Add(choicePicker, widthConstraint: Constraint.RelativeToParent(parent => parent.Width));
            pickerLayout.Children.Add(caret,
                Constraint.RelativeToParent(parent => parent.Width - 30),
                Constraint.Constant(22));

            var detailsGrid = new Grid { RowSpacing = 0, ColumnSpacing = 0 };
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            var rowHeights = new[]
            {
                Stars(3), Stars(3), Stars(2), Stars(2), Stars(2), Stars(2), Stars(2), Stars(2), Stars(2), Stars(4),
                new GridLength(0), Stars(3), Stars(3), Stars(2), Stars(2), Stars(2), Stars(2)
            };
            foreach (var height in rowHeights)
            {
                detailsGrid.RowDefinitions.Add(new RowDefinition { Height = height });
            }

            detailsGrid.Children.Add(PlaceInGrid(new Label
            {
                Text = NorbeVelAppsResources.Delivery_Address,
                Style = gridLabelStyle,
                FontAttributes = FontAttributes.Bold
            }, 0, 0));

            var fullNameLabel = CreateBoundLabel(gridLabelStyle, "FullName");
            fullNameLabel.BackgroundColor = highlightColor;
            detailsGrid.Children.Add(PlaceInGrid(fullNameLabel, 1, 0));

            var orderCodeLabel = CreateBoundLabel(gridLabelStyle, "OrderCode");
            orderCodeLabel.BackgroundColor = highlightColor;
            orderCodeLabel.FontAttributes = FontAttributes.Bold;
            detailsGrid.Children.Add(PlaceInGrid(orderCodeLabel, 1, 1));

            var addressLabel = CreateClickableLabel(gridLabelStyle, "Address", "OpenDriverAddressCommand");
            addressLabel.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("AddressStatus", converter: (IValueConverter) FindResource("AddressStatusConverter")));
            detailsGrid.Children.Add(PlaceInGrid(addressLabel, 2, 0));

            var statusStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(5, 0)
            };
            statusStack.Children.Add(CreateStatusImage("OutForDelivery", "IsOutForDelivery"));
            statusStack.Children.Add(CreateStatusImage("ArrivalCalled", "IsArrivalCalled"));
            statusStack.Children.Add(CreateStatusImage("ReturnCollected", "IsReturnCollected"));
            statusStack.Children.Add(CreateStatusImage("ReturnedToStore", "IsStoreOrWarehouseReturned"));
            statusStack.Children.Add(CreateStatusImage("CustomerSigned", "IsSignatureEntered"));
            statusStack.Children.Add(CreateStatusImage("FailedDelivery", "IsFailedOrder"));
            statusStack.Children.Add(CreateStatusImage("CancelledDelivery", "IsCancelled"));
            statusStack.Children.Add(CreateStatusImage("PhotoSent", "IsProofOfDeliverySubmitted"));
            statusStack.Children.Add(CreateStatusImage("SurveyCompleted", "IsSurveyCompleted"));
            detailsGrid.Children.Add(PlaceInGrid(statusStack, 2, 1));

            detailsGrid.Children.Add(PlaceInGrid(CreateBoundLabel(gridLabelStyle, "Company"), 3, 0));

            var stopNumberLabel = CreateBoundLabel(gridLabelStyle, "StopNumber");
            stopNumberLabel.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("IsTimeStop", converter: (IValueConverter) FindResource("TimeStopConverter")));
            detailsGrid.Children.Add(PlaceInGrid(stopNumberLabel, 3, 1));

            detailsGrid.Children.Add(PlaceInGrid(CreateBoundLabel(gridLabelStyle, "City"), 4, 0));

            var deliveryTimeLabel = CreateBoundLabel(gridLabelStyle, "DeliveryTime");
            deliveryTimeLabel.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("DeliveryTimeStatus", converter: (IValueConverter) FindResource("DeliveryTimeStatusConverter")));
            detailsGrid.Children.Add(PlaceInGrid(deliveryTimeLabel, 4, 1));

            detailsGrid.Children.Add(PlaceInGrid(CreateClickableLabel(gridLabelStyle, "MobilePhone", "MobilePhoneCallCommand"), 5, 0));
            detailsGrid.Children.Add(PlaceInGrid(CreateBoundLabel(gridLabelStyle, "Weight"), 5, 1));
            detailsGrid.Children.Add(PlaceInGrid(CreateClickableLabel(gridLabelStyle, "HomePhone", "HomePhoneCallCommand"), 6, 0));
            detailsGrid.Children.Add(PlaceInGrid(CreateBoundLabel(gridLabelStyle, "TotalItems"), 6, 1));
            detailsGrid.Children.Add(PlaceInGrid(CreateBoundLabel(gridLabelStyle, "TotalPackages"), 7, 1));
            detailsGrid.Children.Add(PlaceInGrid(CreateClickableLabel(gridLabelStyle, "WorkPhone", "WorkPhoneCallCommand"), 8, 0));
            detailsGrid.Children.Add(PlaceInGrid(CreateBoundLabel(gridLabelStyle, "ServiceType"), 9, 0));

            detailsGrid.Children.Add(PlaceInGrid(new Label
            {
                Text = NorbeVelAppsResources.Source_Address,
                FontAttributes = FontAttributes.Bold,
                Style = gridLabelStyle
            }, 11, 0));

            var signerNameLabel = CreateBoundLabel(gridLabelStyle, "SignerFullName");
            signerNameLabel.BackgroundColor = highlightColor;
            detailsGrid.Children.Add(PlaceInGrid(signerNameLabel, 12, 0));

            detailsGrid.Children.Add(PlaceInGrid(CreateClickableLabel(gridLabelStyle, "SignerAddress", "OpenSignerAddressCommand"), 13, 0));
            detailsGrid.Children.Add(PlaceInGrid(CreateBoundLabel(gridLabelStyle, "SignerCompany"), 14, 0));
            detailsGrid.Children.Add(PlaceInGrid(CreateBoundLabel(gridLabelStyle, "SignerCity"), 15, 0));
            detailsGrid.Children.Add(PlaceInGrid(CreateBoundLabel(gridLabelStyle, "SignerPhone"), 16, 0));

            var detailsStack = new StackLayout
            {
                Style = (Style) FindResource("StackStyle"),
                Spacing = 5
            };
            detailsStack.Children.Add(pickerLayout);
            detailsStack.Children.Add(new BoxView { Color = Color.Black, HeightRequest = 1 });
            detailsStack.Children.Add(detailsGrid);

            var mainGrid = new Grid { Style = (Style) FindResource("GridStyle") };
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Stars(3) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Stars(94) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Stars(3) });
            mainGrid.Children.Add(PlaceInGrid(detailsStack, 0, 1));

            var navigationGrid = new Grid();
            navigationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Stars(25) });
            navigationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Stars(50) });
            navigationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Stars(25) });

            var prevButton = new Button { Text = NorbeVelAppsResources.Prev, Style = whiteButtonStyle };
            prevButton.SetBinding(Button.CommandProperty, "PrevCommand");
            prevButton.SetBinding(VisualElement.IsVisibleProperty, "HasPrevOrder");
            navigationGrid.Children.Add(PlaceInGrid(prevButton, 0, 0));

            var nextButton = new Button { Text = NorbeVelAppsResources.Next, Style = whiteButtonStyle };
            nextButton.SetBinding(Button.CommandProperty, "NextCommand");
            nextButton.SetBinding(VisualElement.IsVisibleProperty, "HasNextOrder");
            navigationGrid.Children.Add(PlaceInGrid(nextButton, 0, 2));

            var navigationStack = new StackLayout { Style = (Style) FindResource("NextPreviousStackStyle") };
            navigationStack.Children.Add(new BoxView { Color = Color.Black, HeightRequest = 1 });
            navigationStack.Children.Add(navigationGrid);

            var rootGrid = new Grid();
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = Stars(88) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = Stars(12) });
            rootGrid.Children.Add(PlaceInGrid(mainGrid, 0, 0));
            rootGrid.Children.Add(PlaceInGrid(navigationStack, 1, 0));

            Content = rootGrid;
        }

        /// <summary>
        ///     Star sized grid length
        /// </summary>
        private static GridLength Stars(double value) => new GridLength(value, GridUnitType.Star);

        /// <summary>
        ///     Sets the grid cell of a view
        /// </summary>
        private static T PlaceInGrid<T>(T view, int row, int column) where T : View
        {
            // Row and column are attached properties. Returning the same view lets callers place
            // it and add it in one expression.
            Grid.SetRow(view, row);
            Grid.SetColumn(view, column);
            return view;
        }

        /// <summary>
        ///     Label whose text is bound to the given path
        /// </summary>
        private static Label CreateBoundLabel(Style style, string textPath)
        {
            var label = new Label { Style = style };
            // The binding path is resolved against the inherited BindingContext, so "FullName"
            // reads DetailsViewModel.FullName.
            label.SetBinding(Label.TextProperty, textPath);
            return label;
        }

        /// <summary>
        ///     Clickable label whose text and command are bound
        /// </summary>
        private static ClickableLabel CreateClickableLabel(Style style, string textPath, string commandPath)
        {
            var label = new ClickableLabel { Style = style };
            label.SetBinding(Label.TextProperty, textPath);
            // The command path names a view model command, such as OpenDriverAddressCommand for
            // the address label.
            label.SetBinding(ClickableLabel.CommandProperty, commandPath);
            return label;
        }

        /// <summary>
        ///     Status icon shown while the bound flag is set
        /// </summary>
        private Image CreateStatusImage(string sourceKey, string visibilityPath)
        {
            // The resource under sourceKey must be an ImageSource, or this cast throws.
            var image = new Image { Source = (ImageSource) FindResource(sourceKey) };
            // A bound false hides the icon, so the PhotoSent icon shows only while
            // IsProofOfDeliverySubmitted is true.
            image.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            return image;
        }

        /// <summary>
        ///     Looks a resource up in the page and then in the application
        /// </summary>
        private object FindResource(string key)
        {
            // Page resources are checked first, so a page-level key hides an application-level key
            // with the same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                // A hit in the page's own resources returns here without consulting
                // Application.Current.
                return value;
            }

            // If neither dictionary holds the key, the ResourceDictionary indexer throws instead
            // of returning null.
            return Application.Current.Resources[key];
        }
    }
}
