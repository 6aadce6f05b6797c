/*
 * Cached, searchable list of the user's bonus campaigns, and the row type it shows. BindModel
 * connects to the user's campaign collection and wraps each campaign in a ListItem. It keeps the
 * rows whose upper-cased name contains the search value and sorts them by name, ascending. Tapping
 * a row pushes CampaignDetails with that row's campaign.
 */
namespace TelleTix.ViewModels.WmBonus
{
	using Api.Core;
	using DynamicData;
	using DynamicData.Binding;
	using Models;
	using TelleTix.Core.Model;
	using TelleTix.Extensions;
	using System;
	using System.Linq;
	using TelleTix.Pages;
	using System.Threading.Tasks;
	using IO.Swagger.Model;
	using System.Reactive;
	using System.Reactive.Linq;
	using TelleTix.Cells;
	using Xamarin.Forms;

	[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarThreeRowTemplateSelector>))]
	public class ListViewModel : ListViewModelBase<ListItem, DependeniesModel>
	{
		readonly QuaritroUserModel _user;

		public ListViewModel(QuaritroUserModel user)
			: base(true, false)
		{
			_user = user;

			Title = Resx.SR.WmBonus_List_Title;
			UseCached = true;
			SearchVisible = true;

			// Registers the campaign collection as a dependency of the model that backs the list.
			Model.AddDeps(
				_user.WmBonusCampaigns
			);
		}

		protected override void BindModel()
		{
			SetSourceItems(
				_user.WmBonusCampaigns.Connect()
					.MyTransform((p) => new ListItem(p))
					.Filter(CreateSearchFilter(Filter))
					.Sort(SortExpressionComparer<ListItem>.Ascending(x => x.Item.Name))
			);

			// The source is set before the base binding runs.
			base.BindModel();
		}

		bool Filter(ListItem c)
		{
			var searchVal = SearchValueNormalized;
			// An empty search value keeps every row.
			if (string.IsNullOrEmpty(searchVal))
			{
				return true;
			}

			return c.IsMatch(searchVal);
		}
	}

	public class ListItem : DetailsListItemBase
	{
		readonly string[] _searchables;

		public TalvoTorWebModelsWmBonusCampaign Item { get; set; }

		public ListItem(TalvoTorWebModelsWmBonusCampaign p)
		{
			var dateEnd = p.DateEnd;

			this.Item = p;
            ImagePath = p.GetIcon();

			// Contains is case-sensitive, so a name matches only a search value in the same
			// upper-case form.
			_searchables = new[] { p.Name.ToUpperInvariant() };

			Text = p.Name;
			// The end date is shown with the short date format after the localized prefix, with a
			// space between.
			DateText = Resx.SR.WmBonus_List_Till + " " + dateEnd.ToShortDateString();
			Details = string.Format("{0:0.########}%", p.DiscountAmount);
		}

		protected override Task Navigate()
		{
			return Navigation.PushAsync<CampaignDetails>((v, page) => v.Item = Item, false);
		}

		public override bool Equals(object obj)
		{
            var other = obj as ListItem;
            // Rows are equal when their campaigns share a PublicId, and two rows with no campaign
            // are equal as well.
            return this.Item?.PublicId == other?.Item?.PublicId;

		}

		public override int GetHashCode()
		{
			// The hash is the same for all rows, so equality rests on Equals alone.
			return 0;
		}

		public bool IsMatch(string sv)
		{
			return _searchables.Any(z => z.Contains(sv));
		}

    }
}
