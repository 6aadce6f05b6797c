/*
 * Builds the section's tile menu with three tiles in this order: feed, groups and notifications.
 * The groups and notifications tiles show counters that track the CaldeTorGroups and
 * CaldeTorNotifications values of the user's notification model. The feed tile has no counter.
 */
using System;
using System.Collections.Generic;
using App.Core.Settings;
using App.Extensions;
using DynamicData;
using DynamicData.Binding;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Views;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;

namespace TelleTix.ViewModels.CaldeTor
{
    [RegisterViewAttribite(typeof(TelleTixTilePage))]
    public class Index : ActionsBase
    {
        public Index(QuaritroUserModel user, ICommonClientSettings sett)
            : base(sett)
        {
            Title = Resx.SR.CaldeTor_Index_Title;

            var groups = new ActionListItem<GroupsViewModel>(Resx.SR.CaldeTor_Index_Groups)
            {
                ImagePath = ImageHelper.Actions.CaldeTor_Groups
            };

            var notifications = new ActionListItem<NotificationsViewModel>(Resx.SR.CaldeTor_Index_Notifications)
            {
                ImagePath = ImageHelper.Actions.CaldeTor_Notifications
            };

            // Every change to the notification value is written to the tile's Notifications
            // property. The subscription goes through ToWeakObservable with this view model.
            user.Notifications.WhenValueChanged(x => x.CaldeTorGroups)
                .ToWeakObservable(this).MyBindTo(groups, x => x.Notifications);

            user.Notifications.WhenValueChanged(x => x.CaldeTorNotifications)
                .ToWeakObservable(this).MyBindTo(notifications, x => x.Notifications);

			var list = new List<DetailsListItemBase>
			{
				new ActionListItem<FeedViewModel>(Resx.SR.CaldeTor_Index_Feed)
				{
					ImagePath = ImageHelper.Actions.CaldeTor_Feed
				},
                groups,
                notifications
			};

			// The order of this list is the order of the tiles on the page.
			SourceItems.AddRange(list);
        }
    }
}
