/*
 * Sets up app-wide static services and routes global exceptions through a chain of handlers. The
 * constructor stores the caller's handlers with an ExceptionLogger added, starts App Center
 * analytics and crash reporting, and subscribes to unhandled domain exceptions and unobserved task
 * exceptions so both reach Handle. Handle walks the chain in order and stops at the first handler
 * that returns true. Navigation stays unset until SetNavigationAsync has wrapped and initialized
 * the platform navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorbeVel.Mobile.Core.Infrastructure.Environment;
using NorbeVel.Mobile.Core.Infrastructure.ExceptionHandling;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using Microsoft.AppCenter;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorbeVel.Mobile.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NorbeVelApp : Application
    {
        public static INavigation Navigation { get; protected set; }
        public static async Task SetNavigationAsync(INavigation navigation)
        {
            var navigationDecorator = new NavigationDecorator(navigation);
            await navigationDecorator.InitializeNavigationAsync();
            // Published only after initialization completes, so callers never see a decorator that
            // is not yet initialized.
            Navigation = navigationDecorator;
        }
        public static IAppEnvironment Environment { get; protected set; }

        public static IToastNotificationService Toasts { get; protected set; } = new ToastNotificationService();

        public static ILoadingNotificationService LoadingService { get; protected set; } =
            new LoadingNotificationService(DependencyService.Get<ILoadingService>());

        /// <summary>
        /// Static and assigned in the constructor, so Handle relies on an instance having been
        /// created first.
        /// </summary>
        private static List<IExceptionHandler> Handlers { get; set; }

        public NorbeVelApp(string androidAppCenterSecret, string iOSAppCenterSecret, params IExceptionHandler[] handlers)
        {
            // The logger comes after the caller's handlers, so it is reached only when none of
            // them claims the exception.
            Handlers = handlers.AppendOne(new ExceptionLogger()).ToList();
             InitializeComponent();
             AppCenter.Start($"ios={iOSAppCenterSecret};android={androidAppCenterSecret};",
                 typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Microsoft.AppCenter.Crashes.Crashes));

             AppDomain.CurrentDomain.UnhandledException +=
                 (_, args) =>
                 {
                     // Exception objects that are not Exception instances are ignored.
                     if (args.ExceptionObject is Exception exception) Handle(new ExceptionWrap(exception));
                 };

             TaskScheduler.UnobservedTaskException +=
                 (_, args) =>
                     Handle(new ExceptionWrap(() => args.SetObserved(), args.Exception));

            Environment = new AppEnvironment();
        }

        public static void Handle(ExceptionWrap exceptionWrap)
        {
            foreach (var exceptionHandler in Handlers)
                if (exceptionHandler.Handle(exceptionWrap))
                    break;
        }
    }
}
