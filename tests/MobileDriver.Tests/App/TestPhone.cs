using System.IO;
using Android;
using MobileDriver.Tests.Core;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

// The app's tests share the statics of Xamarin.Forms and of the phone, so no two run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MobileDriver.Tests.App
{
    internal static class TestPhone
    {
        /// <summary>
        /// Xamarin.Forms without a platform, an empty phone data folder (the preferences) and a
        /// running Application.
        /// </summary>
        public static void Start()
        {
            GeolocationServiceTests.NoPlatform.Install();
            DependencyService.Register<ISystemResourcesProvider, NoSystemResources>();
            Handset.DataFolder = Directory.CreateTempSubdirectory().FullName;
            Application.Current = new Application();
        }

        private class NoSystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
