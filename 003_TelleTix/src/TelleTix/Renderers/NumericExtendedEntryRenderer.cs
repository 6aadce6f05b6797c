/*
 * Makes a NumericEntry accept only digits and separators. On attach the control gets a decimal
 * number input type and a key listener for digits, comma and dot. A Tw text watcher then switches
 * to a digits-only listener once the text holds a comma or dot, and back when it does not.
 */
using Android.Content;
using Android.Text;
using Android.Text.Method;
using Android.Widget;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(TelleTix.Controls.Views.FormFields.NumericEntry), typeof(TelleTix.Renderers.NumericExtendedEntryRenderer))]

namespace TelleTix.Renderers
{
	public class NumericExtendedEntryRenderer : MyExtendedEntryRenderer
	{
		private const string WithComma = "1234567890,.";
		private const string WithoutComma = "1234567890";

		private readonly DigitsKeyListener _withComma = DigitsKeyListener.GetInstance( WithComma );

		public NumericExtendedEntryRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> e)
		{
			base.OnElementChanged( e );

			if ( Control == null )
				return;

			SetKeyListener();

			Control.AddTextChangedListener(
				new Tw( Control ) );
		}

		private void SetKeyListener()
		{
			if ( Control == null )
				return;

			Control.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;

			Control.KeyListener = GetKeyListener();
		}

		private DigitsKeyListener GetKeyListener()
		{
			return _withComma;
		}

		/// <summary>
		/// Overridden so that any digits listener the base renderer asks for is the same one that
		/// allows digits and separators.
		/// </summary>
		protected override NumberKeyListener GetDigitsKeyListener( InputTypes inputTypes )
		{
			return GetKeyListener();
		}

		public class Tw : Java.Lang.Object, ITextWatcher
		{
			private readonly EditText _editText;
			private readonly DigitsKeyListener _withComma = DigitsKeyListener.GetInstance( WithComma );
			private readonly DigitsKeyListener _withoutComma = DigitsKeyListener.GetInstance( WithoutComma );

			public Tw(EditText editText)
			{
				_editText = editText;
			}

			public void Dispose() {}

			public void AfterTextChanged( IEditable s )
			{
				var str = s.ToString();

				DigitsKeyListener dkl;

				// For example, "12" keeps both separators allowed, while "12," switches to digits
				// only so a second separator cannot be typed. Deleting the comma switches back.
				if ( str.Contains( '.' ) || str.Contains( ',' ) )
					dkl = _withoutComma;
				else
					dkl = _withComma;

				// The listener is reassigned only when it differs, since this runs after every
				// edit.
				if ( dkl != _editText.KeyListener )
					_editText.KeyListener = dkl;
			}

			public void BeforeTextChanged( Java.Lang.ICharSequence s, int start, int count, int after ) {}

			public void OnTextChanged( Java.Lang.ICharSequence s, int start, int before, int count ) {}
		}
	}
}
