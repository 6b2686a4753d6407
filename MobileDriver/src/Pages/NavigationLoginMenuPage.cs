/*
 * Builds the page's toolbar according to the runtime platform, and both platforms lead to a pushed
 * settings page. On Android it first sets the resource culture from the stored "Language"
 * property, falling back to "en", then adds a Settings item to the overflow menu. On iOS it adds a
 * menu icon whose action sheet offers the same Settings choice. Other platforms get no toolbar
 * items.
 */
using System;
using System.Globalization;
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Resources;
using MobileDriver.Infrastructure.Helpers;
using MobileDriver.Pages.Base;
using Xamarin.Forms;

namespace MobileDriver.Pages
{    
    public class NavigationLoginMenuPage : BaseContentPage
    {
        public NavigationLoginMenuPage()
        {
            var platform = Device.RuntimePlatform;
            switch (platform)
            {
                case "Android":
                    // A missing "Language" key yields "en"; a stored value that is not a valid
                    // culture name would make the CultureInfo constructor throw.
                    NorbeVelAppsResources.Culture = new CultureInfo(Application.Current.Properties.ContainsKey("Language") ? Convert.ToString(Application.Current.Properties["Language"]) : "en");
                    ToolbarItems.Add(new ToolbarItem("Settings", null, SettingsStage, ToolbarItemOrder.Secondary, 0));
                    break;
                case "iOS":
                    ToolbarItems.Add(new ToolbarItem("menu", "ic_menu.png", ShowMenuPopup, ToolbarItemOrder.Primary, 1));
                    break;
            }          
        }

        /// <summary>
        /// Async void lets the method fit the ToolbarItem Action callback; callers cannot await it.
        /// </summary>
        public async void ShowMenuPopup()
        {
            // The returned text is compared against the same literals passed here, so the labels
            // and the cases below must stay in sync.
            var action = await DisplayActionSheet("Menu Items", "Cancel", null, new string[]{ "Settings" });
            switch (action)
            {
                case "Cancel":
                    break;
                case "Settings":
                    SettingsStage();
                    break;               
            }                       
        }
       
        public void SettingsStage()
        {
            NorbeVelApp.Navigation.PushAsync(new SettingsPage());
        }       
    }
}
