/*
 * Keyed store for Android Typeface objects, with store, remove and retrieve operations by string
 * key.
 */
using Android.Content;
using Android.Graphics;
using TelleTix.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace TelleTix.Extensions
{
    public interface ITypefaceCache
    {
        void StoreTypeface(string key, Typeface typeface);

        void RemoveTypeface(string key);

        Typeface RetrieveTypeface(string key);
    }
}
