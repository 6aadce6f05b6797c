using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Settings;
using App.Extensions;
using DynamicData;
using Resx;
using TelleTix.Core.AppMenu;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Services
{
    /// <summary>
    /// The services of the account (events, files, market, coupons, exchanger, index, loans,
    /// escrow, donations, bonus) as tiles: those of the side menu's items that the user's
    /// available features allow, with their badges.
    /// </summary>
    [RegisterViewAttribite(typeof(TelleTixTilePage))]
    public class Index : ActionsBase
    {
        private static readonly string[] ServiceTags =
        {
            "Events", "Files", "Market", "Coupon", "Exchanger", "Indx", "Debt", "WmEscrow", "Donate", "Bonus"
        };

        private readonly QuaritroUserModel _user;

        public Index(QuaritroUserModel user, ICommonClientSettings sett) : base(sett)
        {
            _user = user;
            Title = SR.Services_Index_Title;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var af = await _user.AvailableFeatures.Get(mode).ConfigureAwait(true);
            var nm = _user.Notifications;

            var items = AppMenuHelper.GetAvailable(af)
                .Where(x => ServiceTags.Contains(x.Tag))
                .Select(x =>
                {
                    var item = new ActionListItem(x.Name, x.Icon, new Command(async () => await x.Navigate(Navigation).ConfigureAwait(false)));
                    if (x.Counter != null && nm != null)
                    {
                        item.Notifications = x.Counter(nm);
                        nm.MyWhenAnyPropertyChanged(x.CounterProperties.Concat(new[] { nameof(NotificationsModel.NotificationCounterExcludes) }).ToArray())
                            .Select(x.Counter)
                            .ToWeakObservable(item)
                            .Subscribe(c => item.Notifications = c);
                    }

                    return (DetailsListItemBase)item;
                })
                .ToList();

            SourceItems.Update(items);
        }
    }
}
