/*
 * Applies the app's color theme at startup and on demand, and registers three form-field view
 * overrides. Execute reads the stored theme from client settings and passes it to SetTheme.
 * SetTheme resolves it to one color set, initializes GuiHelper with styling and colors, notifies
 * the registered callback, and points the image helper at the theme's folder.
 */
using App;
using System;
using System.Threading.Tasks;
using Android.OS;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using TelleTix.Core.Settings;
using TelleTix.Views;

namespace TelleTix.Core.Initialization
{
	public class GuiHelperInitItem : InitializationItem
	{
		public GuiHelperInitItem() : base(true)
		{
		}

		/// <summary>
		/// Only one callback is kept, and a later SetCallback replaces it. It receives the resolved
		/// theme, so never No.
		/// </summary>
		private static Action< TelleTixThemes > _callback;
		public static void SetCallback(Action< TelleTixThemes > a)
		{
			_callback = a;
		}

		protected override Task Execute( InitContext ctx )
		{
			SetTheme( ( TelleTixThemes )ctx.ClientSettings.Theme );
			InputViewTypeAttribite.AddOverride( typeof( HintTextField ), typeof( TelleTixHintTextFieldView ) );
			InputViewTypeAttribite.AddOverride( typeof( OneRowTextDisplayField ), typeof( TelleTixOneRowReadonlyTextFieldView ) );
			InputViewTypeAttribite.AddOverride( typeof( ImageOneRowTextDisplayField ), typeof( TelleTixImageOneRowTextDisplayFieldView ) );
			return Task.CompletedTask;
		}

		public static void SetTheme( TelleTixThemes theme )
		{
			// No (shown as "System") follows the OS dark-mode setting and becomes only Dark or Light,
			// never Black.
			if( theme == TelleTixThemes.No ) {
				theme = Ioc.Resolver.Resolve< global::App.Core.DevicePlatform.IDevicePlatform >().IsOsDarkTheme() ? TelleTixThemes.Dark : TelleTixThemes.Light;
			}
			var colors = GetTheme(theme);
			// On API level 22 (LollipopMr1) and below, the styling uses NoWrap line breaks; above
			// it, TailTruncation.
			GuiHelper.Init( new QuaritroStyling( Build.VERSION.SdkInt <= BuildVersionCodes.LollipopMr1 ? Xamarin.Forms.LineBreakMode.NoWrap : Xamarin.Forms.LineBreakMode.TailTruncation ), colors );
			_callback?.Invoke(theme);
			CommonImageHelper.SetThemeFolderName( colors.ThemeFolderName );
			CommonImageHelper.SetDefaultTheme( "light" );
		}

		private static IAppColors GetTheme( TelleTixThemes theme )
		{
			// Any value other than Dark or Black, including No, falls back to the light colors.
			return theme switch {
				TelleTixThemes.Dark => QuaritroColorsDark.Instance,
				TelleTixThemes.Black => QuaritroColorsBlack.Instance,
				_ => QuaritroColorsLight.Instance,
			};
		}
	}
}
