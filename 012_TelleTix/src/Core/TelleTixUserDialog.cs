/*
 * Replaces the Acr.UserDialogs action sheet on Android with a themed AlertDialog.
 * TelleTixAndroidUserDialog routes both the builder and the shown fragment to
 * TelleTixActionSheetBuilder, whose two Build overloads share BuildImpl. BuildImpl applies the app
 * colors and fonts to the title and items and picks either an icon-capable adapter or plain text
 * items. It also adds an optional Cancel button, styles that button once the dialog is shown and
 * gives the window a rounded background.
 */
using AndroidX.AppCompat.App;
using App.Core.Dialogs;
using App.Droid.Gui;
using System;
using System.Linq;
using Acr.UserDialogs;
using Acr.UserDialogs.Builders;
using Acr.UserDialogs.Fragments;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;
using Java.Lang;
using Object = Java.Lang.Object;
using AlertDialog = Android.App.AlertDialog;
using Xamarin.Forms.Platform.Android;
using TelleTix.Renderers;
using TelleTix.Extensions;
using static TelleTix.GuiHelper;

namespace TelleTix.Core {
    public class TelleTixAndroidUserDialog : AndroidUserDialog {        
        protected override IAlertDialogBuilder<ActionSheetConfig> GetActionSheetBuilder() {
            return new TelleTixActionSheetBuilder();
        }
        protected override IDisposable ShowActionSheet(AppCompatActivity act, ActionSheetConfig config) {
            return ShowDialog<TelleTixActionSheetAppCompatDialogFragment, ActionSheetConfig>(act, config);            
        }
    }

    public class TelleTixActionSheetAppCompatDialogFragment : ActionSheetAppCompatDialogFragment {
        /// <summary>
        /// Builds with the fragment's AppCompatActivity as the context.
        /// </summary>
        protected override Dialog CreateDialog(ActionSheetConfig config) {
            return new TelleTixActionSheetBuilder().Build(AppCompatActivity, config);
        }
    }

    public class TelleTixActionSheetBuilder : IAlertDialogBuilder<ActionSheetConfig> {
        private static Dialog BuildImpl(Context ctx, ActionSheetConfig config) {
            var builder = new AlertDialog.Builder(ctx);

            // The title span uses size 18 in the bold family, while items use 17 in the regular
            // family; both spans cover the whole string, from 0 to its length.
            var title = new SpannableString(config.Title);
            title.SetSpan(new ForegroundColorSpan(Colors.TextColor.ToAndroid()), 0, title.Length(), SpanTypes.ExclusiveExclusive);
            title.SetSpan(new FontSpan(TelleTixFonts.FontFamilyBold, 18, ctx), 0, title.Length(), SpanTypes.ExclusiveExclusive);

            builder.SetTitle(title);

            // A single icon, on the config or on any option, switches the whole list to
            // ActionSheetListAdapter; otherwise the items are plain spanned text.
            if (config.ItemIcon != null || config.Options.Any(x => x.ItemIcon != null)) {
                var adapter = new ActionSheetListAdapter(ctx, global::Android.Resource.Layout.SelectDialogItem, global::Android.Resource.Id.Text1, config);
                // The click handler treats the row index as an index into config.Options, and an
                // option without an Action does nothing.
                builder.SetAdapter(adapter, (s, a) => config.Options[a.Which].Action?.Invoke());
            }
            else {                
                builder.SetItems(config.Options.Select(x => 
                { 
                    var y = new SpannableString(x.Text);
                    y.SetSpan(new ForegroundColorSpan(Colors.TextColor.ToAndroid()), 0, y.Length(), SpanTypes.ExclusiveExclusive);
                    y.SetSpan(new FontSpan(TelleTixFonts.FontFamily, 17, ctx), 0, y.Length(), SpanTypes.ExclusiveExclusive);
                    return y; 
                }).ToArray<ICharSequence>(), (s, args) => config.Options[args.Which].Action?.Invoke());
            }
            if (config.Cancel != null)
            {
                builder.SetNegativeButton(config.Cancel.Text, (s, a) => config.Cancel.Action?.Invoke());               
            }

            var dialog = builder.Create();
            dialog.ShowEvent += (sender, args) =>
            {
                // The negative button can only be fetched once the dialog is shown, so its styling
                // waits for ShowEvent; the button is null when config.Cancel was null.
                var cancelButton = dialog.GetButton((int)DialogButtonType.Negative);
                if (cancelButton != null)
                {
                    cancelButton.TextSize = 15;                    
                    cancelButton.SetTextColor(Colors.ListItemTitleTextColor.ToAndroid());
                    cancelButton.Text = cancelButton.Text?.ToUpperInvariant();                    
                    cancelButton.Typeface = TelleTixFonts.FontFamilyBold.ToTypeFace();
                }
            };

            var back = new GradientDrawable();
            // ToPixels converts 10 into the corner radius of the background that replaces the
            // window's default.
            back.SetCornerRadius(ctx.ToPixels(10));
            back.SetColor(Colors.PopupPageBackground.ToAndroid());
			dialog.Window?.SetBackgroundDrawable(back);
            return dialog;
        }

        /// <summary>
        /// Both overloads exist for the interface and pass straight to BuildImpl, since an
        /// AppCompatActivity is also an Activity.
        /// </summary>
        public Dialog Build(Activity activity, ActionSheetConfig config) {
            return BuildImpl(activity, config);
        }

        public Dialog Build(AppCompatActivity activity, ActionSheetConfig config) {
            return BuildImpl(activity, config);
        }
    }
}
