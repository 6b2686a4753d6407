/*
 * Drives the driver's main menu. It keeps order counts for a chosen delivery day, turns them into
 * progress ratios and label texts, and offers commands to view orders, mark every order out for
 * delivery and open the profile or an app update link. InitializeAsync runs the startup sequence.
 * Choosing a day in SelectedDeliveryDate announces the new date through MessagingCenter and
 * reloads both the counts and the order list. UpdateDataAsync and FetchOrdersAsync each take a
 * copy of _deliveryDate before their request and drop a reply for a date no longer chosen. Each
 * accepted load passes its results on to GPSAlertsService.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Net;
using System.Threading.Tasks;
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Environment;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;
using NorbeVel.Mobile.Core.Infrastructure.Helpers;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using NorbeVel.Mobile.Core.Infrastructure.Utils;
using NorbeVel.Mobile.Core.Resources;
using NorbeVel.Mobile.Core.Services;
using NorbeVel.Mobile.Core.Services.Contracts;
using NorbeVel.Mobile.Core.Services.Geolocation;
using NorbeVel.Mobile.Core.Services.Geolocation.Scenarios;
using Microsoft.AppCenter.Analytics;
using MobileDriver.Infrastructure.Helpers;
using MobileDriver.Models.ServerResponse;
using MobileDriver.Pages;
using MobileDriver.Services;
using Color = Xamarin.Forms.Color;

namespace MobileDriver.ViewModels
{
    internal class MainMenuViewModel : Base.BaseViewModel, IInitializationRequiringViewModel
    {
        private readonly Xamarin.Forms.Command _allOrdersCommand;
        private readonly Xamarin.Forms.Command _viewOrdersCommand;
        private DateTime _deliveryDate;
        private Models.Order.OrdersInfoData _ordersInfo;
        /// <summary>
        /// Index into DeliveryDates: 0 is today, 1 yesterday, 2 tomorrow; AllOrdersCommand can only
        /// run while it is 0.
        /// </summary>
        private int _selectedDeliveryDate;
        /// <summary>
        /// Last weighted sum of the counts seen by CompleteProgress, used to tell when the label
        /// texts need rebuilding.
        /// </summary>
        private int _lastUpdatedCount;
        /// <summary>
        /// Label texts built by UpdateLanguage: entries 0 to 2 are captions, 3 to 6 the total, not
        /// loaded, late and complete counts, and 7 the profile title.
        /// </summary>
        private string[] _language;
        private System.Windows.Input.ICommand _editProfileCommand;
        private string _linkToUpdate;
        private bool _isButtonUpdateAvailable;
        private Color _profileButtonTextColor;
        private Color _profileButtonBackgroundColor;
        private Color _buttonUpdateBackgroundColor;
        private List<string> _deliveryDates;

        public string[] Language
        {
            get
            {
                return _language;
            }
            set
            {
                _language = value;
                OnPropertyChanged(nameof(Language));
            }
        }

        /// <summary>
        /// Created on first read and then reused; it pushes the user profile page.
        /// </summary>
        public System.Windows.Input.ICommand EditProfileCommand =>
            _editProfileCommand ?? (_editProfileCommand =
                new Xamarin.Forms.Command(
                async () => await EditProfileAsync()));

        public string LinkToUpdate
        {
            get => _linkToUpdate;
            set
            {
                _linkToUpdate = value;
                OnPropertyChanged(nameof(LinkToUpdate));
            }
        }

        public bool IsButtonUpdateAvailable
        {
            get => _isButtonUpdateAvailable;
            set
            {
                _isButtonUpdateAvailable = value;
                OnPropertyChanged(nameof(IsButtonUpdateAvailable));
            }
        }

        /// <summary>
        /// Opens LinkToUpdate, which CheckVersionAsync sets when the installed version is older
        /// than the server's; the link must be an absolute URI for the Uri constructor to accept
        /// it.
        /// </summary>
        public System.Windows.Input.ICommand UpdateAppCommand
        {
            get
            {
                return new Xamarin.Forms.Command(() =>
                {
                    Xamarin.Forms.Device.OpenUri(new Uri(LinkToUpdate));
                });
            }
        }

        public MainMenuViewModel()
        {
            // The profile button is blue with white text while Settings says the profile should be
            // updated, otherwise grey with black text.
            ProfileButtonTextColor = Settings.Instance.ShouldUpdateProfile ? Color.White : Color.Black;
            ProfileButtonBackgroundColor = Settings.Instance.ShouldUpdateProfile ? Constants.Blue : Constants.Grey;
            ButtonUpdateBackgroundColor = Constants.Green;
            _ordersInfo = new Models.Order.OrdersInfoData();
            // Builds Language and DeliveryDates before the first binding reads them.
            UpdateLanguage();
            _deliveryDate = DateTime.Now;
            // Subscribers to DeliveryDateChanged start out on today, the same day that
            // SelectedDeliveryDate index 0 stands for.
            Xamarin.Forms.MessagingCenter.Send<object, DateTime>(this, "DeliveryDateChanged", _deliveryDate);

            // Enabled only for today, while not busy and while the loaded count differs from the
            // total. With Total 12 and Loaded 12 it is off; with Loaded 9 it is on. Total is a
            // double and is converted to an int before the comparison.
            _allOrdersCommand = new Xamarin.Forms.Command(
                async () => await MarkAllOutForDeliveryAsync(),
                () => System.Convert.ToInt32(TotalItems) != _ordersInfo.Loaded && !IsBusy && _selectedDeliveryDate == 0);

            // Marks the view model busy while the orders page for the chosen date is pushed. The
            // continuation clears IsBusy once the push task ends, whether or not it succeeded.
            _viewOrdersCommand = new Xamarin.Forms.Command(async () =>
            {
                IsBusy = true;
                await NorbeVelApp.Navigation.PushAsync(new ViewOrdersPage(_deliveryDate))
                    .ContinueWith<bool>(task => IsBusy = false);

            },
                () => !IsBusy);
        }

        /// <summary>
        /// Compares the installed version with the server's version for the running platform, then
        /// shows or hides the update button. On a platform other than Android or iOS, or when the
        /// reply has no data, serverVersion stays null and the app counts as up to date.
        /// </summary>
        public async Task CheckVersionAsync()
        {

            var info = await HttpProvider.RestClient.GetAppVersionInfo();

            AppVersion serverVersion = null;
            if (info.Data != null)
            {
                if (Xamarin.Forms.Device.RuntimePlatform == "Android")
                {
                    serverVersion = new AppVersion(info.Data.AppVersionAndroid);
                }
                if (Xamarin.Forms.Device.RuntimePlatform == "iOS")
                {
                    serverVersion = new AppVersion(info.Data.AppVersionIOS);

                }
            }

            if (serverVersion != null && new AppVersion(Xamarin.Forms.DependencyService.Get<IDeviceInfoService>().VersionNumber) < serverVersion)
            {

                LinkToUpdate = Xamarin.Forms.Device.RuntimePlatform == "Android" ? info.Data.AndroidUpdateUrl : info.Data.IOSUpdateUrl;
                IsButtonUpdateAvailable = true;
                // The flag is stored in Settings and the navigation menu is rebuilt in both
                // branches, so the menu always follows the latest check.
                Settings.Instance.IsNotUpdatedApp = true;

                NavigationMenuPage.NavigationMenuInstance.UpdateMenu();
                return;
            }

            IsButtonUpdateAvailable = false;
            Settings.Instance.IsNotUpdatedApp = false;
            NavigationMenuPage.NavigationMenuInstance.UpdateMenu();
        }

        public System.Windows.Input.ICommand AllOrdersCommand => _allOrdersCommand;
        public System.Windows.Input.ICommand ViewOrdersCommand => _viewOrdersCommand;

        /// <summary>
        /// Counts come from the last accepted GetOrderInfo reply; before any reply they are those
        /// of a new OrdersInfoData.
        /// </summary>
        public double TotalItems => _ordersInfo.Total;

        public int NotLoadedItems => _ordersInfo.NotLoaded;
        /// <summary>
        /// Share of orders not yet loaded. The int count is divided by a double, so 3 of 12 gives
        /// 0.25. A zero total yields 1 instead of dividing by zero.
        /// </summary>
        public double NotLoadedProgress => ZeroComparisonUtil.IsZero(TotalItems) ? 1 : _ordersInfo.NotLoaded / TotalItems;

        public int LateItems => _ordersInfo.Late;
        /// <summary>
        /// Uses the same zero-total rule as NotLoadedProgress.
        /// </summary>
        public double LateProgress => ZeroComparisonUtil.IsZero(TotalItems) ? 1 : _ordersInfo.Late / TotalItems;

        public int CompleteItems => _ordersInfo.Complete;
        public double CompleteProgress
        {
            get
            {
                // The counts weighted by place act as a cheap change signal: when any count changes,
                // also when orders only move from one count to another, the label texts are rebuilt
                // so the numbers in Language stay current.
                int checkUpdateCount = (((((_ordersInfo.Complete * 31 + _ordersInfo.Total) * 31 + _ordersInfo.Late) * 31 + _ordersInfo.NotLoaded) * 31 + _ordersInfo.FailedOrder) * 31 + _ordersInfo.Incomplete) * 31 + _ordersInfo.Loaded;
                if (_lastUpdatedCount != checkUpdateCount)
                {
                    _lastUpdatedCount = checkUpdateCount;
                    UpdateLanguage();
                }
                // Uses the same zero-total rule; 9 complete of 12 gives 0.75. Because this getter
                // may rebuild Language, the labels follow each binding refresh of this property.
                return ZeroComparisonUtil.IsZero(TotalItems) ? 1 : _ordersInfo.Complete / TotalItems;
            }
        }

        public Color ProfileButtonTextColor
        {
            get { return _profileButtonTextColor; }
            set
            {
                _profileButtonTextColor = value;
                OnPropertyChanged(nameof(ProfileButtonTextColor));
            }
        }

        public Color ProfileButtonBackgroundColor
        {
            get { return _profileButtonBackgroundColor; }
            set
            {
                _profileButtonBackgroundColor = value;
                OnPropertyChanged(nameof(ProfileButtonBackgroundColor));
            }
        }

        public Color ButtonUpdateBackgroundColor
        {
            get { return _buttonUpdateBackgroundColor; }
            set
            {
                _buttonUpdateBackgroundColor = value;
                OnPropertyChanged(nameof(ButtonUpdateBackgroundColor));
            }
        }

        public List<string> DeliveryDates
        {
            get => _deliveryDates;
            set
            {
                _deliveryDates = value;
                OnPropertyChanged(nameof(DeliveryDates));
            }
        }

        /// <summary>
        /// Bound to the date picker; its values are indexes into DeliveryDates.
        /// </summary>
        public int SelectedDeliveryDate
        {
            get => _selectedDeliveryDate;
            set
            {
                if (_selectedDeliveryDate == value)
                {
                    return;
                }

                // -1 means no selection. The stored index is kept, but the property is still
                // re-announced and the date and data reloaded, so the picker goes back to the
                // current choice. If the stored index is already -1, nothing happens.
                if (value == -1)
                {
                    if (_selectedDeliveryDate == -1)
                    {
                        return;
                    }

                    value = _selectedDeliveryDate;
                }

                _selectedDeliveryDate = value;
                OnPropertyChanged(() => SelectedDeliveryDate);

                // Index 0 is now, 1 is the same time a day earlier, 2 a day later. Any other value
                // throws, but only after the index has been stored and announced.
                if (value == 0)
                {
                    _deliveryDate = DateTime.Now;
                }
                else if (value == 1)
                {
                    _deliveryDate = DateTime.Now.AddDays(-1);
                }
                else if (value == 2)
                {
                    _deliveryDate = DateTime.Now.AddDays(1);
                }
                else
                {
                    throw new ArgumentException("Wrong date selected");
                }
                Xamarin.Forms.MessagingCenter.Send<object, DateTime>(this, "DeliveryDateChanged", _deliveryDate);
                // Both loads are started without awaiting, so the setter returns before data
                // arrives; a load for a date no longer chosen is dropped.
                UpdateDataAsync();
                FetchOrdersAsync();
            }
        }

        /// <summary>
        /// Asks the server to set every order of _deliveryDate to out for delivery from the
        /// warehouse, sending order id 0 and the device position.
        /// </summary>
        private async Task MarkAllOutForDeliveryAsync()
        {
            Analytics.TrackEvent("MainMenuPage.MarkAllOutForDelivery", new Dictionary<string, string> {
                {"DeliveryDate", DeliveryDates[SelectedDeliveryDate] }
            });

            IsBusy = true;

            var checker = new GeolocationPermissionCheck(
                NorbeVelApp.Toasts,
                Xamarin.Forms.DependencyService.Get<IGeolocationPermissionChecker>(),
                App.GeolocationService);

            // If the location check fails, nothing is sent and the busy flag is cleared.
            if (!await checker.ExecuteAsync())
            {
                IsBusy = false;
                return;
            }

            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {
                // With no position, the request goes out with 0.0 for both coordinates.
                var position = await App.GeolocationService.GetPositionAsync().UnwrapOrDefaultAsync();
                // The date is sent as a short date string in Constants.DefaultCulture, not in the
                // device culture.
                var response = await HttpProvider.RestClient.UpdateOrderStatus(0, Models.Enums.OrderStatusEnum.OutForDeliveryAllFromWarehouse, position?.Latitude ?? 0.0, position?.Longitude ?? 0.0, _deliveryDate.ToString("d", new System.Globalization.CultureInfo(Constants.DefaultCulture)));

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.AllOrdersAreMarkedAsOutMessage, NotificationType.Success, toastDurationDelay: 3);
                    // The counts, this button and the alerts' orders follow the server's new state.
                    await UpdateDataAsync();
                    await FetchOrdersAsync();
                }
                else
                {
                    NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.Update_failed, NotificationType.Failure, toastDurationDelay: 3);
                }
                IsBusy = false;
            }
        }

        /// <summary>
        /// Loads the order counts for the chosen date and republishes every property.
        /// </summary>
        public async Task UpdateDataAsync()
        {
            var deliveryDate = _deliveryDate;
            var response = await HttpProvider.RestClient.GetOrderInfo(deliveryDate);
            // A date chosen meanwhile has its own load, whose counts are the ones to keep.
            if (deliveryDate != _deliveryDate)
            {
                return;
            }

            // ProcessServerResponse receives the status code together with the update to apply.
            // That update stores the counts, raises TotalItems and then all properties, and
            // re-evaluates AllOrdersCommand.
            ProcessServerResponse(response.StatusCode, () =>
            {
                _ordersInfo = response.OrdersData;
                OnPropertyChanged(() => TotalItems);
                OnAllPropertiesChanged();
                _allOrdersCommand.ChangeCanExecute();
            });

            // These lines run after the stale check whatever the status code, so the alerts
            // service gets _ordersInfo as it stands after this reply.
            GPSAlertsService.WarehouseLatitude = _ordersInfo.WarehouseLatitude;
            GPSAlertsService.WarehouseLongitude = _ordersInfo.WarehouseLongitude;

            GPSAlertsService.OrdersInfo = _ordersInfo;
            // Not awaited: the location alert check continues while this method returns.
            StartFirstAlertAsync();
        }

        /// <summary>
        /// Loads the order list for the chosen date and hands it to GPSAlertsService as item view
        /// models.
        /// </summary>
        public async Task FetchOrdersAsync()
        {
            // DeliveryDates[SelectedDeliveryDate] is the label of the chosen day; index 2, for
            // example, gives the Tomorrow text.
            Analytics.TrackEvent("MainMenuPage.LoadOrders", new Dictionary<string, string> {
                {"DeliveryDate", DeliveryDates[SelectedDeliveryDate] }
            });

            var deliveryDate = _deliveryDate;
            var response = await HttpProvider.RestClient.GetOrderList(deliveryDate);
            if (deliveryDate != _deliveryDate)
            {
                return;
            }
            var items = new ObservableCollection<OrderItemViewModel>();

            // With no Orders in the reply, the alerts service receives an empty list.
            if (response.Orders != null)
            {
                ProcessServerResponse(response.StatusCode, () =>
                {
                    foreach (var order in response.Orders)
                    {
                        items.Add(new OrderItemViewModel(order));
                    }
                });
            }

            // A new collection is assigned on every accepted load, replacing the previous list.
            GPSAlertsService.OrdersList = new ObservableCollection<OrderItemViewModel>(items);
        }

        private async Task EditProfileAsync()
        {
            await NorbeVelApp.Navigation.PushAsync(new UserProfilePage());
        }

        /// <summary>
        /// Applies the language stored in application Properties under "Language", or "en" when
        /// none is stored, then rebuilds the label texts and day names.
        /// </summary>
        private void UpdateLanguage()
        {
            NorbeVelAppsResources.Culture = new System.Globalization.CultureInfo(Xamarin.Forms.Application.Current.Properties.ContainsKey("Language") ? Convert.ToString(Xamarin.Forms.Application.Current.Properties["Language"]) : "en");
            Language = new string[]{
                NorbeVelAppsResources.ViewOrdersForField,
                NorbeVelAppsResources.ViewOrdersField,
                NorbeVelAppsResources.AllOrdersOFDField,
                string.Format(NorbeVelAppsResources.TotalField + " {0:F0}", _ordersInfo.Total),
                string.Format(NorbeVelAppsResources.NotOutForDeliveryField + " {0:F0}", _ordersInfo.NotLoaded),//not loaded
                string.Format(NorbeVelAppsResources.LateField + " {0:F0}", _ordersInfo.Late),
                string.Format(NorbeVelAppsResources.CompleteField + " {0:F0}", _ordersInfo.Complete), NorbeVelAppsResources.ProfileTitle
            };

            // Order matters: positions 0, 1 and 2 are the indexes SelectedDeliveryDate maps to
            // today, yesterday and tomorrow.
            DeliveryDates = new List<string>
            {
                NorbeVelAppsResources.Today,
                NorbeVelAppsResources.Yesterday,
                NorbeVelAppsResources.Tomorrow
            };
        }

        /// <summary>
        /// Runs the same location permission check as MarkAllOutForDeliveryAsync; its result is not
        /// used here.
        /// </summary>
        private async Task CheckGeolocationAsync()
        {
            var checker = new GeolocationPermissionCheck(
                NorbeVelApp.Toasts,
                Xamarin.Forms.DependencyService.Get<IGeolocationPermissionChecker>(),
                App.GeolocationService);

            await checker.ExecuteAsync();
        }

        private async Task StartFirstAlertAsync()
        {
            var position = await App.GeolocationService.GetPositionAsync().UnwrapOrDefaultAsync();

            // No position, or a zero longitude, means no position was obtained, so no alert check
            // is made.
            if (position == null || position.Longitude.Equals(0))
            {
                return;
            }

            // With no alert service instance, the check is skipped.
            App.GpsAlertServiceInstance?.CheckForLocationAlerts(position);
        }

        #region Implementation of IInitializationRequiringViewModel

        public bool IsInitialized { get; protected set; }

        /// <summary>
        /// Startup order: a first position request, label texts, the permission check, the version
        /// check, the counts and then the order list. All properties are raised again on the main
        /// thread before IsInitialized is set.
        /// </summary>
        public async Task<bool> InitializeAsync(System.Threading.CancellationToken cancellationToken)
        {
            await App.GeolocationService.GetPositionAsync();
            UpdateLanguage();
            await CheckGeolocationAsync();
            await CheckVersionAsync();
            await UpdateDataAsync();
            await FetchOrdersAsync();
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                OnAllPropertiesChanged();
            });

            IsInitialized = true;
            return true;
        }

        #endregion
    }

}
