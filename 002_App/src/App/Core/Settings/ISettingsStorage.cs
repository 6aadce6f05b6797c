/*
 * Key-value settings with typed get and set pairs; unless given, the getters' defaults are 0,
 * false and null.
 */
namespace App.Core.Settings {
    public interface ISettingsStorage {

        int GetInt(string key, int defaultValue = 0);
        void Set(string key, int value);
        bool GetBool(string key, bool defaultValue = false);
        void Set(string key, bool value);
        string GetString(string key, string defaultValue = null);
        /// <summary>
        /// Only this overload accepts a null literal, so Set(key, null) binds to the string
        /// version.
        /// </summary>
        void Set(string key, string value);
    }
}
