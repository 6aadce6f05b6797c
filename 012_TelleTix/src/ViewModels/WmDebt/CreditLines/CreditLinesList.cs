using TelleTix.Extensions;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using DynamicData;
using Resx;
using TalvoTor.Api.Core.WmDebt;
using TelleTix.Cells;
using TelleTix.Core.Model;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.WmDebt.CreditLines
{
	/// <summary>
	/// Credit lines of one side (given to the user, or given by the user); the toolbar switches
	/// between the open lines and the completed ones, and offers a new line.
	/// </summary>
	[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarThreeRowTemplateSelector>))]
	public class List : ListViewModelBase<CreditLineListItem>
	{
		private readonly QuaritroUserModel _user;
		private readonly SourceList<CreditLineListItem> _items = new SourceList<CreditLineListItem>();
		private readonly ToolbarItem _toggle;
		private CreditLineStates _state = CreditLineStates.Active;

		public CreditOperationTypes Type { get; set; }

		public List(QuaritroUserModel user) : base(true)
		{
			_user = user;
			Title = SR.WmDebt_CreditLines_Title;
			_toggle = new ToolbarItem { Text = SR.WmDebt_CreditLines_ShowClosed, Command = new Command(async () =>
			{
				_state = _state == CreditLineStates.Active ? CreditLineStates.Closed : CreditLineStates.Active;
				_toggle.Text = _state == CreditLineStates.Active ? SR.WmDebt_CreditLines_ShowClosed : SR.WmDebt_CreditLines_ShowOnlyActive;
				await DoRefresh().ConfigureAwait(false);
			}) };
			AddToolbarItem(_toggle);
			AddToolbarItem(new ToolbarItem
			{
				Text = SR.WmDebt_CreditLines_Create,
				IconImageSource = ImageHelper.Toolbar.Add,
				Command = new Command(async () => await Navigation.PushAsync<Create>((vm, p) => vm.AddSuccessCallback(DoRefresh)).ConfigureAwait(false))
			});
			SetSourceItems(_items.Connect());
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			try
			{
				var ds = _user.WmDebt.GetCreditLines(Type, _state);
				await ds.Load(mode).ConfigureAwait(true);
				_items.Update(ds.ToList().Select(x => new CreditLineListItem(x, _user, this)).ToList());
			}
			finally
			{
				IsRefreshing = false;
			}
		}
	}
}
