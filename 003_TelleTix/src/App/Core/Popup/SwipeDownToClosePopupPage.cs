using System;
using Xamarin.Forms;

namespace App.Core.Popup
{
	/// <summary>
	/// Lets the user drag a bottom sheet down: past ClosingEdge it slides out in ClosingTimeInMs
	/// and CloseAction runs; short of it the sheet springs back.
	/// </summary>
	public class SwipeDownToClosePopupPage : Behavior<View>
	{
		private readonly PanGestureRecognizer _pan = new PanGestureRecognizer();
		private View _view;

		public double ClosingEdge { get; set; }

		public uint ClosingTimeInMs { get; set; }

		public event Action CloseAction;

		protected override void OnAttachedTo(View bindable)
		{
			base.OnAttachedTo(bindable);
			_view = bindable;
			_pan.PanUpdated += OnPanUpdated;
			bindable.GestureRecognizers.Add(_pan);
		}

		protected override void OnDetachingFrom(View bindable)
		{
			bindable.GestureRecognizers.Remove(_pan);
			_pan.PanUpdated -= OnPanUpdated;
			_view = null;
			base.OnDetachingFrom(bindable);
		}

		private async void OnPanUpdated(object sender, PanUpdatedEventArgs e)
		{
			var view = _view;
			if (view == null)
				return;

			switch (e.StatusType)
			{
				case GestureStatus.Running:
					// Only downward drags move the sheet.
					view.TranslationY = Math.Max(0, e.TotalY);
					break;
				case GestureStatus.Completed:
				case GestureStatus.Canceled:
					if (view.TranslationY > ClosingEdge)
					{
						await view.TranslateTo(0, view.Height, ClosingTimeInMs);
						CloseAction?.Invoke();
					}
					else
					{
						await view.TranslateTo(0, 0, ClosingTimeInMs);
					}
					break;
			}
		}
	}
}
