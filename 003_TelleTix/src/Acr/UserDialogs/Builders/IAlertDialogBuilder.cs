/*
 * Builds an Android dialog from a config object, for either an AppCompatActivity or a plain
 * Activity.
 */
using Android.App;
using AndroidX.AppCompat.App;

namespace Acr.UserDialogs.Builders
{
	public interface IAlertDialogBuilder<in TConfig>
	{
		Dialog Build(AppCompatActivity activity, TConfig config);

		Dialog Build(Activity activity, TConfig config);
	}
}
