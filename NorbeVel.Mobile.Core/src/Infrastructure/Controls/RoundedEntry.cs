using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.Infrastructure.Controls
{
    /// <summary>
    /// An entry the platform draws with rounded corners.
    /// </summary>
    public class RoundedEntry : Entry
    {
    }
}
