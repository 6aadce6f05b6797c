using System;
using System.Threading.Tasks;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.Content.PM;
using Android.Nfc;
using Android.Nfc.Tech;
using Android.OS;
using App.Core.Data;
using App.Core.DevicePlatform;
using App.Core.IncomingEvents;
using App.Core.Model;
using App.Droid.Push;
using Com.Github.Melrelor.Emvnfccard.Parser;
using Resx;
using TelleTix.Core.Dialogs;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Initialization;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;

namespace TelleTix
{
    /// <summary>
    /// The launcher activity: it hands itself to the init queue, waits for the queue, loads the
    /// Forms app and turns the intents it is opened with into the app's incoming events.
    /// </summary>
    [Activity(
        MainLauncher = true,
        Label = "TelleTix",
        Icon = "@mipmap/light_ant",
        Theme = "@style/MyTheme.Splash",
        Name = "ru.dorvato.telletix.MainActivity",
        LaunchMode = LaunchMode.SingleTask,
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ColorMode,
        HardwareAccelerated = true)]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "quaritro")]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "telepay")]
    [IntentFilter(new[] { Intent.ActionSend }, Categories = new[] { Intent.CategoryDefault }, DataMimeType = "text/plain")]
    [IntentFilter(new[] { Intent.ActionSend }, Categories = new[] { Intent.CategoryDefault }, DataMimeType = "*/*")]
    [IntentFilter(new[] { AppWidgetManager.ActionAppwidgetConfigure })]
    [IntentFilter(new[] { NfcAdapter.ActionTechDiscovered })]
    [MetaData(NfcAdapter.ActionTechDiscovered, Resource = "@xml/nfc_tech_filter")]
    public class MainActivity : AppMainActivity
    {
        /// <summary>
        /// The init queue runs once per process; an activity created again awaits the same run.
        /// </summary>
        private static Task _init;

        /// <summary>
        /// Intents that arrive before the app is loaded wait for it.
        /// </summary>
        private readonly TaskCompletionSource<bool> _loaded = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

        /// <summary>
        /// Deep links of this host on the app's scheme are voice commands (type and text in the
        /// query), as the assistant opens them.
        /// </summary>
        private const string VoiceCommandHost = "voice";

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            try
            {
                var context = (AndroidInitContext)AppInitManager.Context;
                context.SetActivity(this);
                ProcessIntent(Intent);

                await (_init ??= context.Execute());
                // Pushes are shown on this channel; it takes the theme's colour the init sets, and a
                // push soon after a sounding one goes to the silent channel.
                CreateNotificationChannel(Android.Provider.Settings.System.DefaultNotificationUri, TelleTix.Push.NotificationHelper.NotificationChannelId, "TelleTix");
                CreateNotificationChannel(null, NotificationSilentChannelId, "TelleTix", silent: true);

                LoadApplication(new App());
                _loaded.TrySetResult(true);
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
                _loaded.TrySetException(ex);
                throw;
            }
        }

        protected override async void ProcessIntentImpl(Intent intent, bool fromNew = false)
        {
            try
            {
                await _loaded.Task;

                if (HandleNfcTag(intent))
                {
                    return;
                }

                // A tapped push notification carries the push's JSON.
                var push = intent.GetStringExtra(NotificationHelperBase.PushExtrasKey);
                if (!string.IsNullOrEmpty(push))
                {
                    intent.RemoveExtra(NotificationHelperBase.PushExtrasKey);
                    AppModel.Instance.OnIncomingEvent(new QuaritroPushOpenIncomingEvent(push));
                    return;
                }

                if (intent.Action == Intent.ActionSend)
                {
                    var text = intent.GetStringExtra(Intent.ExtraText);
                    if (!string.IsNullOrEmpty(text))
                    {
                        AppModel.Instance.OnIncomingEvent(new ShareIncomingEvent(text));
                    }
                    // A shared file comes as a link the content resolver opens.
                    else if (intent.GetParcelableExtra(Intent.ExtraStream) is Android.Net.Uri file)
                    {
                        var data = new System.IO.MemoryStream();
                        await ContentResolver.OpenInputStream(file).CopyToAsync(data);
                        data.Position = 0;
                        AppModel.Instance.OnIncomingEvent(new FileShareIncomingEvent(new[] { new FileShareIncomingEvent.FileData(data) { Name = file.LastPathSegment, Size = data.Length } }));
                    }
                    return;
                }

                if (intent.Action == AppWidgetManager.ActionAppwidgetConfigure)
                {
                    await ConfigureWidget(intent.GetIntExtra(AppWidgetManager.ExtraAppwidgetId, AppWidgetManager.InvalidAppwidgetId));
                    return;
                }

                if (Uri.TryCreate(intent.DataString, UriKind.Absolute, out var uri)
                    && uri.Host == VoiceCommandHost && Resolver.Resolve<IAppInfo>().IsSupportedScheme(uri))
                {
                    AppModel.Instance.OnIncomingEvent(new VoiceCommandIncomingEvent(uri));
                    return;
                }

                HandleUriEvent(intent);
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
            }
        }

        /// <summary>
        /// A tag with a link opens it as a link handed to the app does; a bank card's chip is read
        /// with the EMV parser and the card goes to the screen that takes one.
        /// </summary>
        protected override void ReadNfcTag(Tag tag)
        {
            var link = TryReadLinkFromTag(tag);
            if (link != null)
            {
                var evt = TryGetEventFromUri(link.ToString(), EventSource.Nfc);
                if (evt != null)
                {
                    AppModel.Instance.OnIncomingEvent(evt);
                }
                return;
            }

            using (var isoDep = IsoDep.Get(tag))
            {
                if (isoDep == null)
                {
                    return;
                }
                try
                {
                    isoDep.Connect();
                    using (var provider = new IsoDepProvider(isoDep))
                    using (var parser = new EmvParser(provider, true))
                    {
                        var card = parser.ReadEmvCard();
                        if (string.IsNullOrEmpty(card?.CardNumber))
                        {
                            UserDialogsHelper.ToastError(SR.Nfc_FailedToReadCard);
                            return;
                        }
                        AppModel.Instance.OnIncomingEvent(new NfcCardReadIncomingEvent(new CreditCardData
                        {
                            CardNumber = card.CardNumber,
                            ExpireDate = card.ExpireDate,
                            HolderFirstname = card.HolderFirstname,
                            HolderLastname = card.HolderLastname
                        }));
                    }
                }
                catch (Exception ex)
                {
                    Logger.Exception(this, ex);
                    UserDialogsHelper.ToastError(SR.Nfc_FailedToReadCard);
                }
            }
        }

        /// <summary>
        /// The EMV parser's way to the card: each command goes to the chip over ISO-DEP.
        /// </summary>
        private sealed class IsoDepProvider : Java.Lang.Object, IProvider
        {
            private readonly IsoDep _isoDep;

            public IsoDepProvider(IsoDep isoDep)
            {
                _isoDep = isoDep;
            }

            public byte[] Transceive(byte[] command) => _isoDep.Transceive(command);
        }

        /// <summary>
        /// Has the app's home-screen widgets drawn again once their settings are saved: the update
        /// broadcast goes to the app's widget provider.
        /// </summary>
        public static void UpdateWidget(bool settingsChanged, bool reload)
        {
            var intent = new Intent(AppWidgetManager.ActionAppwidgetUpdate);
            intent.PutExtra("settingsChanged", settingsChanged);
            intent.PutExtra("reload", reload);
            Application.Context.SendBroadcast(intent);
        }

        /// <summary>
        /// The widget host waits for the activity's result: OK with the widget's id once its
        /// settings are saved, cancelled otherwise.
        /// </summary>
        private async Task ConfigureWidget(int id)
        {
            var tcs = new TaskCompletionSource<bool>();
            AppModel.Instance.OnIncomingEvent(new WidgetConfigEvent(tcs, id));

            var saved = await tcs.Task;
            if (saved)
            {
                // The host does not draw a widget once configured: its settings draw it.
                UpdateWidget(true, true);
            }

            var result = new Intent();
            result.PutExtra(AppWidgetManager.ExtraAppwidgetId, id);
            SetResult(saved ? Result.Ok : Result.Canceled, result);
            Finish();
        }

        /// <summary>
        /// Links on the app's own schemes and site links the app opens itself become link events;
        /// any other link is not the app's.
        /// </summary>
        protected override UriIncomingEvent TryGetEventFromUri(string data, EventSource src)
        {
            if (!Uri.TryCreate(data, UriKind.Absolute, out var uri))
            {
                return null;
            }

            var app = Resolver.Resolve<IAppInfo>();
            return app.IsSupportedScheme(uri) || app.IsSupportedSiteUri(uri) ? new UriIncomingEvent(data, src) : null;
        }
    }
}
