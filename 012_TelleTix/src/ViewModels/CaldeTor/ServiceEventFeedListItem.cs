/*
 * Feed row for a service event: shows the event's icon and title, with a fixed localized message
 * as details in place of the event's own text.
 */
using IO.Swagger.Model;
using TelleTix.Core.Model;
using Xamarin.Forms;
using Resx;
using TelleTix.ViewModels;

namespace TelleTix.ViewModels.CaldeTor
{
    public class ServiceEventFeedListItem : FeedListItem
    {
        public ServiceEventFeedListItem(FeedEvent p, QuaritroUserModel user)
            : base(p, user)
        {
            ImagePath = p.Icon;

            Text = p.Title;
            var details = SR.CaldeTor_Feed_ServiceEventMessage;
            Details = details;
        }
	}
}
