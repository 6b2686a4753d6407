/*
 * Wraps a page in a navigation container whose bar and background are orange in development mode
 * and white otherwise, setting the color on each appearance and again when the environment raises
 * a mode change while the page is shown.
 */
using NorbeVel.Mobile.Core.Infrastructure.Environment;
using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.Pages
{
    public class BaseNavigationPage : NavigationPage
    {
        private readonly IAppEnvironment _environment;

        public BaseNavigationPage(Page page, IAppEnvironment environment) : base(page)
        {
            _environment = environment;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            SetBarColor();
            // Subscribes only while visible; the matching removal on disappearing keeps repeated
            // appearances from stacking duplicate handlers.
            _environment.ModeChanged += OnModeChange;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            _environment.ModeChanged -= OnModeChange;
        }

        protected void OnModeChange(object sender, System.EventArgs args)
        {
            SetBarColor();
        }

        protected void SetBarColor()
        {
            // Bar and page background are set together so they always match.
            if (_environment.IsDevelopment())
            {
                BarBackgroundColor = Color.Orange;
                BackgroundColor = Color.Orange;
            }
            else
            {
                BarBackgroundColor = Color.White;
                BackgroundColor = Color.White;
            }
        }
    }
}
