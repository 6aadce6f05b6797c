using System.Windows.Input;
using Xamarin.Forms;

namespace TelleTix.Pages
{
	/// <summary>
	/// A round image button that runs its command when tapped and is enabled.
	/// </summary>
	public class TappableRoundBtn : RoundBtn
	{
		public static readonly BindableProperty CommandProperty =
			BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TappableRoundBtn));

		public static readonly BindableProperty CommandParameterProperty =
			BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TappableRoundBtn));

		public TappableRoundBtn(double btnSize, double imgSize, ImageSource imgSource = null) : base(btnSize, imgSize, imgSource)
		{
			var tap = new TapGestureRecognizer();
			tap.Tapped += (s, e) =>
			{
				if (IsEnabled && Command?.CanExecute(CommandParameter) == true)
				{
					Command.Execute(CommandParameter);
				}
			};
			GestureRecognizers.Add(tap);
		}

		public ICommand Command
		{
			get => (ICommand)GetValue(CommandProperty);
			set => SetValue(CommandProperty, value);
		}

		public object CommandParameter
		{
			get => GetValue(CommandParameterProperty);
			set => SetValue(CommandParameterProperty, value);
		}
	}
}
