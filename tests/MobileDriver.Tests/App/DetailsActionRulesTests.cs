/*
 * Drives DetailsViewModel's non-public methods by reflection. The first theory turns a
 * space-separated list of flag names into an OrderData, calls SetSelectionValues and compares the
 * action list; the second swaps the static UserDialogs.Instance for a fake, calls
 * ValidateOrderInTimeFrame and checks both its answer and the question asked. xUnit builds a new
 * instance for each test, so TestPhone.Start runs before each one.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MobileDriver.Models.Order;
using MobileDriver.ViewModels;
using Xunit;

namespace MobileDriver.Tests.App
{
    /// <summary>
    /// The order details' rules (DetailsViewModel): the actions each combination of the order's
    /// flags offers, and the question asked before an arrival outside the delivery window.
    /// </summary>
    public class DetailsActionRulesTests
    {
        private const string Views = "View Packages|View Notes|View Calls";

        public DetailsActionRulesTests() => TestPhone.Start();

        [Theory]
        [InlineData("", "Mark Out For Delivery|Fail Order|" + Views)]
        [InlineData("OutForDelivery", "Send Arrival Call|Skip Arrival Call|Fail Order|" + Views)]
        [InlineData("OutForDelivery ArrivalCalled", "Update Arrived|Enter Signature|Fail Order|" + Views)]
        [InlineData("OutForDelivery ArrivalCallBypassed DeliveryArrived", "Enter Signature|Fail Order|" + Views)]
        [InlineData("OutForDelivery ArrivalCalled SignatureEntered UseSurvey", "Submit Proof Of Delivery|Customer Survey|" + Views)]
        [InlineData("SignatureEntered UseSurvey SurveyCompleted", "Submit Proof Of Delivery|" + Views)]
        [InlineData("OutForDelivery FailedOrder", Views)]
        [InlineData("Return", "Collect Return|Fail Order|" + Views)]
        [InlineData("Return ReturnCollected", "Returned to Store|Returned to Warehouse|Fail Order|" + Views)]
        [InlineData("Return ReturnCollected ReturnedToWarehouse", "Fail Order|" + Views)]
        [InlineData("Service", "Mark Out For Delivery|Fail Order|" + Views + "|View Services|View Attachments")]
        [InlineData("NoType", "Mark Out For Delivery|Fail Order|" + Views + "|View Services|View Attachments")]
        public void The_order_flags_decide_the_actions_offered(string flags, string offered)
        {
            // Service rows use lower-case "service" and NoType a single space; both rows expect
            // the same extra View Services and View Attachments actions.
            var order = new OrderData { OrderTypeName = flags.Contains("Service") ? "service" : flags.Contains("NoType") ? " " : "Delivery" };
            // Each word sets a bool property, tried first as "Is" plus the word and then as the
            // word itself, so OutForDelivery sets IsOutForDelivery if that exists; a word matching
            // neither is skipped by the ?., and the empty row sets none.
            foreach (var flag in flags.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                (typeof(OrderData).GetProperty("Is" + flag) ?? typeof(OrderData).GetProperty(flag))?.SetValue(order, true);
            }
            var viewModel = new DetailsViewModel(1) { Order = order };

            Invoke(viewModel, "SetSelectionValues");

            // Every row expects the list to open with the Please Select placeholder and the
            // selection to be reset to it.
            Assert.Equal("Please Select|" + offered, string.Join("|", viewModel.OrderDetails));
            Assert.Equal(0, viewModel.SelectedActionIndex);
        }

        /// <summary>
        /// Rows, in hours from now: -1 to 1 contains the present, so no question is asked and Asked
        /// stays null; 1 to 2 is early and -2 to -1 is late, each asking its own question and
        /// returning the driver's answer.
        /// </summary>
        [Theory]
        [InlineData(-1, 1, true, null)]
        [InlineData(1, 2, false, "This order will be updated as arrived early. Do you want to update Delivery Arrived before delivery time frame?")]
        [InlineData(-2, -1, true, "This order will be updated as arrived late. Do you want to update Delivery Arrived after delivery time frame?")]
        public async Task An_arrival_outside_the_window_goes_on_only_when_the_driver_says_so(int startHours, int endHours, bool answer, string question)
        {
            var dialogs = new Confirmations(answer);
            UserDialogs.Instance = dialogs;
            var now = DateTime.Now;
            var viewModel = new DetailsViewModel(1)
            {
                Order = new OrderData
                {
                    DeliveryStartTime = now.AddHours(startHours).ToString("yyyy-MM-dd HH:mm:ss"),
                    DeliveryEndTime = now.AddHours(endHours).ToString("yyyy-MM-dd HH:mm:ss")
                }
            };

            var goesOn = await (Task<bool>)Invoke(viewModel, "ValidateOrderInTimeFrame", "Update Arrived");

            Assert.Equal(answer, goesOn);
            Assert.Equal(question, dialogs.Asked);
        }

        /// <summary>
        /// Finds a non-public instance method by name; a misspelt name makes GetMethod return null
        /// and so throws NullReferenceException, and an exception inside the method arrives wrapped
        /// in TargetInvocationException.
        /// </summary>
        private static object Invoke(object target, string method, params object[] arguments) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, arguments);

        private sealed class Confirmations : IUserDialogs
        {
            private readonly bool _answer;

            public Confirmations(bool answer) => _answer = answer;

            public string Asked { get; private set; }

            /// <summary>
            /// Throws, so a tested path that shows a toast fails the test instead of passing
            /// silently.
            /// </summary>
            public IDisposable Toast(ToastConfig config) => throw new NotSupportedException();

            public Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null)
            {
                Asked = config.Message;
                return Task.FromResult(_answer);
            }
        }
    }
}
