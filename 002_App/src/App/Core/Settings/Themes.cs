/*
 * Theme choices; No is 0 and is therefore also default(Themes).
 */
namespace App.Core.Settings {
    using Xamarin.Forms;

    public enum Themes {
        No = 0,
        Light = 1,
        Dark = 2,
    }
}
