/*
 * Base Xamarin.Forms application that sets Android's soft keyboard to resize the window and
 * attaches the resolved AppModel on construction. Start, sleep and resume are logged and re-raised
 * as public events. ChangeMainPage swaps pages, setting their layout direction from the UI
 * culture.
 */
using System;
using System.Threading;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using FlowDirection = Xamarin.Forms.FlowDirection;

namespace App.Core
{
    public abstract class AppBase : Xamarin.Forms.Application
    {
        public event EventHandler OnStartEvent;
        public event EventHandler OnSleepEvent;
        public event EventHandler OnResumeEvent;

        protected AppBase()
        {
            // Resize shrinks the window while the keyboard is open, so inputs near the bottom are
            // not hidden.
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application.UseWindowSoftInputModeAdjust(On<Xamarin.Forms.PlatformConfiguration.Android>(), WindowSoftInputModeAdjust.Resize);
            // The app model shows the first page when the app starts and follows its sleep and
            // resume.
            Resolver.Resolve<Model.AppModel>().Attach(this);
        }


       public virtual void ChangeMainPage(Page mp)
       {
           // Calls on an instance that is not Application.Current are ignored.
           if(this != Current) return;
            // Example: culture ar-EG gives RightToLeft; en-US gives LeftToRight.
            mp.FlowDirection = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ar"?  FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            MainPage = mp;
        }
       

        protected override void OnStart()
        {
            Logger.Info(this, "AppBase OnStartOnStartOnStartOnStartOnStartOnStartOnStart");
            // Null-conditional invoke skips raising when nobody has subscribed.
            OnStartEvent?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSleep()
        {
            Logger.Info(this, "AppBase OnSleepOnSleepOnSleepOnSleepOnSleepOnSleepOnSleep");
            OnSleepEvent?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnResume()
        {
            Logger.Info(this, "AppBase OnResumeOnResumeOnResumeOnResumeOnResumeOnResume");
            OnResumeEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
