/*
 * Builds a diagnostics form that shows the app hash and status bar height, toggles the beta-url
 * setting, and offers buttons to request an update check and to clear caches. The constructor
 * assembles every field and then disables the form, and LoadData re-enables it once loading runs.
 * SubmitAction is empty and the main action is hidden, so the switch's Changed handler and the two
 * button commands are the only places where anything changes.
 */
namespace TelleTix.ViewModels.Diagnostics
{
    using Api.Core;
    using TelleTix.Core;
    using global::App.Core.DevicePlatform;
    using global::App.Core.Security;
    using global::App.Core.Settings;
    using FFImageLoading;
    using FFImageLoading.Cache;
    using System;
    using System.Threading.Tasks;
    using TelleTix.Controls.Models;
    using TelleTix.Controls.Models.FormFields;
    using TelleTix.Core.Caching;
    using TelleTix.Core.Ioc;
    using TelleTix.Core.Model;
    using TelleTix.Pages;
    using Resx;
    using TelleTix.Services;
    using Xamarin.Forms;

    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Settings : FormViewModelBase
    {
        /// <summary>
        /// Settings store that the beta-url switch writes back to whenever it changes.
        /// </summary>
        readonly ICommonClientSettings _cs;
        readonly SwitchField _betaUrl;

        public Settings(
            QuaritroUserModel user,
            ICommonClientSettings cs,
            UserManager um,
            IPlatformCache cache,
            SqliteDbFactory sqlFactory,
            IDevicePlatform platform)
        {
            _cs = cs;
            Title = "Settings";
            _betaUrl = new SwitchField() { Label = "Beta url", };
            // The switch is seeded before Changed is attached, so this initial assignment never
            // reaches _betaUrl_Changed and is never written back to the settings.
            _betaUrl.Value = cs.BetaUrl;
            _betaUrl.Changed += _betaUrl_Changed;
            AddField(_betaUrl);

            string key = AppHashKeyHelper.GetAppHashKey();
            AddField(new OneRowTextDisplayField() { Label = "App hash", Value = key });

            var sb = Resolver.Resolve<IStatusBar>();
            AddField(new OneRowTextDisplayField() { Label = "StatusBar height", Value = sb.GetHeight().ToString() });

            AddField(new SubmitButton()
            {
                Text = SR.Settings_Interface_CheckForUpdates,
                Command = new Command(async () =>
                {
                    // Sets the stored time of the last update request to the earliest possible
                    // value before the platform is asked to check for updates.
                    cs.LastUpdateRequestTime = DateTime.MinValue;
                    platform.CheckForUpdates();
                })
            });

            AddField(new SubmitButton()
            {
                Text = "Clear all caches",
                Command = new Command(async () =>
                {
                    // Three cache stores are reset in turn: the platform cache directory, the
                    // recorded update times, and every image cache layer. The toast appears only
                    // after all of them have been awaited.
                    await cache.ClearCacheDir().ConfigureAwait(false);
                    UpdateTimes.SetTime(-1);
                    await ImageService.Instance.InvalidateCacheAsync(CacheType.All);
                    ViewModels.ViewModelBase.Dialogs.Toast(SR.Settings_Storage_CacheSize_Cleared, 2000);
                })
            });

            // The form stays disabled from construction until LoadData enables it.
            DisableForm();
            MainActionVisible = false;
        }

        private void _betaUrl_Changed(object sender, EventArgs e)
        {
            // Copies the switch's current value straight into the settings store, with no Submit
            // step.
            _cs.BetaUrl = _betaUrl.Value;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            EnableForm();
        }

        protected override async Task SubmitAction()
        {
        }
    }
}
