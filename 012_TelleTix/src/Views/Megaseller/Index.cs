using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Views.Megaseller
{
    /// <summary>
    /// Coupon campaigns and coupons as tiles (as wide as the page allows) or as rows.
    /// </summary>
    public class Index : MegasellerPage<DataTemplate<MegasellerTileTemplate>, DataTemplate<MegasellerIndexCell>>
    {
        protected override DataTemplate CreateTemplate(int width)
        {
            return new DataTemplate(() => new MegasellerTileTemplate(width));
        }
    }
}
