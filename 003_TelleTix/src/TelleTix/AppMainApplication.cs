namespace TelleTix
{
    using System;
    using Android.Runtime;

    /// <summary>
    /// Base of the app's Application class. The system creates it through the JNI constructor and
    /// calls OnCreate once per process, before the launcher activity; subclasses set up the init
    /// context there.
    /// </summary>
    public abstract class AppMainApplication : Android.App.Application
    {
        protected AppMainApplication(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }
}
