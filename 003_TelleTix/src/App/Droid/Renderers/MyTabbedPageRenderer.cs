/*
 * Supplies the tab text colours for every Xamarin.Forms TabbedPage on Android as a two-entry
 * ColorStateList. The current tab gets BarSelectedItemColor and all other tabs get the element's
 * BarTextColor. Bottom tabs are matched on the checked state and top tabs on the selected state.
 * Both the state arrays and the finished list are cached per renderer.
 */
using System.Collections.Generic;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using App.Droid.Extensions;
using TelleTix.Controls;
using TelleTix.Core.Ioc;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using ColorStateList = Android.Content.Res.ColorStateList;
using Exception = System.Exception;
using Math = System.Math;
using ViewGroup = Android.Views.ViewGroup;


[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.TabbedPage), typeof(App.Droid.Renderers.MyTabbedPageRenderer))]

namespace App.Droid.Renderers
{
	public class MyTabbedPageRenderer : Xamarin.Forms.Platform.Android.AppCompat.TabbedPageRenderer
	{
        private ColorStateList _newTabTextColors;
	    private ColorStateList _originalTabTextColors;
        private int[] _checkedStateSet;
        private int[] _selectedStateSet;
        private int[] _emptyStateSet;

        public MyTabbedPageRenderer(Android.Content.Context context) : base(context)
        {

        }

        private bool IsBottomTabPlacement => Element != null && Element.OnThisPlatform().GetToolbarPlacement() == ToolbarPlacement.Bottom;

        protected override ColorStateList GetItemTextColorStates()
        {
            // A disposed renderer returns null instead of touching Element.
            if (this.IsDisposed())
                return null;

            var barTextColor = Element.BarTextColor;
            var barSelectedItemColor = BarSelectedItemColor;
            
            // Built once: later changes to BarTextColor or BarSelectedItemColor are not reflected,
            // because the cached list is returned first.
            if (_newTabTextColors != null)
                return _newTabTextColors;


            {
                var color = barTextColor.ToAndroid().ToArgb();
                int defaultColor = color;
                color = barSelectedItemColor.ToAndroid().ToArgb();
                _newTabTextColors = GetColorStateList(defaultColor, color);
                return _newTabTextColors;
            }
        }


        private int[] GetSelectedStateSet()
        {
            if (IsBottomTabPlacement)
            {
                // Bottom navigation marks the current item as checked, while top tabs mark it as
                // selected, so the state attribute depends on placement.
                if (_checkedStateSet == null)
                    _checkedStateSet = new[] { Android.Resource.Attribute.StateChecked };
                return _checkedStateSet;
            }
            else
            {
                if (_selectedStateSet == null)
                    _selectedStateSet = GetStateSet(Android.Views.View.SelectedStateSet);
                return _selectedStateSet;
            }
        }

        private int[] GetEmptyStateSet()
        {
            if (_emptyStateSet == null)
                _emptyStateSet = GetStateSet(Android.Views.View.EmptyStateSet);
            return _emptyStateSet;
        }

        /// <summary>
        /// Copies the platform state list into a plain int array for the ColorStateList
        /// constructor.
        /// </summary>
        private int[] GetStateSet(IList<int> stateSet)
        {
            var count = stateSet.Count;
            var states = new int[count];
            for (var i = 0; i < count; i++)
                states[i] = stateSet[i];
            return states;
        }

        /// <summary>
        /// Example: bar text white and selected colour yellow give yellow for the current tab and
        /// white for every other tab.
        /// </summary>
        private ColorStateList GetColorStateList(int defaultColor, int checkedColor)
        {
            var states = new int[2][];
            var colors = new int[2];
            // The order is important.
            // The first state that meets the constraints of the requested state set is used.
            states[0] = GetSelectedStateSet();
            colors[0] = checkedColor;
            // The empty state set matches any state, so it must come last as the fallback. Placed
            // first, it would win for every tab.
            states[1] = GetEmptyStateSet();
            colors[1] = defaultColor;
            return new ColorStateList(states, colors);
        }
    }
}
