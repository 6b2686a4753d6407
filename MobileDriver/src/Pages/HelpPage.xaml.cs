/*
 * Shows a help screen whose text comes from localized resources in the app's stored language,
 * defaulting to English. The constructor logs an analytics event, builds the view and fills
 * Language before binding the page to itself, so the view reads already translated strings.
 */
using MobileDriver.Pages.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorbeVel.Mobile.Core.Resources;
using System;
using Microsoft.AppCenter.Analytics;

namespace MobileDriver.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HelpPage : BaseContentPage
    {
        #region Properties
        private string[] _language;
        /// <summary>
        /// The setter raises a change notice so any binding to these entries refreshes whenever a
        /// new array is assigned.
        /// </summary>
        public string[] Language
        {
            get => _language;
            set
            {
                _language = value;
                OnPropertyChanged();
            }
        }
        #endregion Properties

        #region Constructors

        public HelpPage()
        {
            Analytics.TrackEvent("HelpPageOpened");

            InitializeComponent();
            UpdateLanguage();

            this.EnabledMenuSwipe = false;    
            // Set after UpdateLanguage, so the first binding pass already sees a filled Language
            // array.
            BindingContext = this;
        }
        #endregion Constructors 

        #region Methods
        private void UpdateLanguage()
        {
            // Must run before the resource reads below, since they use this culture.
            NorbeVelAppsResources.Culture = new System.Globalization.CultureInfo(Application.Current.Properties.ContainsKey("Language") ? Convert.ToString(Application.Current.Properties["Language"]) : "en");
            
            Language = new[]
            {
                NorbeVelAppsResources.OFDField,
                NorbeVelAppsResources.ARVField,
                NorbeVelAppsResources.CSField,
                NorbeVelAppsResources.FOField,
                NorbeVelAppsResources.CANField,
                NorbeVelAppsResources.RCField,
                NorbeVelAppsResources.HelpField
            };
        }
        #endregion Methods
    }
}
