/*
 * Holds a resource key and turns it into display text on demand from the shared resource table.
 */
using NorbeVel.Mobile.Core.Resources;

namespace MobileDriver.Infrastructure.ErrorHandling
{
    public class LocalizedError
    {
        private readonly string _errorKey;

        public LocalizedError(string errorKey)
        {
            _errorKey = errorKey;
        }

        public string Localize()
        {
            // Lookup happens on each call and uses the resource manager's current UI culture, and
            // a key with no entry returns null.
            return NorbeVelAppsResources.ResourceManager.GetString(_errorKey);
        }
    }
}
