/*
 * A list item on the purses home for one pseudo-purse; tapping it opens PpDetailsViewModel for
 * that purse.
 */
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.ViewModels.Purses.Details;

namespace TelleTix.ViewModels.Purses
{
    public class PseudoPurseCardListItem : PurseIndexListItem
    {
        #region Overrides

        protected override System.Threading.Tasks.Task Navigate()
        {
            // Purse is assigned in the setup callback because PpDetailsViewModel reads it in
            // LoadData and in its commands.
            return Navigation.PushAsync<PpDetailsViewModel>((v, page) => v.Purse = PseudoPurse);
        }

        #endregion

        #region Ctors

        public PseudoPurseCardListItem(TalvoTorWebModelsPursesPseudoPurse p, QuaritroUserModel user) : base(p, user, true)
        {
        }

        #endregion
    }
}
