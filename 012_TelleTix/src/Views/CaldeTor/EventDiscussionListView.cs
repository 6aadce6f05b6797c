/*
 * ListView whose ForceUpdateSize does no work itself and only raises ForceUpdateSizeEvent for its
 * subscribers.
 */
using Xamarin.Forms;

namespace TelleTix.Views.CaldeTor
{
    public class EventDiscussionListView : ListView
    {
        public event System.Action ForceUpdateSizeEvent;
        public void ForceUpdateSize()
        {
            // Does nothing when no handler is attached.
            ForceUpdateSizeEvent?.Invoke();
        }

        public EventDiscussionListView(ListViewCachingStrategy s) : base(s)
        {

        }
    }
}
