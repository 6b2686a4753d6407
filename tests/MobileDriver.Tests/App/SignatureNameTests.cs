/*
 * Builds SignatureViewModel(1001) outside any page and checks the refusals through the recorded
 * toasts. It also checks that SaveCommand can be queried before the order loads.
 */
using System.Collections.Generic;
using System.IO;
using Acr.UserDialogs;
using MobileDriver.ViewModels;
using Xunit;

namespace MobileDriver.Tests.App
{
    /// <summary>
    /// What the signature page (SignatureViewModel) refuses before anything reaches the server.
    /// </summary>
    public class SignatureNameTests
    {
        /// <summary>
        /// Null or whitespace names ask for the customer name. NAH and Customer Not At Home are
        /// sent to Failed Order instead.
        /// </summary>
        [Theory]
        [InlineData(null, "Please enter the customer name.")]
        [InlineData("  ", "Please enter the customer name.")]
        [InlineData("NAH", "Please use Failed Order for this order.")]
        [InlineData("Customer Not At Home", "Please use Failed Order for this order.")]
        public void A_missing_name_or_not_at_home_is_refused(string name, string message)
        {
            TestPhone.Start();
            var toasts = new List<string>();
            UserDialogs.Instance = new ServerResponseTests.RecordingDialogs(toasts);
            var signature = new SignatureViewModel(1001) { CustomerName = name };

            // The stream holds three bytes, so the pad is not empty and the name alone decides the
            // toast.
            signature.SaveCommand.Execute(new MemoryStream(new byte[] { 1, 2, 3 }));

            Assert.Equal(new[] { message }, toasts);
        }

        [Fact]
        public void Saving_can_be_asked_about_before_the_order_is_loaded()
        {
            TestPhone.Start();

            Assert.True(new SignatureViewModel(1001).SaveCommand.CanExecute(null));
        }

        [Fact]
        public void A_blank_pad_is_refused()
        {
            TestPhone.Start();
            var toasts = new List<string>();
            UserDialogs.Instance = new ServerResponseTests.RecordingDialogs(toasts);
            var signature = new SignatureViewModel(1001);

            // Validate(true) refuses and toasts. Validate(false) passes and adds no toast, so the
            // list holds one message.
            Assert.False(signature.Validate(true));
            Assert.True(signature.Validate(false));
            Assert.Equal(new[] { "Please fill in the signature." }, toasts);
        }
    }
}
