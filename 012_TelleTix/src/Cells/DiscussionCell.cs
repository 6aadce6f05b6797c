/*
 * Puts a DiscussionView into an events cell and supplies a converter that turns a reply depth into
 * indenting padding.
 */
using System;
using TelleTix.Cells;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms;
using App.Controls;
using TelleTix.Controls;
using TelleTix.Controls.Views;
using Api.Core;
using App.Core;
using TelleTix.Converters;
using App.Core.Controls;
using System.Globalization;

namespace TelleTix.Cells
{
    public class DiscussionCell : EventsCell
    {
        public DiscussionCell(double imageSize)
        {
            var discussion = new DiscussionView(imageSize, true);
            SetView(discussion);
        }
        private async void Attachement_SizeChanged()
        {
        }

        public class DepthToPaddingConverter : InstancedValueConverter<DepthToPaddingConverter>
        {
            public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (value is int depth)
                {
                    // Depth is shifted up by one and capped at 5. Depth 0 gives a left inset of
                    // 10, depth 2 gives 30, and depth 4 or deeper all give 50.
                    var vDepth = depth + 1;
                    if (vDepth > 5) vDepth = 5;
                    return new Thickness(10 * vDepth, 2, 0, 2);
                }
                // Any value that is not an int, null included, gets the shared grid padding
                // instead.
                return TappableViewCell.GridNoVerticalPadding;
            }
        }
    }
}
