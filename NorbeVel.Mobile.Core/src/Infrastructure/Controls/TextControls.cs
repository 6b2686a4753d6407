using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.Infrastructure.Controls
{
    /// <summary>
    /// A label whose text is HTML, shown with its formatting.
    /// </summary>
    public class HtmlLabel : Label
    {
        public HtmlLabel()
        {
            TextType = TextType.Html;
        }
    }

    /// <summary>
    /// The multi-line text box the platform draws in the app's own style.
    /// </summary>
    public class CustomEditor : Editor
    {
    }
}
