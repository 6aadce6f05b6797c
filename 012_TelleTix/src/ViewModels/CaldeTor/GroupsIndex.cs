/*
 * Links the CaldeTor Groups view, via RegisterViewAttribite, to a GroupsViewModel subclass that
 * only forwards its constructor arguments.
 */
using TelleTix.Pages;

namespace TelleTix.ViewModels.CaldeTor
{
    [RegisterViewAttribite(typeof(Views.CaldeTor.Groups))]
    public class GroupsIndex : GroupsViewModel
    {
        public GroupsIndex(Core.Model.QuaritroUserModel user, Core.BottomMenuHelper bm) : base(user, bm)
        {
        }
    }
}
