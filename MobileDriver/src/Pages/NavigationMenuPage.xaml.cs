/*
 * Keeps a navigation toolbar whose items depend on platform and on the IsNotUpdatedApp setting.
 * The constructor publishes the page through a static field and builds the menu, and that field
 * lets other code call UpdateMenu to rebuild it. Android gets localized overflow items, and iOS
 * gets one icon that opens an action sheet with the same choices. Every choice ends in one of four
 * handlers: logout, orders, profile or settings.
 */
using Xamarin.Forms;
using System;
using MobileDriver.Infrastructure;
using System.Net.Http;
using MobileDriver.Infrastructure.Helpers;
using Newtonsoft.Json;
using MobileDriver.Pages.Base;
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Resources;
using System.Globalization;

namespace MobileDriver.Pages
{
    public class NavigationMenuPage : BaseContentPage
    {
        /// <summary>
        /// Overwritten by each new instance, so it refers to the most recently constructed page.
        /// </summary>
        public static NavigationMenuPage NavigationMenuInstance;

        public NavigationMenuPage()
        {
            NavigationMenuInstance = this;
            UpdateMenu();                     
        }

        public void UpdateMenu()
        {
            // Clearing first lets UpdateMenu run repeatedly without duplicating items.
            ToolbarItems.Clear();
            var platform = Device.RuntimePlatform;
            switch (platform)
            {
                case "Android":
                    // Set before the resource lookups below so their labels come out in the stored
                    // language.
                    NorbeVelAppsResources.Culture = new CultureInfo(Application.Current.Properties.ContainsKey("Language") ? Convert.ToString(Application.Current.Properties["Language"]) : "en");
                    ToolbarItems.Add(new ToolbarItem(NorbeVelAppsResources.Log_out, null, LogoutAsync, ToolbarItemOrder.Secondary, 0));
                    ToolbarItems.Add(new ToolbarItem(NorbeVelAppsResources.Orders, null, Orders, ToolbarItemOrder.Secondary, 0));
                    // When IsNotUpdatedApp is true the Profile entry is left out, matching the
                    // shorter iOS list.
                    if (!Settings.Instance.IsNotUpdatedApp)
                    {
                        ToolbarItems.Add(new ToolbarItem(NorbeVelAppsResources.Profile, null, Profile, ToolbarItemOrder.Secondary, 0));
                    }
                    ToolbarItems.Add(new ToolbarItem(NorbeVelAppsResources.Settings, null, SettingsStage, ToolbarItemOrder.Secondary, 0));
                    break;
                case "iOS":
                    ToolbarItems.Add(new ToolbarItem("menu", "ic_menu.png", ShowMenuPopup, ToolbarItemOrder.Primary, 1));
                    break;
            }            
        }

        public async void ShowMenuPopup()
        {   
            // Built at each tap from the current culture and flag, so it reflects changes without
            // rebuilding the toolbar.
            var menu = Settings.Instance.IsNotUpdatedApp ? new [] { NorbeVelAppsResources.Log_out, NorbeVelAppsResources.Orders, NorbeVelAppsResources.Settings} :
                new[] { NorbeVelAppsResources.Log_out, NorbeVelAppsResources.Orders, NorbeVelAppsResources.Profile, NorbeVelAppsResources.Settings };
            var action = await DisplayActionSheet("Menu Items", "Cancel", null, menu);
            if (action == "Cancel")
            {
                return;
            }
            // Labels are matched by text, so a choice equal to none of them falls through and does
            // nothing.
            if (action == NorbeVelAppsResources.Log_out)
            {
                LogoutAsync();
            }
            else if (action == NorbeVelAppsResources.Orders)
            {
                Orders();
            }
            else if (action == NorbeVelAppsResources.Profile)
            {
                Profile();
            }
            else if (action == NorbeVelAppsResources.Settings)
            {
                SettingsStage();
            }
        }


        public async void LogoutAsync()
        {
            // The service logout is awaited before local settings are cleared and the login page
            // is shown.
            await App.UserService.LogOutAsync();
            Settings.Instance.ClearSettings();
            NavigationHelper.SetLoginPageAsync();
        }

        public void Profile()
        {
            NorbeVelApp.Navigation.PushAsync(new UserProfilePage());
        }

        public void Orders()
        {
            // The orders view opens at the current date and time.
            NorbeVelApp.Navigation.PushAsync(new ViewOrdersPage(DateTime.Now));
        }
               
        public void SettingsStage()
        {                        
            NorbeVelApp.Navigation.PushAsync(new SettingsPage());         
        }       
    }
}
