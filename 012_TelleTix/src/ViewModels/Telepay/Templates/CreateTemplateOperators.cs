/*
 * Lists providers for template creation through OperatorsSearchBase. Each row is made a
 * CreateTemplateOperatorListItem, which opens CreateTemplate for its provider.
 */
using Resx;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Telepay.Templates
{
    [RegisterViewAttribite(typeof(ListPage<Cells.TelleTixAvatarTwoRowTemplateSelector>))]
    public class CreateTemplateOperators : OperatorsSearchBase
    {
        public CreateTemplateOperators()
        {
            Title = SR.Telepay_CreateTemplateOperators_Title;
        }

        protected override OperatorListItemBase CreateListItem(TalvoTor.Api.Core.Telepay.ShortContractor p)
        {
            return new CreateTemplateOperatorListItem(p);
        }
    }
}

namespace TelleTix.ViewModels.Telepay.Templates
{
    /// <summary>
    /// A provider row of the template wizard: it opens the template form for that provider.
    /// </summary>
    public class CreateTemplateOperatorListItem : OperatorListItemBase
    {
        public CreateTemplateOperatorListItem(TalvoTor.Api.Core.Telepay.ShortContractor p) : base(p)
        {
        }

        /// <summary>
        /// CreateTemplate's LoadData reads ContractorId, Name and Category from the DataSource
        /// built here from the row's provider.
        /// </summary>
        protected override System.Threading.Tasks.Task Navigate() =>
            Navigation.PushAsync<CreateTemplate>((vm, page) => vm.DataSource = new TemplateDataSource(Contractor));
    }
}
