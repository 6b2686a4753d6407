/*
 * Reads an embedded JSON resource once and splits it into seven static lists of DropDownItem for
 * the profile pickers. Callers check IsLoaded to decide whether LoadProfileData has already
 * completed. The lists stay null until a load succeeds.
 */
using MobileDriver.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace MobileDriver.Infrastructure.Helpers
{
    public static class UserProfileDataLoader
    {
        /// <summary>
        /// This is set true only at the very end, so a load that throws partway leaves it false
        /// even if some lists were already assigned.
        /// </summary>
        public static bool IsLoaded { get; private set; }
        public static List<DropDownItem> AverageDeliveryTimes { get; private set; }
        public static List<DropDownItem> AverageServiceTimes { get; private set; }
        public static List<DropDownItem> MaxLoadVolumes { get; private set; }
        public static List<DropDownItem> MaxLoadWeights { get; private set; }
        public static List<DropDownItem> RouteStartTimes { get; private set; }
        public static List<DropDownItem> TimeZoneCodes { get; private set; }
        public static List<DropDownItem> Languages { get; private set; }

        public static void LoadProfileData()
        {
            var json = string.Empty;
            // The resource is taken from the assembly that defines DropDownItem.
            var assembly = typeof(DropDownItem).GetTypeInfo().Assembly;
            // The name must match the embedded resource's manifest name exactly, because
            // GetManifestResourceStream returns null for an unknown name.
            using (Stream stream = assembly.GetManifestResourceStream("MobileDriver.Files.UserProfile.json"))

            using (StreamReader reader = new StreamReader(stream))
            {
                json = reader.ReadToEnd();
            }

            // The whole file is parsed once, and each section is then re-serialized with ToString
            // and deserialized into its own typed list.
            JObject userProfileObj = JObject.Parse(json);
            // Each of the seven top-level keys must exist, since a missing key yields a null token
            // and ToString on it throws.
            AverageDeliveryTimes = JsonConvert.DeserializeObject<List<DropDownItem>>(userProfileObj["AverageDeliveryTimes"].ToString());
            AverageServiceTimes = JsonConvert.DeserializeObject<List<DropDownItem>>(userProfileObj["AverageServiceTimes"].ToString());
            MaxLoadVolumes = JsonConvert.DeserializeObject<List<DropDownItem>>(userProfileObj["MaxLoadVolumes"].ToString());
            MaxLoadWeights = JsonConvert.DeserializeObject<List<DropDownItem>>(userProfileObj["MaxLoadWeights"].ToString());
            RouteStartTimes = JsonConvert.DeserializeObject<List<DropDownItem>>(userProfileObj["RouteStartTimes"].ToString());
            TimeZoneCodes = JsonConvert.DeserializeObject<List<DropDownItem>>(userProfileObj["TimeZoneCodes"].ToString());
            Languages = JsonConvert.DeserializeObject<List<DropDownItem>>(userProfileObj["Languages"].ToString());
            // This is reached only after all seven lists deserialize without error.
            IsLoaded = true;
        }
    }
}
