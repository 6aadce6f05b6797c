using System;
using System.Linq;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.Widget;
using Api.Core;
using App.Core.Security;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Core.Settings;
using TelleTix.ViewModels.Settings.Parts;

namespace TelleTix
{
    /// <summary>
    /// The home-screen widget: the purses switched on in the widget's settings, of the account
    /// chosen there, each currency with its balance, on the chosen layout's background; a tap
    /// opens the app. It is drawn when placed and on the app's update broadcast
    /// (MainActivity.UpdateWidget).
    /// </summary>
    [BroadcastReceiver(Label = "TelleTix", Name = "ru.dorvato.telletix.BalanceWidgetProvider", Exported = true)]
    [IntentFilter(new[] { AppWidgetManager.ActionAppwidgetUpdate })]
    [MetaData(AppWidgetManager.MetaDataAppwidgetProvider, Resource = "@xml/widget")]
    public class BalanceWidgetProvider : AppWidgetProvider
    {
        /// <summary>
        /// The background of each of the AndroidWidgetLayouts, in their order.
        /// </summary>
        private static readonly int[] Backgrounds =
        {
            Resource.Drawable.widget_blue_bg,
            Resource.Drawable.widget_blue_tr_bg,
            Resource.Drawable.widget_black_bg,
            Resource.Drawable.widget_black_tr_bg
        };

        public override void OnReceive(Context context, Intent intent)
        {
            // The app's own broadcast names no widget: it is for all of them, with the balances
            // reloaded when it asks so.
            if (intent.Action == AppWidgetManager.ActionAppwidgetUpdate && !intent.HasExtra(AppWidgetManager.ExtraAppwidgetIds))
            {
                var manager = AppWidgetManager.GetInstance(context);
                Draw(context, manager, manager.GetAppWidgetIds(new ComponentName(context, typeof(BalanceWidgetProvider))), intent.GetBooleanExtra("reload", false));
                return;
            }

            base.OnReceive(context, intent);
        }

        public override void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds)
        {
            Draw(context, appWidgetManager, appWidgetIds, false);
        }

        private async void Draw(Context context, AppWidgetManager manager, int[] ids, bool reload)
        {
            try
            {
                var settings = Resolver.Resolve<QuaritroClientSettings>();
                var um = Resolver.Resolve<UserManager>();
                var wmid = settings.GetWidgetEnabledWmid() ?? um.RecentWmid;
                var ud = um.GetUser(wmid);
                if (ud == null)
                {
                    return;
                }

                var user = await QuaritroUserModel.Create(ud, true);
                var mode = reload ? ApiRequestMode.Refresh : ApiRequestMode.CacheElseWeb;
                var shown = settings.GetWidgetEnabledCurrencies(wmid);
                var purses = await user.Purses.AllPurses.Get(mode);
                var lines = purses.GroupBy(x => x.Currency).Where(x => shown.Contains(x.Key)).OrderBy(x => x.Key)
                    .Select(x => $"{x.Key} {x.Sum(p => p.Amount):F2}").ToList();

                if (shown.Contains(AndroidWidget.IndxCurrency) && await user.Indx.Balance.Get(mode) is { IsRegistered: true } indx)
                {
                    var amount = indx.Wmz + indx.Price;
                    lines.Add($"{AndroidWidget.IndxCurrency} {(amount == decimal.Zero ? null : "~")}{amount:F2} WMZ");
                }

                var open = PendingIntent.GetActivity(context, 0, new Intent(context, typeof(MainActivity)), PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);
                foreach (var id in ids)
                {
                    var views = new RemoteViews(context.PackageName, Resource.Layout.widget);
                    views.SetInt(Resource.Id.widget_root, "setBackgroundResource", Backgrounds[(int)settings.AndroidWidgetLayout]);
                    views.SetTextViewText(Resource.Id.widget_balances, string.Join("\n", lines));
                    views.SetOnClickPendingIntent(Resource.Id.widget_root, open);
                    manager.UpdateAppWidget(id, views);
                }
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
            }
        }
    }
}
