/*
 * Shows a searchable list of picker items in a modal. SetItems supplies the full list, and each
 * search rebuilds the _results source list that the base list view is bound to. The search runs
 * both when SetItems is called and when values arrive from the search observable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using App.Core.Mvvm;
using App.Extensions;
using DynamicData.Binding;
using TelleTix.Extensions;
using TelleTix.Models;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	public class PickerPageModel : ListViewModelBase<PickerListItem, PickerModel>
	{
		public List<PickerListItem> AllItems { get; set; }

		public void SetItems(List<PickerListItem> items)
		{
			AllItems = items;
			// Runs the filter right away, so the shown list matches the new items under the
			// current search text.
			SearchCommand.Execute(null);
		}

		public PickerPageModel() : base(false, true)
		{
			SearchVisible = true;
			ListEmptyMessage = Resx.SR.Messages_AddChat_NotFound;
			IsPullToRefreshEnabled = false;

			SearchCommand = new Command(DoSearch);
			ToolbarItems.Clear();
			CloseModalCommand = new Command(async () => await Navigation.PopModalAsync(false).ConfigureAwait(false));
		}

		private ICommand closeModalCommand;
		public ICommand CloseModalCommand
		{
			get => closeModalCommand;
			set => SetProperty(ref closeModalCommand, value);
		}

		private readonly DynamicData.SourceList<PickerListItem> _results = new();

		protected override void BindModel()
		{
			SetSourceItems(_results.Connect());

			// Values from CreateSearchObservable are routed into SearchCommand, so each change of
			// the search re-runs DoSearch.
			RegisterSubscriptions(CreateSearchObservable().MyObserveOnDispatcher().MyInvokeCommand(SearchCommand));

			base.BindModel();
		}

		private void DoSearch()
		{
			var sv = SearchValueNormalized;
			// With no search text the whole list is used unfiltered. A null AllItems gives a null
			// result, which leaves the list empty.
			var result = !string.IsNullOrEmpty(sv) ? AllItems?.Where(x => x.IsMatch(sv)).ToList() : AllItems;

			// The clear and the refill happen inside one Edit, so subscribers see one batched
			// change rather than an empty list in between.
			_results.Edit(x =>
				{
					x.Clear();
					if (result != null)
						x.AddRange(result);
				}
			);
		}
	}
}
