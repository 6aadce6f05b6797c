/*
 * Details screen for one bonus campaign, built from the Item assigned before the page loads, with
 * nothing fetched. LoadData adds an image row and the cashback, its description and the end date,
 * then two menu actions that open the store link and the details link. Item must be set before
 * LoadData runs, because every field reads it.
 */
namespace TelleTix.ViewModels.WmBonus
{
	using Api.Core;
	using TelleTix.Controls.Models.DetailsFields;
	using TelleTix.Pages;
    using TelleTix.Views;
    using IO.Swagger.Model;
	using System.Threading.Tasks;
	using Xamarin.Forms;

    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class CampaignDetails : DetailsViewModelBase
	{
		public TalvoTorWebModelsWmBonusCampaign Item { get; set; }

		public CampaignDetails()
		{
			Title = Resx.SR.WmBonus_Campaign_Title;
        }

		protected override Task LoadData(ApiRequestMode mode)
		{
			// The image row and the first FAB item both open StoreTargetUrl.
			this.Fields.Add(new ImageField(Item.GetIcon(), Item.Name, Item.Description)
            {
                NavigateCommand = NavigationHelper.OpenUri(Item.StoreTargetUrl),
                LabelFormats = DetailsField.LabelFormatIcons.Url
            });
			// The format keeps up to eight decimals and drops trailing zeros, so 5.50 shows as
			// 5.5% and 10 as 10%.
			this.Fields.Add(new DetailsField(Resx.SR.WmBonus_Campaign_Cashback, string.Format("{0:0.########}%", Item.DiscountAmount)));
			this.Fields.Add(new DetailsField(Resx.SR.WmBonus_Campaign_CashbackDescription, Item.DiscountDescription));
			this.Fields.Add(new DetailsField(Resx.SR.WmBonus_Campaign_ValidTill, Item.DateEnd.ToShortDateString()));

			// This action opens the same StoreTargetUrl as the image row.
			AddFabMenuItem(Resx.SR.WmBonus_Campaign_GoToStore, "assets/all/toolbar/toolbar_search.png", NavigationHelper.OpenUri(Item.StoreTargetUrl));
			AddFabMenuItem(Resx.SR.WmBonus_Campaign_DetailsReferUrl, ImageHelper.Actions.Transactions, NavigationHelper.OpenUri(Item.DetailsReferUrl));

			return Task.CompletedTask;
		}
	}
}
