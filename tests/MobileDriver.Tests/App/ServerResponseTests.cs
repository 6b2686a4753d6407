/*
 * Runs BaseViewModel's ProcessServerResponse and ProcessServerResponseAsync through ProbeViewModel
 * and records which callback ran and which toasts showed. OK runs only the success action.
 * InternalServerError and Unauthorized show the server-error toast and run the failure action.
 * RequestTimeout and ServiceUnavailable push one NoConnectionPage and run nothing. The constructor
 * gives each test a fresh Application, dialogs and navigation stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MobileDriver.Pages;
using MobileDriver.ViewModels.Base;
using NorbeVel.Mobile.Core;
using Xamarin.Forms;
using Xunit;

namespace MobileDriver.Tests.App
{
    public class ServerResponseTests
    {
        private readonly List<string> _toasts = new List<string>();
        private readonly List<string> _ran = new List<string>();
        private readonly ProbeViewModel _viewModel = new ProbeViewModel();

        public ServerResponseTests()
        {
            TestPhone.Start();
            UserDialogs.Instance = new RecordingDialogs(_toasts);
            // Application.Current is new for each test, so adding the ButtonStyle key never meets
            // an earlier entry with the same key.
            Application.Current.Resources.Add("ButtonStyle", new Style(typeof(Button)));
            // The navigation root is a blank ContentPage, so the last page on the stack shows
            // whether a NoConnectionPage was pushed. Wait blocks the constructor until the
            // navigation is set.
            NorbeVelApp.SetNavigationAsync(new NavigationPage(new ContentPage()).Navigation).Wait();
        }

        [Fact]
        public void OK_runs_the_success_action_only()
        {
            Process(HttpStatusCode.OK);

            Assert.Equal(new[] { "success" }, _ran);
            Assert.Empty(_toasts);
        }

        [Fact]
        public async Task A_server_error_shows_the_error_toast_and_runs_the_failure_action()
        {
            Process(HttpStatusCode.InternalServerError);
            // Unauthorized is handled the same way as a server error: a toast plus the failure
            // action.
            await _viewModel.ProcessAsync(HttpStatusCode.Unauthorized, () => Ran("async success"), () => Ran("async failure"));

            Assert.Equal(new[] { "failure", "async failure" }, _ran);
            Assert.Equal(new[] { "Server error. Please try again.", "Server error. Please try again." }, _toasts);
            Assert.IsNotType<NoConnectionPage>(NorbeVelApp.Navigation.NavigationStack.Last());
        }

        [Theory]
        [InlineData(HttpStatusCode.RequestTimeout)]
        [InlineData(HttpStatusCode.ServiceUnavailable)]
        public void No_connection_opens_the_no_connection_page_once_and_runs_no_action(HttpStatusCode statusCode)
        {
            Process(statusCode);
            // A second no-connection answer does not push a second page.
            Process(statusCode);

            Assert.IsType<NoConnectionPage>(NorbeVelApp.Navigation.NavigationStack.Last());
            Assert.Single(NorbeVelApp.Navigation.NavigationStack.OfType<NoConnectionPage>());
            Assert.Empty(_ran);
            Assert.Empty(_toasts);
        }

        private void Process(HttpStatusCode statusCode) =>
            _viewModel.Process(statusCode, () => _ran.Add("success"), () => _ran.Add("failure"));

        private Task Ran(string action)
        {
            _ran.Add(action);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Exposes BaseViewModel's protected response handlers to the tests.
        /// </summary>
        private class ProbeViewModel : BaseViewModel
        {
            public void Process(HttpStatusCode statusCode, Action onSuccess, Action onFailure) =>
                ProcessServerResponse(statusCode, onSuccess, onFailure);

            public Task ProcessAsync(HttpStatusCode statusCode, Func<Task> onSuccess, Func<Task> onFailure) =>
                ProcessServerResponseAsync(statusCode, onSuccess, onFailure);
        }

        /// <summary>
        /// SignatureNameTests and UserProfileRequiredFieldsTests also use this class. Each toast's
        /// message goes into the given list, and ConfirmAsync always answers false.
        /// </summary>
        internal class RecordingDialogs : IUserDialogs
        {
            private readonly List<string> _toasts;

            public RecordingDialogs(List<string> toasts) => _toasts = toasts;

            public IDisposable Toast(ToastConfig config)
            {
                _toasts.Add(config.Message);
                return null;
            }

            public Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null) => Task.FromResult(false);
        }
    }
}
