using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Settings;
using App.Utils;
using DynamicData.Binding;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Model;
using TelleTix.Core.Settings;
using TelleTix.Pages;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Correspondents
{
	/// <summary>
	/// The correspondents: searchable, and while grouping is on (Settings keep the choice) under
	/// their groups, each opened or closed as the server keeps it; a row opens the card and its
	/// menu offers chat, send, invoice and delete; a group that can be deleted shows a delete
	/// icon; the toolbar adds a group.
	/// </summary>
	[RegisterViewAttribite(typeof(global::TelleTix.Pages.Correspondents.List))]
	public class ListViewModel : CorrSearchModel
	{
		private readonly QuaritroClientSettings _cs;
		private readonly ObservableCollectionFast<CorrGroup> _groups = new ObservableCollectionFast<CorrGroup>();

		public ListViewModel(QuaritroUserModel user, QuaritroClientSettings cs) : base(user, true)
		{
			_cs = cs;
			Title = SR.Correspondents_List_Title;
			SearchPlaceholder = SR.Messages_AddChat_SearchPlaceholder;
			GroupingEnabled = cs.GroupCorrespondents != ListGrouping.None;
			Groups = new ReadOnlyObservableCollection<CorrGroup>(_groups);
			UpdateType = 20;
			RegisterSubscriptions(Items.ObserveCollectionChanges().Subscribe(_ => BuildGroups(Items.ToList())));

			var toggle = new ToolbarItem { Order = ToolbarItemOrder.Secondary };
			toggle.Command = new Command(() =>
			{
				GroupingEnabled = !GroupingEnabled;
				_cs.GroupCorrespondents = GroupingEnabled ? ListGrouping.ByGroup : ListGrouping.None;
				SetToggle(toggle);
			});
			SetToggle(toggle);
			ToolbarItems.Add(toggle);

			ToolbarItems.Add(new ToolbarItem
			{
				Text = SR.Correspondents_List_AddCorrGroup,
				IconImageSource = ImageHelper.Toolbar.AddCorrGroup,
				Command = new Command(async () => await Navigation.PushAsync<CorrespondentGroup.Create>(false).ConfigureAwait(false))
			});
		}

		/// <summary>
		/// The groups shown while grouping is on.
		/// </summary>
		public new ReadOnlyObservableCollection<CorrGroup> Groups { get; }

		private void SetToggle(ToolbarItem toggle)
		{
			toggle.Text = GroupingEnabled ? SR.List_Ungroup : SR.List_Group;
			toggle.IconImageSource = GroupingEnabled ? CommonImageHelper.Toolbar.Ungroup : CommonImageHelper.Toolbar.Group;
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			await User.CorrespondentGroups.Load(mode).ConfigureAwait(true);
			await base.LoadData(mode).ConfigureAwait(true);
		}

		/// <summary>
		/// Each row gets its menu.
		/// </summary>
		protected override void OnCorrespondentsLoaded(List<CorrListItem> items)
		{
			foreach (var item in items)
				AddActions(item);
		}

		/// <summary>
		/// The groups are built again from the rows the search leaves: a row in no group goes to
		/// the first one.
		/// </summary>
		private void BuildGroups(List<CorrListItem> items)
		{
			var groups = User.CorrespondentGroups.Items;
			var rest = items.Where(x => groups.All(g => g.Wmids?.Contains(x.Wmid) != true)).ToList();
			var built = groups.Select((g, i) =>
			{
				var members = items.Where(x => g.Wmids?.Contains(x.Wmid) == true).ToList();
				if (i == 0)
					members.AddRange(rest);
				var group = new CorrGroup(g, members, User) { Title = g.Name };
				group.Open = g.Expanded;
				if (g.CanDelete)
				{
					group.Icon = ImageHelper.Actions.Delete;
					group.IconTapCommand = new ApiCallCommand(async () => await DeleteGroup(g).ConfigureAwait(false));
				}

				return group;
			}).ToList();

			_groups.Clear();
			_groups.AddRange(built);
		}

		private async Task DeleteGroup(IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupGroup g)
		{
			if (await UserDialogsHelper.Confirm(string.Format(SR.Correspondent_List_DeleteGroupConfirmationTemplate, g.Name)).ConfigureAwait(true))
			{
				await User.CorrespondentGroups.Delete(g.Id).ConfigureAwait(true);
				await DoRefresh().ConfigureAwait(false);
			}
		}

		private void AddActions(CorrListItem item)
		{
			var wmid = item.Wmid;
			item.AddContextAction(new List<MenuItem>
			{
				new MenuItem
				{
					Text = SR.Correspondent_List_Chat,
					Command = new Command(async () => await Navigation.PushAsync<ChatIndexType>((t, p) => t.DataSource = new ChatInitDataSource(wmid)).ConfigureAwait(false))
				},
				new MenuItem
				{
					Text = SR.Correspondent_List_SendWm,
					Command = new Command(async () => await Navigation.PushAsync<WmToPurse.Index>((t, p) => t.DataSource = new WmToPurse.WmToPurseDataSource { CorrWmid = wmid }).ConfigureAwait(false))
				},
				new MenuItem
				{
					Text = SR.Correspondent_List_IssueInvoice,
					Command = new Command(async () => await Navigation.PushAsync<OutgoingInvoices.Create>((t, p) => t.DataSource = new OutgoingInvoices.CreateInvoiceDataSource(wmid)).ConfigureAwait(false))
				},
				new MenuItem
				{
					Text = SR.Correspondent_List_Delete,
					IsDestructive = true,
					Command = new ApiCallCommand(async () =>
					{
						if (await UserDialogsHelper.Confirm(string.Format(SR.Correspondent_List_DeleteConfirmationTemplate, wmid)).ConfigureAwait(true))
						{
							await User.Correspondents.Delete(wmid).ConfigureAwait(true);
							await DoRefresh().ConfigureAwait(false);
						}
					})
				},
			}, false);
		}
	}
}
