using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using App.Utils;
using System;
using TelleTix.Core.Logging;
using TelleTix.Core.Mvvm;
using TelleTix.ViewModels;
using Xamarin.Forms;
using Platform = Xamarin.Essentials.Platform;
using TelleTix.Core.IncomingEvents;

namespace TelleTix
{
    [Activity(
       Label = "DorvaTo Keeper Pro",
       Icon = "@mipmap/light_ant",
       Theme = "@style/MyTheme.Splash",
       ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ColorMode,
       HardwareAccelerated = true,
       Name = "ru.dorvato.telletix.VideoRoomActivity",
#if DEBUG
       MainLauncher = true,
#endif
       AutoRemoveFromRecents = true,     
       TaskAffinity = "ru.dorvato.telletix.WmVideoActivitiesTask")]
   
    public class VideoRoomActivity : VideoActivityBase
    {
        private PlainRoomViewModel _viewModel;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            this.Window.AddFlags(Android.Views.WindowManagerFlags.TurnScreenOn 
                                 | Android.Views.WindowManagerFlags.KeepScreenOn 
                                 | Android.Views.WindowManagerFlags.ShowWhenLocked 
                                 | Android.Views.WindowManagerFlags.DismissKeyguard);

            base.OnCreate(savedInstanceState);
            this.Window.AddFlags(Android.Views.WindowManagerFlags.Fullscreen);
            this.Window.SetStatusBarColor(Android.Graphics.Color.Transparent);
            this.Window.DecorView.SystemUiVisibility = Android.Views.StatusBarVisibility.Visible;
            this.ActionBar?.Hide();           
        }

        public override void OnBackPressed()
        {
            ThreadHelper.RunOnUIThreadAsync(async () =>
            {
                await _viewModel.Finish();
            });

            base.OnBackPressed();
        }
 
        protected override void processIntent(Android.Content.Intent intent)
        {
            try
            {
                this.HandleVideoCallEvent(intent);        
            }
            catch (Exception)
            {
            }        
        }

        private bool HandleVideoCallEvent(Intent intent)
        {
            var callData = intent.Extras?.GetString("VideoCallExtras");
            if (string.IsNullOrEmpty(callData))
                return false;

            var noVideo = intent.Extras.ContainsKey("NoVideoCallExtrasKey");
            var audioOnly = intent.Extras.ContainsKey("AudioOnlyCallExtrasKey");

            Logger.Info(this, $"HandleVideoCallEvent text={callData}");

            intent.Extras?.Remove("VideoCallExtras");
            intent.RemoveExtra("VideoCallExtras");

            intent.Extras?.Remove("NoVideoCallExtrasKey");
            intent.RemoveExtra("NoVideoCallExtrasKey");

             
            intent.Extras?.Remove("AudioOnlyCallExtrasKey");
            intent.RemoveExtra("AudioOnlyCallExtrasKey");

            intent.Extras?.Clear();

            var incomingEvent = new VideoCallIncomingEvent(callData);

            var page = ViewFactory.CreatePageParallel<PlainRoomViewModel>((vm, p) =>
                                                            {
                                                                var videoDisabled = noVideo | audioOnly;

                                                                vm.InitData = new IncomingRoomInitData(incomingEvent.VideoRoomId.ToUpperInvariant(), incomingEvent.Wmid, !videoDisabled)
                                                                {
                                                                    Nick = incomingEvent.Nick
                                                                };

                                                                vm.Activity = this;                                                                    
                                                                vm.UserName = incomingEvent.User;
                                                            });

            _viewModel = ((ContentPage)page).BindingContext as PlainRoomViewModel;

            this.Navigate((ContentPage)page);
            return true;
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
