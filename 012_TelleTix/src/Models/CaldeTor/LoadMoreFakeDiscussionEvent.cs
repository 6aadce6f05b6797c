/*
 * Subclass of DiscussionEvent that adds nothing, so these items can be told apart by type.
 */
using TelleTix.ViewModels.CaldeTor;

namespace TelleTix.Models.CaldeTor
{
    public class LoadMoreFakeDiscussionEvent : DiscussionEvent
    {
        public LoadMoreFakeDiscussionEvent()
        {
        }
    }
}
