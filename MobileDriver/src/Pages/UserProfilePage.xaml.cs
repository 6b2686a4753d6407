/*
 * Builds the user profile form entirely in code as a scrolling two-column grid of entries,
 * pickers, a switch, an image and two buttons, each bound by path to the UserProfileViewModel set
 * in the constructor. InitializeComponent creates every view and places it with AddToGrid, and
 * helper methods build the repeated pieces: captions, entry rows with an optional red star, and
 * pickers overlaid with a caret image. Captions and button texts bind to indexed Language paths,
 * so their text comes from the view model. Button styles are looked up by key, in page resources
 * first and then application resources.
 */
using System.Collections.Generic;
using NorbeVel.Mobile.Core.Infrastructure.Controls;
using MobileDriver.Infrastructure.Helpers;
using MobileDriver.Pages.Base;
using MobileDriver.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserProfilePage : BaseContentPage
    {
        public UserProfilePage()
        {
            // The bindings created here only name paths, so they resolve once the view model is
            // assigned as BindingContext below.
            InitializeComponent();
            EnabledMenuSwipe = false;
            // The code-built layout below binds every field, list and command to this view model.
            BindingContext = new UserProfileViewModel();
        }

        /// <summary>
        /// The grid has 22 rows, and every AddToGrid row index must stay within 0–21. Row 20 is
        /// fixed at 250 units for the profile image; the others share space equally.
        /// </summary>
        private void InitializeComponent()
        {
            this.SetBinding(TitleProperty, "Language[10]");

            var grid = new Grid { Margin = new Thickness(25, 5, 25, 15) };
            for (int row = 0; row < 22; row++)
            {
                grid.RowDefinitions.Add(new RowDefinition
                {
                    Height = row == 20 ? new GridLength(250) : new GridLength(1, GridUnitType.Star)
                });
            }
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var nameHeader = CreateCaption("Language[0]");
            nameHeader.FontSize = 18;
            nameHeader.VerticalOptions = LayoutOptions.End;
            nameHeader.Margin = new Thickness(0, 0, 0, 5);
            AddToGrid(grid, nameHeader, 0, 0, 2);

            var firstNameRow = CreateEntryRow("FirstName", true);
            firstNameRow.HorizontalOptions = LayoutOptions.FillAndExpand;
            AddToGrid(grid, firstNameRow, 1, 0, 2);

            AddToGrid(grid, CreateEntryRow("LastName", true), 2, 0, 2);

            var addressHeader = CreateCaption("Language[1]");
            addressHeader.Margin = new Thickness(0, 10, 0, 0);
            addressHeader.FontSize = 18;
            AddToGrid(grid, addressHeader, 3, 0, 2);

            AddToGrid(grid, CreateEntryRow("Address1", true), 4, 0, 2);
            AddToGrid(grid, CreateEntryRow("Address2", false), 5, 0, 2);
            AddToGrid(grid, CreateEntryRow("City", true), 6, 0, 2);

            AddToGrid(grid, CreateRequiredPickerRow("StatesAndProvinces", "SelectedState"), 7, 0, 1);
            AddToGrid(grid, CreateEntryRow("PostalCode", true), 7, 1, 1);

            AddToGrid(grid, CreateRequiredPickerRow("Countries", "SelectedCountry"), 8, 0, 1);
            AddToGrid(grid, CreatePicker("TimeZoneCodes", "SelectedTimeZone", 1, -30), 8, 1, 1);

            AddToGrid(grid, CreateEntryRow("HomePhone", true), 9, 0, 2);
            AddToGrid(grid, CreateEntryRow("MobilePhone", true), 10, 0, 2);

            var emailEntry = new Entry();
            emailEntry.SetBinding(Entry.TextProperty, "Email");
            AddToGrid(grid, emailEntry, 11, 0, 2);

            var notificationCaption = CreateCaption("Language[11]");
            notificationCaption.VerticalOptions = LayoutOptions.Center;
            AddToGrid(grid, notificationCaption, 12, 0, 1);

            var notificationSwitch = new CustomSwitch { VerticalOptions = LayoutOptions.Center };
            notificationSwitch.SetBinding(Switch.IsToggledProperty, "IsNotificate", BindingMode.TwoWay);
            notificationSwitch.SetValue(CustomSwitch.SwitchOnColorProperty, Constants.Blue);
            notificationSwitch.SetValue(CustomSwitch.SwitchThumbColorProperty, Color.White);
            AddToGrid(grid, notificationSwitch, 12, 1, 1);

            AddPreferenceRow(grid, 13, "Language[2]", "Languages", "SelectedLanguage");
            AddPreferenceRow(grid, 14, "Language[3]", "RouteStartTimes", "SelectedRouteStartTime");
            AddPreferenceRow(grid, 15, "Language[4]", "MaxLoadWeights", "SelectedMaxWeight");
            AddPreferenceRow(grid, 16, "Language[5]", "MaxLoadVolumes", "SelectedMaxVolume");
            AddPreferenceRow(grid, 17, "Language[6]", "AverageDeliveryTimes", "SelectedAverageDeliveryTime");
            AddPreferenceRow(grid, 18, "Language[7]", "AverageServiceTimes", "SelectedAverageServiceTime");

            var saveButton = new Button();
            saveButton.SetBinding(Button.TextProperty, "Language[8]");
            saveButton.Style = FindStyle("ButtonStyle");
            saveButton.SetBinding(Button.CommandProperty, "SaveProfileCommand");
            AddToGrid(grid, saveButton, 19, 0, 2);

            var profileImage = new Image();
            profileImage.SetBinding(Image.SourceProperty, "ProfileImage");
            AddToGrid(grid, profileImage, 20, 0, 2);

            var uploadButton = new Button();
            uploadButton.SetBinding(Button.TextProperty, "Language[9]");
            uploadButton.Style = FindStyle("ButtonStyle");
            uploadButton.SetBinding(Button.CommandProperty, "UploadImageCommand");
            AddToGrid(grid, uploadButton, 21, 0, 2);

            Content = new ScrollView
            {
                Orientation = ScrollOrientation.Vertical,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                Content = grid
            };
        }

        /// <summary>
        /// A columnSpan of 2 stretches the view across both columns.
        /// </summary>
        private static void AddToGrid(Grid grid, View view, int row, int column, int columnSpan)
        {
            // Row, column and span are attached properties that the grid reads during layout.
            Grid.SetRow(view, row);
            Grid.SetColumn(view, column);
            Grid.SetColumnSpan(view, columnSpan);
            grid.Children.Add(view);
        }

        /// <summary>
        /// A path such as "Language[0]" indexes the context's Language member, so the caption text
        /// follows the view model.
        /// </summary>
        private static Label CreateCaption(string textPath)
        {
            var caption = new Label();
            caption.SetBinding(Label.TextProperty, textPath);
            return caption;
        }

        private static Label CreateRequiredMark()
        {
            // A new label is built on each call because one view instance can't sit in two rows.
            return new Label
            {
                Text = "*",
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Red
            };
        }

        /// <summary>
        /// The entry expands to fill the row, and the star after it keeps its natural width at the
        /// right edge.
        /// </summary>
        private static StackLayout CreateEntryRow(string textPath, bool required)
        {
            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Fill
            };

            var entry = new Entry { HorizontalOptions = LayoutOptions.FillAndExpand };
            entry.SetBinding(Entry.TextProperty, textPath);
            row.Children.Add(entry);

            // Only required fields get the red star.
            if (required)
            {
                row.Children.Add(CreateRequiredMark());
            }

            return row;
        }

        /// <summary>
        /// The caret offset is -40 rather than -30 so the caret stays inside the narrowed picker.
        /// At width 200 the picker is 190 wide and the caret sits at x = 160.
        /// </summary>
        private static StackLayout CreateRequiredPickerRow(string itemsSourcePath, string selectedItemPath)
        {
            var row = new StackLayout { Orientation = StackOrientation.Horizontal };
            row.Children.Add(CreatePicker(itemsSourcePath, selectedItemPath, 0.95, -40));

            var mark = CreateRequiredMark();
            // The negative left margin pulls the star back against the narrowed picker.
            mark.Margin = new Thickness(-8, 0, 0, 0);
            row.Children.Add(mark);

            return row;
        }

        /// <summary>
        /// The picker and caret share one 50-unit-high RelativeLayout. widthFactor scales the
        /// picker's width and caretOffset places the caret relative to the layout's width.
        /// </summary>
        private static RelativeLayout CreatePicker(string itemsSourcePath, string selectedItemPath, double widthFactor, double caretOffset)
        {
            var layout = new RelativeLayout
            {
                HorizontalOptions = LayoutOptions.Start,
                HeightRequest = 50
            };

            var picker = new BindablePicker { HeightRequest = 50 };
            picker.SetBinding(BindablePicker.ItemsSourceProperty, itemsSourcePath);
            picker.SetBinding(BindablePicker.SelectedItemProperty, selectedItemPath);
            // A widthFactor below 1, such as 0.95, leaves room beside the picker for the required
            // star.
            RelativeLayout.SetWidthConstraint(picker, Constraint.RelativeToParent(parent => parent.Width * widthFactor));
            ((ICollection<View>)layout.Children).Add(picker);

            // InputTransparent lets taps on the caret fall through to the picker beneath it.
            var caret = new Image
            {
                Source = "caret.png",
                HeightRequest = 10,
                InputTransparent = true
            };
            // The caret's X is the parent width plus a negative offset, so it sits inside the
            // right edge. For example, width 200 with offset -30 puts it at x = 170.
            RelativeLayout.SetXConstraint(caret, Constraint.RelativeToParent(parent => parent.Width + caretOffset));
            // With a 10-unit caret this spans y 22 to 32 of the 50-unit layout, close to the
            // vertical middle.
            RelativeLayout.SetYConstraint(caret, Constraint.Constant(22));
            ((ICollection<View>)layout.Children).Add(caret);

            return layout;
        }

        /// <summary>
        /// Fills one row: a caption in column 0 and a full-width picker in column 1.
        /// </summary>
        private static void AddPreferenceRow(Grid grid, int row, string captionPath, string itemsSourcePath, string selectedItemPath)
        {
            var caption = CreateCaption(captionPath);
            caption.VerticalOptions = LayoutOptions.Center;
            AddToGrid(grid, caption, row, 0, 1);

            AddToGrid(grid, CreatePicker(itemsSourcePath, selectedItemPath, 1, -30), row, 1, 1);
        }

        private Style FindStyle(string key)
        {
            // The page's own resources win over application-wide ones. A value under the key that
            // is not a Style makes the cast throw.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (Style)value;
            }

            // The dictionary indexer throws if the key is missing here too.
            return (Style)Application.Current.Resources[key];
        }
    }
}
