using System;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using TelleTix.Core.Logging;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace TelleTix
{
    /// <summary>
    /// A call activity apart from the main one: it runs its own start queue (WmVideoInitContext),
    /// hosts a Forms application whose page the subclass sets with Navigate, and hands its
    /// intents (the first one and later ones) to processIntent once started.
    /// </summary>
    public abstract class VideoActivityBase : FormsAppCompatActivity
    {
        private Task _init;
        private Xamarin.Forms.Application _app;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                await (_init ??= new WmVideoInitContext(this).Execute());
                _app = new Xamarin.Forms.Application();
                LoadApplication(_app);
                processIntent(Intent);
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
                Finish();
            }
        }

        protected override async void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            if (_init == null)
                return;
            await _init;
            processIntent(intent);
        }

        protected abstract void processIntent(Intent intent);

        protected void Navigate(ContentPage page)
        {
            _app.MainPage = page;
        }
    }
}
