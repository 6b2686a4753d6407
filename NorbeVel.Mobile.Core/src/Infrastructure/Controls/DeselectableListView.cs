using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.Infrastructure.Controls
{
    /// <summary>
    /// A list whose rows do not stay selected: a tapped row is deselected at once, so tapping it
    /// again is reported again.
    /// </summary>
    public class DeselectableListView : ListView
    {
        public DeselectableListView() : this(ListViewCachingStrategy.RetainElement)
        {
        }

        public DeselectableListView(ListViewCachingStrategy cachingStrategy) : base(cachingStrategy)
        {
            ItemSelected += (sender, args) =>
            {
                if (args.SelectedItem != null)
                {
                    SelectedItem = null;
                }
            };
        }
    }
}
