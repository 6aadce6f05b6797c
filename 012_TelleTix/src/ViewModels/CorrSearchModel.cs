using System;
using System.Linq;
using System.Reactive.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Api.Core;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// A searchable list of the user's correspondents for picking one; a WMID typed in the search
	/// that is not among them gets a row of its own. What a tap does is the subclass's
	/// (GetNavigateCommand); by default it opens the correspondent's card.
	/// </summary>
	public abstract class CorrSearchModel : ListViewModelBase<CorrListItem>
	{
		private static readonly Regex WmidRegex = new Regex(@"^\d{12}$");

		protected readonly QuaritroUserModel User;
		private readonly SourceList<CorrListItem> _items = new SourceList<CorrListItem>();
		private readonly SourceList<CorrListItem> _typed = new SourceList<CorrListItem>();

		protected CorrSearchModel(QuaritroUserModel user, bool searchVisible) : base(false, searchVisible)
		{
			User = user;
			ListEmptyMessage = SR.Messages_AddChat_NotFound;

			RegisterSubscriptions(CreateSearchObservable().Subscribe(UpdateTyped));
			SetSourceItems(_items.Connect()
				.Filter(CreateSearchFilter(Filter).StartWith(Filter))
				.Or(_typed.Connect())
				.Sort(SortExpressionComparer<CorrListItem>.Ascending(x => GetCorrListItemTitleExtensions.GetCorrListItemTitleString(x.Wmid, x.Nick))));
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			try
			{
				IsRefreshing = true;
				await User.Correspondents.Load(mode).ConfigureAwait(true);
				_items.Update(User.Correspondents.Items.Select(CreateItem).ToList());
				OnCorrespondentsLoaded(_items.Items.ToList());
			}
			finally
			{
				IsRefreshing = false;
			}
		}

		/// <summary>
		/// Called with the rows after each load.
		/// </summary>
		protected virtual void OnCorrespondentsLoaded(System.Collections.Generic.List<CorrListItem> items)
		{
		}

		protected CorrListItem CreateItem(TalvoTorWebModelsCorrespondentsCorrespondent p)
		{
			var item = new CorrListItem(p);
			item.NavigateCommand = GetNavigateCommand(item);
			return item;
		}

		protected virtual Command GetNavigateCommand(CorrListItem p)
		{
			return new Command(async () => await Navigation.PushAsync<CorrDetailsIndex>((v, page) => v.Wmid = p.Wmid, false).ConfigureAwait(false));
		}

		private bool Filter(CorrListItem x)
		{
			return string.IsNullOrEmpty(SearchValue) || x.IsMatch(SearchValueNormalized);
		}

		private void UpdateTyped(string search)
		{
			var wmid = search?.Trim();
			if (wmid != null && WmidRegex.IsMatch(wmid) && _items.Items.All(x => x.Wmid != wmid))
				_typed.Update(new[] { CreateItem(new TalvoTorWebModelsCorrespondentsCorrespondent { Wmid = wmid }) });
			else
				_typed.Clear();
		}
	}
}
