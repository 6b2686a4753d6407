/*
 * Drives a driver's order details screen. It loads one order from the server, shows its
 * destination and signer fields, and builds the list of actions the driver may pick next from the
 * order's status flags. Picking an action through SelectedActionIndex runs Submit, which either
 * opens another page or posts a status change with the device position, then rebuilds the list and
 * moves the picker back to its placeholder. InitializeAsync must run first, because InitAsync sets
 * Order, fills the list and creates the commands the view binds to. Next and previous commands
 * reload this same instance for a neighbouring order id.
 */
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using NorbeVel.Mobile.Core.Infrastructure.Utils;
using NorbeVel.Mobile.Core.Resources;
using MobileDriver.Models.Enums;
using MobileDriver.Pages;
using MobileDriver.Pages.Details;
using MobileDriver.Services;
using MobileDriver.ViewModels.Base;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using NorbeVel.Mobile.Core.Services.Geolocation;
using Microsoft.AppCenter.Analytics;

namespace MobileDriver.ViewModels
{
    /// <summary>
    /// One instance serves a chain of orders, because it re-initializes in place when the driver
    /// steps to a neighbouring order.
    /// </summary>
    internal class DetailsViewModel : BaseOrderItemViewModel, IInitializationRequiringViewModel
    {
        /// <summary>
        /// Id used for every server call and every page opened from here. RefreshForOrder swaps it
        /// and restores it if the new order does not load.
        /// </summary>
        private int _id;
        /// <summary>
        /// Always entry 0 of the action list. Index 0 means no action, so Submit returns early for
        /// it.
        /// </summary>
        private readonly string _placeholderAction = NorbeVelAppsResources.Please_Select;

        public DetailsViewModel(int id)
        {
            _id = id;
        }

        /// <summary>
        /// Rebuilt from scratch by SetSelectionValues. SelectedActionIndex indexes into it, so the
        /// order of entries is what maps a picker position to an action.
        /// </summary>
        private List<string> _orderDetails;
        public List<string> OrderDetails => _orderDetails;

        /// <summary>
        /// Joins the destination company and second address line with a space, so two empty parts
        /// still give a single space.
        /// </summary>
        public string Company => Order.DestinationCompany + " " + Order.DestinationAddress2;

        public string MobilePhone
        {
            get
            {
                // Returns empty rather than null, so the call commands' can-execute check treats
                // the number as absent.
                if (Order == null || string.IsNullOrEmpty(Order.DestinationMobilePhone))
                {
                    return string.Empty;
                }
                // Groups each run of ten consecutive digits as 3-3-4, e.g. 5551234567 becomes
                // 555-123-4567. Text without such a run, such as an already dashed number, comes
                // back unchanged.
                return Regex.Replace(Order.DestinationMobilePhone, @"(\d{3})(\d{3})(\d{4})", "$1-$2-$3");
            }
        }
        
        public string Weight => Order.TotalWeightMeasurementSystemName;

        public string HomePhone
        {
            get
            {
                if (Order == null || string.IsNullOrEmpty(Order.DestinationHomePhone))
                {
                    return string.Empty;
                }
                // Same 3-3-4 grouping as MobilePhone.
                return Regex.Replace(Order.DestinationHomePhone, @"(\d{3})(\d{3})(\d{4})", "$1-$2-$3");
            }
        }

        public string WorkPhone
        {
            get
            {
                if (Order == null || string.IsNullOrEmpty(Order.DestinationWorkPhone))
                {
                    return string.Empty;
                }
                return Regex.Replace(Order.DestinationWorkPhone, @"(\d{3})(\d{3})(\d{4})", "$1-$2-$3");
            }
        }

        public string ServiceType => Order.ServiceType;

        public string SignerFullName => Order.SourceFirstName + " " + Order.SourceLastName;
        /// <summary>
        /// A null address is treated as empty and cut to at most 15 characters, e.g. "1234 Long
        /// Street Apt 5" becomes "1234 Long Stree".
        /// </summary>
        public string SignerAddress => (Order.SourceAddress1 ?? string.Empty).Length <= 15 ? (Order.SourceAddress1 ?? string.Empty) : (Order.SourceAddress1 ?? string.Empty).Substring(0, 15);
        public string SignerCompany => Order.SourceCompany + " " + Order.SourceAddress2;
        /// <summary>
        /// Formats as "City, ST, Postal". Missing parts still leave their commas, e.g. ", , 12345".
        /// </summary>
        public string SignerCity => Order.SourceCity + ", " + Order.SourceStateProvCode + ", " + Order.SourcePostalCode;
        public string SignerPhone => Order.SourcePhone;

        /// <summary>
        /// An id of 0 marks that there is no next order. HasPrevOrder uses the same rule for the
        /// previous order.
        /// </summary>
        public bool HasNextOrder => Order.NextOrderId != 0;

        public bool HasPrevOrder => Order.PreviousOrderId != 0;

        /// <summary>
        /// Starts at -1 and is set to 0 by the first SetDefaultTitleAndEnableSubmit.
        /// </summary>
        private int _selectedActionIndex = -1;
        public int SelectedActionIndex
        {
            get => _selectedActionIndex;
            set
            {
                _selectedActionIndex = value;

                OnPropertyChanged(() => SelectedActionIndex);

                // The >= -1 test passes for every value from -1 up. Once _submitEnabled is true,
                // any assignment, including -1, runs Submit.
                if (_selectedActionIndex >= -1 && _submitEnabled)
                {
                    Submit();
                }
            }
        }
        /// <summary>
        /// Fetches the order for _id and passes the status code to ProcessServerResponseAsync,
        /// along with a callback that installs the order, rebuilds the action list and caches the
        /// device position. The commands are then created, replacing any from an earlier load.
        /// </summary>
        async Task InitAsync()
        {
            var response = await HttpProvider.RestClient.GetOrderDetail(_id);

            await ProcessServerResponseAsync(
                response.StatusCode,
                async () =>
                {
                    // A null payload becomes an empty OrderData, so the bindings and
                    // SetSelectionValues, which throws on a null Order, have an object to read.
                    Order = response.OrderData ?? new Models.Order.OrderData();
                    OnAllPropertiesChanged();

                    SetSelectionValues();

                    // If the lookup gives no value, _position stays at its default and UpdateOrder
                    // falls back to 0,0.
                    _position = await App.GeolocationService.GetPositionAsync(false).UnwrapOrDefaultAsync();
                });

            SubmitCommand = new Command(Submit, () => !IsBusy);
            OpenDriverAddressCommand = new Command(OpenDriverAddress, () => !IsBusy);
            OpenSignerAddressCommand = new Command(OpenSignerAddress, () => !IsBusy);
            // Call commands are enabled only when the formatted number is non-empty. MakeCall also
            // receives the order id.
            MobilePhoneCallCommand = new Command(() => MakeCall(MobilePhone, _id), () => !IsBusy && !string.IsNullOrEmpty(MobilePhone));
            HomePhoneCallCommand = new Command(() => MakeCall(HomePhone, _id), () => !IsBusy && !string.IsNullOrEmpty(HomePhone));
            WorkPhoneCallCommand = new Command(() => MakeCall(WorkPhone, _id), () => !IsBusy && !string.IsNullOrEmpty(WorkPhone));
            // Both commands read the neighbour id from Order when executed, not when created, so
            // they follow whichever order is currently loaded.
            NextCommand = new Command(
                async () => await RefreshForOrder(Order.NextOrderId),
                () => !IsBusy);
            PrevCommand = new Command(
                async () => await RefreshForOrder(Order.PreviousOrderId),
                () => !IsBusy);
        }

        /// <summary>
        /// Builds the picker entries in a fixed order: placeholder, status steps, proof or fail,
        /// the three default views, then the service views. For example, an unsigned delivery that
        /// is out for delivery with no arrival call yet gives Please_Select, SendArrivalCall,
        /// SkipArrivalCall, FailOrder, ViewPackages, ViewNotes, ViewCalls, plus ViewServices and
        /// ViewAttachments for service orders.
        /// </summary>
        void SetSelectionValues()
        {
            if (Order == null)
            {
                throw new ArgumentNullException("Order value cannot be null");
            }

            // A new list each time means actions from an earlier state never linger, and the
            // placeholder keeps index 0.
            _orderDetails = new List<string> { _placeholderAction };

            // Status-step actions appear only while the order is neither signed nor failed.
            if (!Order.IsSignatureEntered && !Order.IsFailedOrder)
            {
                if (Order.IsReturn)
                {
                    AddSelectionsForReturns();
                }
                else
                {
                    AddSelectionsForDeliveries();
                }
            }

            // A signed order offers proof submission in place of failing. An unsigned order can
            // still be failed unless it already is.
            if (Order.IsSignatureEntered)
            {
                AddSelectionsForSubmitProof();
            }
            else
            {
                AddSelectionsForNonFailedOrder();
            }

            AddDefaultSelections();
            AddSelectionsForServiceOrder();
            OnPropertyChanged(() => OrderDetails);
            // The list has changed under the picker, so the selection goes back to the placeholder
            // without triggering Submit.
            SetDefaultTitleAndEnableSubmit();
        }

        private void SetDefaultTitleAndEnableSubmit()
        {
            // Clearing the flag first stops the assignment of 0 from calling Submit, and setting
            // it afterwards re-arms the picker for the driver's next choice.
            _submitEnabled = false;
            SelectedActionIndex = 0;
            _submitEnabled = true;
        }

        private void AddSelectionsForSubmitProof()
        {
            if (Order.IsSignatureEntered)
            {
                _orderDetails.Add(OrderDetailsEnum.SubmitProof);
                AddSelectionsForSurvey();
            }
        }

        private void AddSelectionsForSurvey()
        {
            // The survey is offered only next to the proof option, and only while it is enabled
            // and not yet completed.
            if (Order.UseSurvey && !Order.IsSurveyCompleted)
            {
                _orderDetails.Add(OrderDetailsEnum.CustomerSurvey);
            }
        }

        /// <summary>
        /// A return moves from collected to returned at a store or warehouse. Once either
        /// destination is set, no return step is added.
        /// </summary>
        private void AddSelectionsForReturns()
        {
            if (!Order.IsReturnCollected)
            {
                _orderDetails.Add(OrderDetailsEnum.ReturnCollected);
            }
            else
            {
                if (!Order.IsReturnedToStore && !Order.IsReturnedToWarehouse)
                {
                    _orderDetails.Add(OrderDetailsEnum.ReturnedToStore);
                    _orderDetails.Add(OrderDetailsEnum.ReturnedToWarehouse);
                }
            }
        }

        /// <summary>
        /// Deliveries go out for delivery, then send or skip the arrival call, then mark arrival
        /// and enter the signature. EnterSignature stays available after arrival is marked.
        /// </summary>
        private void AddSelectionsForDeliveries()
        {
            if (!Order.IsOutForDelivery)
            {
                _orderDetails.Add(OrderDetailsEnum.MarkOutForDelivery);
            }
            else
            {
                if (!Order.IsArrivalCalled && !Order.IsArrivalCallBypassed)
                {
                    _orderDetails.Add(OrderDetailsEnum.SendArrivalCall);
                    _orderDetails.Add(OrderDetailsEnum.SkipArrivalCall);

                }

                if (Order.IsArrivalCalled || Order.IsArrivalCallBypassed)
                {
                    if (!Order.IsDeliveryArrived)
                    {
                        _orderDetails.Add(OrderDetailsEnum.DeliveryArrived);
                    }
                    _orderDetails.Add(OrderDetailsEnum.EnterSignature);
                }
            }
        }

        private void AddSelectionsForNonFailedOrder()
        {
            if (!Order.IsFailedOrder)
            {
                _orderDetails.Add(OrderDetailsEnum.FailOrder);
            }
        }

        private void AddSelectionsForServiceOrder()
        {
            // The type name is compared in lower case, and a blank name counts as service, so
            // "Service" or an empty name both add these two views.
            if (string.IsNullOrWhiteSpace(Order.OrderTypeName) || Order.OrderTypeName.ToLower() == "service")
            {
                _orderDetails.Add(OrderDetailsEnum.ViewServices);
                _orderDetails.Add(OrderDetailsEnum.ViewAttachments);
            }
        }

        private void AddDefaultSelections()
        {
            _orderDetails.Add(OrderDetailsEnum.ViewPackages);
            _orderDetails.Add(OrderDetailsEnum.ViewNotes);
            _orderDetails.Add(OrderDetailsEnum.ViewCalls);
        }

        /// <summary>
        /// Runs the action at SelectedActionIndex. View actions push a page, while status actions
        /// post an update and rebuild the list. Actions are matched by string value, so an entry
        /// not handled here throws ArgumentException.
        /// </summary>
        private async void Submit()
        {
            // -1 is first moved to the placeholder, which makes the next check return.
            if (SelectedActionIndex == -1)
            {
                SetDefaultTitleAndEnableSubmit();
            }

            if (SelectedActionIndex == 0)
            {
                return;
            }

            IsBusy = true;
            // The index is resolved against the list as it stood when the picker selected it.
            var action = _orderDetails[SelectedActionIndex];

            // The event is tracked before the action runs, so declined prompts and rejected steps
            // are still recorded.
            Analytics.TrackEvent("ActionSelected", new Dictionary<string, string>()
            {
                { "OrderId", Order.OrderId.ToString() },
                { "Action", action }
            });

            switch (action)
            {
                case var _ when action == OrderDetailsEnum.ViewServices:
                    await NorbeVelApp.Navigation.PushAsync(new ViewServiceItemsPage(_id));
                    break;
                
                case var _ when action == OrderDetailsEnum.ReturnedToStore:
                    await NorbeVelApp.Navigation.PushAsync(new SignaturePage(_id, action));
                    break;

                case var _ when action == OrderDetailsEnum.ReturnedToWarehouse:
                    await NorbeVelApp.Navigation.PushAsync(new SignaturePage(_id, action));
                    break;
                
                case var _ when action == OrderDetailsEnum.ReturnCollected:
                    using (NorbeVelApp.LoadingService.GetLoadingHandle())
                    {
                        if (await UpdateOrder(OrderStatusEnum.ReturnCollected, "Order is marked as return collected."))
                        {
                            // Flags are set locally on success, so the rebuilt list advances to
                            // the next step without reloading the order.
                            Order.IsReturn = true;
                            Order.IsReturnCollected = true;
                        }
                        // The list is rebuilt even when the update fails, which also resets the
                        // picker.
                        SetSelectionValues();
                    }
                    break;

                case var _ when action == OrderDetailsEnum.MarkOutForDelivery:
                    // Guarded by the local flag, so a stale picker entry cannot send the status
                    // twice.
                    if (IsOutForDelivery)
                    {
                        NorbeVelApp.Toasts.ShowToastAsync(
                            NorbeVelAppsResources.ThisOrderHasAlreadyBeenUpdatedOutMessage,
                            NotificationType.Warning);
                    }
                    else
                    {
                        using (NorbeVelApp.LoadingService.GetLoadingHandle())
                        {
                            if (await UpdateOrder(
                                OrderStatusEnum.OutForDelivery,
                                "Order is marked as out for delivery."))
                            {
                                IsOutForDelivery = true;
                            }

                            SetSelectionValues();
                        }
                    }
                    break;

                case var _ when action == OrderDetailsEnum.SendArrivalCall:
                    // Arrival calls require the order to be out for delivery first.
                    if (!IsOutForDelivery)
                    {
                        NotifyOutForDeliveryNotSelected();
                        break;
                    }

                    if (Order.IsArrivalCalled)
                    {
                        NorbeVelApp.Toasts.ShowToastAsync(
                            NorbeVelAppsResources.ThisCustomerHasAlreadyReceivedMessage,
                            NotificationType.Warning);
                    }
                    else
                    {
                        using (NorbeVelApp.LoadingService.GetLoadingHandle())
                        {
                            if (
                                await UpdateOrder(
                                    OrderStatusEnum.ArrivalCalled,
                                    NorbeVelAppsResources.Customer_will_be_notified_that_delivery_will_be_arriving_within_30_minutes_))
                            {
                                // Success sets the local arrival flag, which the EnterSignature
                                // check reads.
                                IsArrivalCalled = true;
                            }

                            SetSelectionValues();
                        }
                    }
                    break;

                case var _ when action == OrderDetailsEnum.SkipArrivalCall:
                    if(!IsOutForDelivery)
                    {
                        NotifyOutForDeliveryNotSelected();
                        break;
                    }

                    if (Order.IsArrivalCalled)
                    {
                        NorbeVelApp.Toasts.ShowToastAsync(
                            NorbeVelAppsResources.ThisCustomerHasAlreadyReceivedMessage,
                            NotificationType.Warning);
                    }
                    else
                    {
                        using (NorbeVelApp.LoadingService.GetLoadingHandle())
                        {
                            if (await UpdateOrder(OrderStatusEnum.ArrivalCallBypassed,
                                NorbeVelAppsResources.Order_updated_with_arrival_call_was_bypassed))
                            {
                                // A bypass also sets IsArrivalCalled locally, so the repeat guard
                                // and EnterSignature treat the call step as done.
                                IsArrivalCalled = true;
                            }

                            SetSelectionValues();
                        }
                    }
                    break;

                case var _ when action == OrderDetailsEnum.EnterSignature:
                    if (!IsOutForDelivery)
                    {
                        NotifyOutForDeliveryNotSelected();
                        break;
                    }

                    // Signature entry requires the arrival call to have been sent or skipped.
                    if (!IsArrivalCalled && !Order.IsArrivalCallBypassed)
                    {
                        NorbeVelApp.Toasts.ShowToastAsync(
                            NorbeVelAppsResources.ThisCustomerHasNotReceivedAnArrivalMessage,
                            NotificationType.Warning);
                    }
                    else
                    {
                        // If the user declines the out-of-window prompt, the selection is reset
                        // and nothing else happens.
                        var result = await ValidateOrderInTimeFrame(action);
                        if (!result)
                        {
                            break;
                        }
                        // Signature entry begins on the disclaimer page.
                        await NorbeVelApp.Navigation.PushAsync(new DisclaimerPage(_id));
                    }
                    break;

                case var _ when action == OrderDetailsEnum.DeliveryArrived:
                    if(!IsOutForDelivery)
                    {
                        NorbeVelApp.Toasts.ShowToastAsync(
                            NorbeVelAppsResources.ThisOrderHasNotBeenMarkedOutMessage,
                            NotificationType.Warning);
                        return;
                    }

                    if (IsDeliveryArrived)
                    {
                        NorbeVelApp.Toasts.ShowToastAsync(
                            NorbeVelAppsResources.ThisOrderHasAlreadyBeenUpdatedMessage,
                            NotificationType.Warning);

                        return;
                    }

                    // Outside the delivery window, the driver must confirm before the status is
                    // sent.
                    var validationResult = await ValidateOrderInTimeFrame(action);

                    if (!validationResult)
                        break;

                    using (NorbeVelApp.LoadingService.GetLoadingHandle())
                    {
                        if (await UpdateOrder(OrderStatusEnum.DeliveryArrived,
                            NorbeVelAppsResources.Delivery_arrived_has_been_updated))
                        {
                            IsDeliveryArrived = true;
                        }
                        SetSelectionValues();
                    }
                    break;

                case var _ when action == OrderDetailsEnum.FailOrder:
                    await NorbeVelApp.Navigation.PushAsync(new FailDeliveryPage(_id));
                    break;
                
                case var _ when action == OrderDetailsEnum.ViewPackages:
                    await NorbeVelApp.Navigation.PushAsync(new ViewPackagesPage(_id));
                    break;

                case var _ when action == OrderDetailsEnum.ViewNotes:
                    await NorbeVelApp.Navigation.PushAsync(new ViewNotesPage(_id));
                    break;

                case var _ when action == OrderDetailsEnum.ViewCalls:
                    await NorbeVelApp.Navigation.PushAsync(new ViewCallsPage(_id));
                    break;

                case var _ when action == OrderDetailsEnum.ViewAttachments:
                    await NorbeVelApp.Navigation.PushAsync(new ViewAttachmentsPage(_id));
                    break;

                case var _ when action == OrderDetailsEnum.SubmitProof:
                    // Popping to root first leaves the proof page directly above the root rather
                    // than above this details page.
                    await NorbeVelApp.Navigation.PopToRootAsync();
                    await NorbeVelApp.Navigation.PushAsync(new SubmitProofPage(_id, ""));
                    break;

                case var _ when action == OrderDetailsEnum.CustomerSurvey:
                    await NorbeVelApp.Navigation.PopToRootAsync();
                    // The survey page receives the loaded Order object itself rather than the id.
                    await NorbeVelApp.Navigation.PushAsync(new SurveyPage(string.Empty, Order));
                    break;

                default:
                    throw new ArgumentException();
            }

            // Moves the picker back to the placeholder, so the same action can be picked again.
            SetDefaultTitleAndEnableSubmit();
            IsBusy = false;
        }

        /// <summary>
        /// Returns true without a prompt when the local time lies within the window, ends included.
        /// Otherwise it asks for confirmation. For example, with a window of 9:00 to 12:00 and a
        /// time of 8:30, the question uses arrived_early and "before". DateTime.Parse uses the
        /// current culture and throws FormatException on text it cannot read.
        /// </summary>
        private async Task<bool> ValidateOrderInTimeFrame(string action)
        {
            var start = DateTime.Parse(Order.DeliveryStartTime);
            var end = DateTime.Parse(Order.DeliveryEndTime);

            var currentTime = DateTime.Now;

            var isEarly = currentTime < start;
            var isLate = currentTime > end;

            if (!isEarly && !isLate)
            {
                return true;
            }

            var earlyOrLateMessage = isEarly ? NorbeVelAppsResources.arrived_early : NorbeVelAppsResources.arrived_late;
            var beforeOrAfter = isEarly ? NorbeVelAppsResources.Before.ToLowerInvariant() : NorbeVelAppsResources.After.ToLowerInvariant();
            // Any action other than DeliveryArrived is described as Enter Signature.
            var actionType = action == OrderDetailsEnum.DeliveryArrived ? NorbeVelAppsResources.Delivery_Arrived : NorbeVelAppsResources.Enter_Signature;

            var question = string.Format(NorbeVelAppsResources.This_order_will_be_updated_as__earlyOrLateMessage___Do_you_want_to_update__actionType___beforeOrAfter__delivery_time_frame_, earlyOrLateMessage, actionType, beforeOrAfter);

            // The driver's choice is returned as is, and the caller proceeds or stops on it.
            return await NorbeVelApp.Toasts.ShowConfirm(question,NorbeVelAppsResources.Continue, NorbeVelAppsResources.Back);
        }

        /// <summary>
        /// Posts the status with the cached position and a single-space last argument, shows a
        /// toast, and returns true only for HTTP 200. Any other status code counts as failure.
        /// </summary>
        private async Task<bool> UpdateOrder(OrderStatusEnum orderStatus, string successMessage)
        {
            if(_position == null)
            {
                // Without a position, the update is sent with 0,0 coordinates, and that value is
                // kept for later updates until the next load.
                _position = new Location { Latitude = 0.0, Longitude = 0.0 };
            }

            var response = await HttpProvider.RestClient.UpdateOrderStatus(_id, orderStatus,
                _position.Latitude, _position.Longitude, " ");

            if (response.StatusCode == HttpStatusCode.OK)
            {
                NorbeVelApp.Toasts.ShowToastAsync(successMessage, NotificationType.Success);
                return true;
            }

            NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.Update_failed, NotificationType.Failure);
            return false;
        }

        /// <summary>
        /// Builds a space-joined destination address and passes it with the coordinates to OpenMap.
        /// Coordinates that IsZero reports as zero are passed as exactly 0.0.
        /// </summary>
        private void OpenDriverAddress()
        {
            var address = Order.DestinationAddress1 + " " + Order.DestinationCity + " " + Order.DestinationStateProvCode + " " + Order.DestinationPostalCode;
            var latitude = Order.DestinationLatitude.IsZero() ? 0.0 : Order.DestinationLatitude;
            var longitude = Order.DestinationLongitude.IsZero() ? 0.0 : Order.DestinationLongitude;
            OpenMap(address, latitude, longitude);
        }

        /// <summary>
        /// Same as OpenDriverAddress, but with the source (signer) address and coordinates.
        /// </summary>
        private void OpenSignerAddress()
        {
            var address = Order.SourceAddress1 + " " + Order.SourceCity + " " + Order.SourceStateProvCode + " " + Order.SourcePostalCode;
            var latitude = Order.SourceLatitude.IsZero() ? 0.0 : Order.SourceLatitude;
            var longitude = Order.SourceLongitude.IsZero() ? 0.0 : Order.SourceLongitude;
            OpenMap(address, latitude, longitude);
        }

        private void NotifyOutForDeliveryNotSelected()
        {
            NorbeVelApp.Toasts.ShowToastAsync(
                NorbeVelAppsResources.ThisOrderHasNotBeenUpdatedOutMessage,
                NotificationType.Warning);
        }

        /// <summary>
        /// Broadcasts the new id on SelectedOrderChanged before loading, then reloads this instance
        /// in place under a loading handle.
        /// </summary>
        async Task RefreshForOrder(int orderID)
        {
            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {
                MessagingCenter.Send<object, int>(this, "SelectedOrderChanged", orderID);
                var previousId = _id;
                _id = orderID;
                await InitAsync();
                // A failed load leaves the previous order shown, so its id stays in force too.
                if (Order.OrderId != orderID)
                {
                    _id = previousId;
                }
            }
        }

        /// <summary>
        /// Each command property raises a change notification on set, because InitAsync replaces
        /// every command on each load and bound controls must pick up the new instances.
        /// </summary>
        public ICommand OpenDriverAddressCommand
        {
            get => _openDriverAddressCommand;
            set
            {
                _openDriverAddressCommand = value;
                OnPropertyChanged(nameof(OpenDriverAddressCommand));
            }
        }

        public ICommand OpenSignerAddressCommand
        {
            get => _openSignerAddressCommand;
            set
            {
                _openSignerAddressCommand = value;
                OnPropertyChanged(nameof(OpenSignerAddressCommand));
            }
        }

        public ICommand MobilePhoneCallCommand
        {
            get => _mobilePhoneCallCommand;
            set
            {
                _mobilePhoneCallCommand = value;
                OnPropertyChanged(nameof(MobilePhoneCallCommand));
            }
        }

        public ICommand HomePhoneCallCommand
        {
            get => _homePhoneCallCommand;
            set
            {
                _homePhoneCallCommand = value;
                OnPropertyChanged(nameof(HomePhoneCallCommand));
            }
        }

        public ICommand WorkPhoneCallCommand
        {
            get => _workPhoneCallCommand;
            set
            {
                _workPhoneCallCommand = value;
                OnPropertyChanged(nameof(WorkPhoneCallCommand));
            }
        }

        public ICommand SubmitCommand
        {
            get => _submitCommand;
            set
            {
                _submitCommand = value;
                OnPropertyChanged(nameof(SubmitCommand));
            }
        }

        public ICommand NextCommand
        {
            get => _nextCommand;
            set
            {
                _nextCommand = value;
                OnPropertyChanged(nameof(NextCommand));
            }
        }

        public ICommand PrevCommand
        {
            get => _prevCommand;
            set
            {
                _prevCommand = value;
                OnPropertyChanged(nameof(PrevCommand));
            }
        }

        #region fields

        ICommand _openDriverAddressCommand;
        ICommand _openSignerAddressCommand;
        ICommand _mobilePhoneCallCommand;
        ICommand _homePhoneCallCommand;
        ICommand _workPhoneCallCommand;
        ICommand _submitCommand;
        ICommand _nextCommand;
        ICommand _prevCommand;

        /// <summary>
        /// Position captured at load time and sent with each status update.
        /// </summary>
        private Location _position;
        /// <summary>
        /// False by default, so changes to SelectedActionIndex do nothing until SetSelectionValues
        /// has run once.
        /// </summary>
        private bool _submitEnabled;

        #endregion

        /// <summary>
        /// Set after the first load. NextCommand and PrevCommand reload later without changing it.
        /// </summary>
        public bool IsInitialized { get; private set; }
        /// <summary>
        /// Loads the order and builds everything the view binds to, then returns true once
        /// InitAsync completes.
        /// </summary>
        public async Task<bool> InitializeAsync(CancellationToken cancellationToken)
        {
            await InitAsync();
            IsInitialized = true;
            return true;
        }
    }
}
