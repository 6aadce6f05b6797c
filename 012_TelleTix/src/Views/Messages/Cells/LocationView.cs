/*
 * Shows a chat location attachment as a small map with one pin that can't be zoomed or scrolled.
 * Tapping the map or the pin runs the bound LocationAttachement's Tap command. The map is built
 * once in the constructor. Each binding-context change replaces the pin and moves the map to the
 * new position. Both tap handlers go through WeakEventHandler.Wrap, each with a callback that
 * unsubscribes it from its source.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace TelleTix.Views.Messages.Cells
{
	using global::App.Utils;
	using TelleTix.Core.Tracking;
	using TelleTix.ViewModels.Messages;

    public class LocationView : ContentView
	{
		/// <summary>
		/// Assigned only once the map is built; OnBindingContextChanged checks it before touching
		/// pins.
		/// </summary>
		Map _map;

		EventHandler<MapClickedEventArgs> _onTapFn;

		public LocationView()
		{
			this.Margin = new Thickness(0, 0, 5, 5);
			this.Content = GetCheckinLocationMapPart();
		}

		Map GetCheckinLocationMapPart()
		{
			var map = new CustomMap
			{
				HasZoomEnabled = false,
				HasScrollEnabled = false,
				IsShowingUser = false,
				MapType = MapType.Street,
				WidthRequest = 400,
				HeightRequest = 200,
			};

			// The lambda gives the wrapper a way to detach itself from MapClicked; the field keeps
			// a reference to the wrapped delegate.
			_onTapFn = WeakEventHandler.Wrap<MapClickedEventArgs, CustomMap>(OnMapTap, map,
				(m, h)=> m.MapClicked -= h);
			map.MapClicked += _onTapFn;
			_map = map;
			return map;
		}

		void OnMapTap(object sender, MapClickedEventArgs e)
		{
			if (BindingContext is LocationAttachement attachement)
			{
				attachement.Tap?.Execute(null);
			}
		}

		EventHandler<PinClickedEventArgs> _onTapFn2;

		void OnPinTap(object sender, PinClickedEventArgs e)
		{
			if (BindingContext is LocationAttachement attachement)
			{
				attachement.Tap?.Execute(null);
			}
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			// Skips a context change that arrives before the map exists.
			if (_map == null)
				return;
			SetLocation();
		}

		void SetLocation()
		{
			if (BindingContext is LocationAttachement attachement)
			{
				var location = new Position(attachement.Lat, attachement.Long);
				var span = MapSpan.FromCenterAndRadius(location, Distance.FromMeters(200));
				var pin = new Pin { Position = location, Label = "", Type = PinType.Place };
				// A fresh pin and wrapper are made for every context, so _onTapFn2 holds only the
				// latest pin's handler.
				_onTapFn2 = WeakEventHandler.Wrap<PinClickedEventArgs, Pin>(OnPinTap, pin,
				(p, h) => p.MarkerClicked -= h);
				pin.MarkerClicked += _onTapFn2;
				// Clearing first keeps exactly one pin on the map even when cells are rebound.
				_map.Pins.Clear();
				_map.Pins.Add(pin);
				try
				{
					// The region is centred on the pin with a 200 m radius, e.g. Lat 48.1, Long
					// 11.5. A failure here is reported and logged rather than rethrown, so the pin
					// is still placed.
					_map.MoveToRegion(span);
				}
				catch (Exception ex)
				{
					Tracker.Report(ex);
					TelleTix.Core.Logging.Logger.Exception(this, ex);
				}
			}
		}
	}
}
