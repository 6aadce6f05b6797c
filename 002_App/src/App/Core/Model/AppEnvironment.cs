using System;
using TelleTix.Core.Model;

namespace App.Core.Model
{
    /// <summary>
    /// Process-wide state the views follow: whether the app works offline, and keys typed on a
    /// hardware keyboard.
    /// </summary>
    public static class AppEnvironment
    {
        private static bool _workingOffline;

        /// <summary>
        /// Raised only when WorkingOffline changes, with IsConnected as its opposite.
        /// </summary>
        public static event EventHandler<InternetConnectionStateChangedEventArgs> InternetConnectionStateChanged;

        public static event EventHandler<KeyPressedEventArgs> KeyPressed;

        public static bool WorkingOffline
        {
            get => _workingOffline;
            set
            {
                if (_workingOffline == value)
                    return;

                _workingOffline = value;
                InternetConnectionStateChanged?.Invoke(null, new InternetConnectionStateChangedEventArgs(!value));
            }
        }
    }
}
