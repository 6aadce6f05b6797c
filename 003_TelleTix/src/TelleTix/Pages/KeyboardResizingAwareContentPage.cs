using System;

namespace TelleTix.Pages
{
	/// <summary>
	/// A page in a window that resizes for the on-screen keyboard (AppBase sets the resize mode):
	/// when only its height changes, the keyboard was shown or hidden, and KeyboardToggled is raised.
	/// </summary>
	public abstract class KeyboardResizingAwareContentPage : PageBase
	{
		private double _width = -1;
		private double _height = -1;

		public event EventHandler KeyboardToggled;

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);

			var toggled = _width > 0 && _height > 0 && width == _width && height != _height;
			_width = width;
			_height = height;
			if (toggled)
			{
				KeyboardToggled?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
