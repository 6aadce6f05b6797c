using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using DynamicData;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Views;

namespace TelleTix.ViewModels.SelfInfo
{
    /// <summary>
    /// The account's security checks from the server: each row names a check and, when it fails,
    /// says so; a row opens the check's description and how to fix it.
    /// </summary>
    [RegisterViewAttribite(typeof(TelleTixActionsPage))]
    public class SecurityState : ActionsBase
    {
        private readonly QuaritroUserModel _user;

        public SecurityState(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.SecurityState_Title;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var items = await _user.SecurityState.Get(mode).ConfigureAwait(true);

            // Failed checks come first.
            SourceItems.Update((items ?? new System.Collections.Generic.List<TalvoTorWebModelsSecurityStateItem>())
                .OrderBy(x => x.IsOk)
                .Select(x => (DetailsListItemBase)new ActionListItem<SecurityStateDetails>(x.Label, (vm, p) => vm.Item = x)
                {
                    Details = x.IsOk ? null : SR.SecurityState_Details_Failed,
                    ImagePath = ImageHelper.Settings.SecurityState,
                })
                .ToList());
        }
    }

    /// <summary>
    /// One security check: its state, what it checks and how to fix it, with the site's links.
    /// </summary>
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class SecurityStateDetails : DetailsViewModelBase
    {
        public TalvoTorWebModelsSecurityStateItem Item { get; set; }

        public SecurityStateDetails()
        {
            Title = SR.SecurityState_Details_Title;
        }

        protected override Task LoadData(ApiRequestMode mode)
        {
            Fields.Clear();
            AddFieldIfNotEmpty(SR.SecurityState_Details_Check, Item.Label);
            AddFieldIfNotEmpty(SR.SecurityState_Details_State, Item.IsOk ? null : SR.SecurityState_Details_Failed);
            AddFieldIfNotEmpty(SR.SecurityState_Details_Description, Item.Description);
            AddFieldIfNotEmpty(SR.SecurityState_Details_Details, Item.DetailsLink, true);
            AddFieldIfNotEmpty(SR.SecurityState_Details_HowToFix, Item.HowToFix);
            AddFieldIfNotEmpty(SR.SecurityState_Details_FixLink, Item.FixLink, true);
            return Task.CompletedTask;
        }
    }
}
