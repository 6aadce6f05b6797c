using Android.App;
using Android.Content;

namespace App.Core.Settings
{
    /// <summary>
    /// The app's preferences, kept in the application's shared preferences file "settings".
    /// </summary>
    public class SettingsStorage : ISettingsStorage
    {
        private const string FileName = "settings";

        private static ISharedPreferences Preferences
            => Application.Context.GetSharedPreferences(FileName, FileCreationMode.Private);

        public int GetInt(string key, int defaultValue = 0) => Preferences.GetInt(key, defaultValue);

        public void Set(string key, int value) => Preferences.Edit().PutInt(key, value).Commit();

        public bool GetBool(string key, bool defaultValue = false) => Preferences.GetBoolean(key, defaultValue);

        public void Set(string key, bool value) => Preferences.Edit().PutBoolean(key, value).Commit();

        public string GetString(string key, string defaultValue = null) => Preferences.GetString(key, defaultValue);

        /// <summary>
        /// Null removes the key, so its getter falls back to the default again.
        /// </summary>
        public void Set(string key, string value)
        {
            var editor = Preferences.Edit();
            (value == null ? editor.Remove(key) : editor.PutString(key, value)).Commit();
        }
    }
}
