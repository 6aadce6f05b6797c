/*
 * Adds pinch zoom, double-tap zoom and panning to the Content of the ContentView that wraps the
 * attached view. Recognizers are created on attach and placed on that parent when the binding
 * context changes. The pan recognizer is added only while the content is zoomed in. On a parent
 * resize, the content is sized to fit while keeping its aspect ratio, and its transforms are
 * reset. Scaling uses a top-left anchor, and AdjustX/AdjustY turn a desired left or top edge into
 * a translation that keeps the zoomed content covering the parent, or centered when it is smaller.
 */
namespace App.Core.Behaviours
{
	using System;
	using System.Threading.Tasks;
	using App.Utils.Extensions;
	using Xamarin.Forms;

	public class MultiTouchBehavior : Behavior<View>
	{
		/// <summary>
		/// Scale applied by this behavior; ApplyScale never lets it drop below 1.
		/// </summary>
		private double _currentScale = 1;

		public static readonly BindableProperty IsScaleEnabledProperty = BindableProperty.Create("IsScaleEnabled", typeof(bool), typeof(MultiTouchBehavior), false);

		public static readonly BindableProperty IsTranslateEnabledProperty = BindableProperty.Create("IsTranslateEnabled", typeof(bool), typeof(MultiTouchBehavior), false);

		public static readonly BindableProperty ScalingRunningProperty = BindableProperty.Create("ScalingRunning", typeof(bool), typeof(MultiTouchBehavior), false);

		/// <summary>
		/// _startScale is Image.Scale when a gesture starts. _xOffset/_yOffset are the translation
		/// after the last completed pan, pinch or double tap, and a pan's running totals are added
		/// to them.
		/// </summary>
		private double _startScale, _xOffset, _yOffset;
		private double _startX;
		private double _startY;

		private const double DefaultImgRatio = -1;
		/// <summary>
		/// Width/height ratio of the content, measured on the first usable resize and reused
		/// afterwards; -1 means not yet measured.
		/// </summary>
		private double _imgRatio = DefaultImgRatio;

		/// <summary>
		/// True from pinch start until about 100 ms after the pinch completes; panning is ignored
		/// meanwhile.
		/// </summary>
		private bool _scalingRunning;

		private PinchGestureRecognizer _pinchGestureRecognizer;
		private PanGestureRecognizer _panGestureRecognizer;
		private TapGestureRecognizer _tapGestureRecognizer;

		private ContentView _parent;
		private View _associatedObject;

		/// <summary>
		/// Dereferences _parent, so callers check _parent for null before using Image.
		/// </summary>
		private View Image => _parent.Content;

		private void AssociatedObjectBindingContextChanged(object sender, EventArgs e)
		{
			// Runs on every binding context change: it re-reads the parent and removes the
			// recognizers before re-adding them so they are not duplicated. Pan is only removed
			// here; UpdateScaleRunning adds it back once zoomed in.
			_parent = _associatedObject.Parent as ContentView;

			if (_parent != null)
			{
				_parent.SizeChanged += ParentOnSizeChanged;
			}

			_parent?.GestureRecognizers.Remove(_panGestureRecognizer);
			_parent?.GestureRecognizers.Remove(_pinchGestureRecognizer);
			_parent?.GestureRecognizers.Add(_pinchGestureRecognizer);
			_parent?.GestureRecognizers.Remove(_tapGestureRecognizer);
			_parent?.GestureRecognizers.Add(_tapGestureRecognizer);
		}

		private void CleanupEvents()
		{
			_pinchGestureRecognizer.PinchUpdated -= OnPinchUpdated;
			_panGestureRecognizer.PanUpdated -= OnPanUpdated;
			_associatedObject.BindingContextChanged -= AssociatedObjectBindingContextChanged;
		}

		private void InitializeEvents()
		{
			// Unsubscribing first keeps the handlers from being attached twice.
			CleanupEvents();
			_pinchGestureRecognizer.PinchUpdated += OnPinchUpdated;
			_panGestureRecognizer.PanUpdated += OnPanUpdated;
			_associatedObject.BindingContextChanged += AssociatedObjectBindingContextChanged;
		}

		private void InitialiseRecognizers()
		{
			_pinchGestureRecognizer = new PinchGestureRecognizer();
			_panGestureRecognizer = new PanGestureRecognizer();
			// A double tap toggles between scale 1 and a zoom about the parent's center. From
			// scale 1, ApplyScale(2, 0.5, 0.5) gives 1 + (2 - 1) * 1 = 2.
			_tapGestureRecognizer = new TapGestureRecognizer
			{
				NumberOfTapsRequired = 2,
				Command = new Command(e =>
					{
						if (_parent == null)
						{
							return;
						}

						Image.AnchorX = 0;
						Image.AnchorY = 0;

						if (_currentScale > 1)
						{
							ResetImageTransforms();
						}
						else
						{
							_startScale = Image.Scale;
							this.ApplyScale(2, 0.5, 0.5);
						}

						SetOffsets();
					},
					null)
			};
		}

		private void ResetImageTransforms()
		{
			_startScale = _currentScale = 1;
			Image.TranslationX = Image.TranslationY = 0;
			Image.Scale = _currentScale;
			UpdateScaleRunning();
		}

		protected override void OnAttachedTo(View associatedObject)
		{
			InitialiseRecognizers();
			this._associatedObject = associatedObject;
			this.InitializeEvents();

			base.OnAttachedTo(associatedObject);
		}

		private void ParentOnSizeChanged(object sender, EventArgs e)
		{
			try
			{
				if (Image == null)
				{
					return;
				}

				if (Image.Width <= 0 || _parent.Height <= 0)
				{
					return;
				}

				// Example: content measured at 400x200 gives ratio 2. In a 300x300 parent, ratio 2
				// > 1, so the content is requested at 300x150.
				if (_imgRatio == DefaultImgRatio)
				{
					_imgRatio = Image.Width / Image.Height;
				}

				var parentRatio = _parent.Width / _parent.Height;

				if (_imgRatio > parentRatio)
				{
					Image.WidthRequest = _parent.Width;
					Image.HeightRequest = _parent.Width / _imgRatio;
				}
				else
				{
					Image.HeightRequest = _parent.Height;
					Image.WidthRequest = _parent.Height * _imgRatio;
				}

				ResetImageTransforms();
			}
			catch (Exception)
			{
			}
		}

		protected override void OnDetachingFrom(View associatedObject)
		{
			this.CleanupEvents();

			if (_parent != null)
			{
				this._parent.SizeChanged -= ParentOnSizeChanged;
			}

			_parent = null;
			_pinchGestureRecognizer = null;
			_panGestureRecognizer = null;
			_tapGestureRecognizer = null;
			this._associatedObject = null;

			base.OnDetachingFrom(associatedObject);
		}

		private void OnPanUpdated(object sender, PanUpdatedEventArgs e)
		{
			if (_parent == null)
			{
				return;
			}

			// Panning is also ignored at scale 1, since there is nothing to move.
			if (!this.IsTranslateEnabled || _scalingRunning)
			{
				return;
			}

			switch (e.StatusType)
			{
				case GestureStatus.Running:
					if (Image.Scale == 1)
					{
						return;
					}

					// Translate and ensure we don't pan beyond the wrapped image
					Image.TranslationX = AdjustX(Image.X + _xOffset + e.TotalX);
					Image.TranslationY = AdjustY(Image.Y + _yOffset + e.TotalY);

					break;

				case GestureStatus.Completed:
					// Stores the reached translation so the next pan, whose totals start from
					// zero, continues from here.
					SetOffsets();
					break;
			}
		}

		private void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
		{
			if (_parent == null)
			{
				return;
			}

			if (!this.IsScaleEnabled)
			{
				return;
			}

			switch (e.Status)
			{
				case GestureStatus.Started:
					// The anchor is moved to the top-left because GetScaled treats the translation
					// as moving the left and top edges directly.
					_startScale = Image.Scale;
					_startX = e.ScaleOrigin.X;
					_startY = e.ScaleOrigin.Y;

					Image.AnchorX = 0;
					Image.AnchorY = 0;

					_scalingRunning = true;
					break;

				case GestureStatus.Running:
					this.ApplyScale(e.Scale, _startX, _startY);
					break;

				case GestureStatus.Completed:
					SetOffsets();

					// Clears the flag on a pool thread after 100 ms, so pans arriving right after
					// the pinch are still ignored.
					System.Threading.ThreadPool.QueueUserWorkItem(async s =>
					{
						await Task.Delay(100);
						_scalingRunning = false;
					});
					break;
			}
		}

		/// <summary>
		/// Keeps the pivot at parent * anchor fixed while scaling by 'scale'. Example: left edge 0,
		/// parent 300, anchor 0.5, scale 2: the pivot at 150 is 150 from the edge, so the new left
		/// edge is 150 - 300 = -150.
		/// </summary>
		private static double GetScaled(double x, double translation, double parent, double anchor, double scale)
		{
			var c1 = x + translation;
			var c2 = parent * anchor;
			var c3 = c2 - c1;

			return c2 - c3 * scale;
		}

		private void ApplyScale(double scale, double x, double y)
		{
			// The pinch's scale change is weighted by the start scale and added to the current
			// scale. With _currentScale 2, _startScale 2 and e.Scale 1.1, this gives 2.2 and a
			// relativeScale of 1.1.
			var adaptedScale = _currentScale + (scale - 1) * _startScale;
			adaptedScale = Math.Max(1, adaptedScale);
			var relativeScale = adaptedScale / _currentScale;
			_currentScale = adaptedScale;

			var translationX = GetScaled(Image.X, Image.TranslationX, _parent.Width, x, relativeScale);
			var translationY = GetScaled(Image.Y, Image.TranslationY, _parent.Height, y, relativeScale);

			Image.Scale = _currentScale;

			this.UpdateScaleRunning();

			Image.TranslationX = AdjustX(translationX);
			Image.TranslationY = AdjustY(translationY);
		}

		private void UpdateScaleRunning()
		{
			// When there is no parent, the '?? true' makes the check false, so nothing is added.
			if (_currentScale > 1)
			{
				if (!(_parent?.GestureRecognizers.Contains(_panGestureRecognizer) ?? true))
				{
					_parent?.GestureRecognizers.Add(_panGestureRecognizer);
				}

				ScalingRunning = true;
			}
			else
			{
				// At scale 1, the pan recognizer is removed and ScalingRunning is cleared 100 ms
				// later on the main thread.
				Device.BeginInvokeOnMainThread(
					async () =>
					{
						await Task.Delay(100);
						_parent?.GestureRecognizers.Remove(_panGestureRecognizer);
						ScalingRunning = false;
					}
				);
			}
		}

		private void SetOffsets()
		{
			_xOffset = Image.TranslationX;
			_yOffset = Image.TranslationY;
		}

		private double AdjustX(double newX)
		{
			// Takes a left-edge position and returns a TranslationX. Content narrower than the
			// parent is centered: width 100 at scale 1.5 in a 300-wide parent gets left edge (300
			// - 150) / 2 = 75. Otherwise, the edge goes through Clamp with -(scaled width - parent
			// width) and 0 as bounds.
			var currentImageWidth = Image.Width * Image.Scale;

			if (currentImageWidth < _parent.Width)
			{
				return (_parent.Width - currentImageWidth) / 2 - Image.X;
			}

			var minX = -(currentImageWidth - _parent.Width);

			return newX.Clamp(minX, 0) - Image.X;
		}

		private double AdjustY(double newY)
		{
			// Same rule as AdjustX, applied to height and the top edge.
			var currentImageHeight = Image.Height * Image.Scale;

			if (currentImageHeight < _parent.Height)
			{
				return (_parent.Height - currentImageHeight) / 2 - Image.Y;
			}

			var minY = -(currentImageHeight - _parent.Height);

			return newY.Clamp(minY, 0) - Image.Y;
		}

		public bool IsScaleEnabled
		{
			get => (bool) GetValue(IsScaleEnabledProperty);
			set => SetValue(IsScaleEnabledProperty, value);
		}

		/// <summary>
		/// Bindable flag that is true while the scale is above 1, so bindings can observe zoom
		/// state.
		/// </summary>
		public bool ScalingRunning
		{
			get => (bool) GetValue(ScalingRunningProperty);
			set => SetValue(ScalingRunningProperty, value);
		}

		public bool IsTranslateEnabled
		{
			get => (bool) GetValue(IsTranslateEnabledProperty);
			set => SetValue(IsTranslateEnabledProperty, value);
		}
	}
}
