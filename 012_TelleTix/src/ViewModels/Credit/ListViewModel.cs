/*
 * Lists the transactions of one credit, identified by Item, which must be set before the model is
 * set up. When the credit can still be returned, it adds a toolbar action that opens the
 * credit-return form.
 */
using IO.Swagger.Model;
using Resx;
using TelleTix.Cells;
using TelleTix.Models.Credit;
using Xamarin.Forms;
using TelleTix.Extensions;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Credit
{
	[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarThreeRowTemplateSelector>))]
	public class ListViewModel : ListViewModelBase<ListItem, ListModel>
	{
		public TalvoTorWebModelsTransactionsTransaction Item { get; set; }

		public ListViewModel() : base(true, false)
		{
			Title = SR.Credit_List_Title;
			UseCached = true;
		}

		protected override void BindModel()
		{
			// Each model transaction becomes a ListItem row.
			SetSourceItems(Model.Transactions.Connect().MyTransform(p => new ListItem(p), false));
			if (Item.IsCreditReturnable)
			{
				AddMainAction(SR.Transaction_Details_Return, "assets/all/toolbar/toolbar_return.png", new Command(async () =>
				{
					await Navigation.PushAsync<Index>((vm, page) => vm.Id = Item.Id).ConfigureAwait(false);
				}));
			}

			base.BindModel();
		}

		protected override void SetupModel()
		{
			// The model receives the credit id before base setup runs.
			Model.Id = Item.Id;
			base.SetupModel();
		}
	}
}
