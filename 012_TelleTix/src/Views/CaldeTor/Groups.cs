using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Views.CaldeTor
{
    /// <summary>
    /// Event groups list; cell templates come from GroupsTemplateSelector, group headers are the
    /// app's group header.
    /// </summary>
    public class Groups : ListPage<GroupsTemplateSelector, DataTemplate<Cells.TelleTixGroupHeaderCell>>
    {
        /// <summary>
        /// Passes straight to the base class, so its content is unchanged.
        /// </summary>
        protected override ListView CreateContent(bool ge)
        {
            return base.CreateContent(ge);
        }
    }
}
