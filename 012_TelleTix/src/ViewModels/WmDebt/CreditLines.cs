/*
 * Lists the credit lines of one operation type and opens a detail page for the tapped line.
 * CreditLinesRoot makes two CreditLines tabs, one set to Lend and one to Borrow. Each tab copies
 * its Type into its model in SetupModel. BindModel then maps the model's CreditLines into
 * CreditLineListItem rows, and each row pushes a CreditLineRoot page for that line's CorrWmid and
 * Type.
 */
using System;
using System.Reactive.Linq;
using TelleTix.Pages;
using TelleTix.Cells;
using Api.Core.Core.WmDebt;
using IO.Swagger.Model;
using TelleTix.Extensions;
using TelleTix;
using Xamarin.Forms;
using Resx;

namespace TelleTix.ViewModels.WmDebt
{
	[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarThreeRowTemplateSelector>))]
	public class CreditLines : ListViewModelBase<CreditLineListItem, CreditLinesModel>
	{
		public CreditOperationTypes Type
		{
			get;
			set;
		}

		public CreditLines() : base(true, false)
		{
			Title = SR.WmDebt_CreditLineLoans_Title;
		}

		protected override void SetupModel()
		{
			Model.Type = Type;
		}

		protected override void BindModel()
		{
			// Each model credit line becomes exactly one list item, and the source is set before
			// the base binding runs.
			SetSourceItems(Model.CreditLines.Connect()
				.MyTransform(x => new CreditLineListItem(x))
			);

			base.BindModel();
		}

	}

	public class CreditLineListItem : DetailsListItemBase
	{
		public TalvoTorWebModelsWmDebtCreditLine Item { get; set; }

		public CreditLineListItem(TalvoTorWebModelsWmDebtCreditLine p)
		{
			DateText = p.ReturnPeriodString;
			// The title is built on demand through a delegate, while the other row texts are fixed
			// here.
			FormattedTextFunc = () => p.GetCorrListItemTitle();
			Details = p.AmountString + " - " + p.ReturnPercentString;
			ImagePath = p.GetCorrIcon();
			Item = p;
		}

		protected override System.Threading.Tasks.Task Navigate()
			=> Navigation.PushAsync<CreditLineRoot>((view, page) => {
					view.Wmid = Item.CorrWmid;
					view.Type = Item.Type;
				}, false);	
	}

	[RegisterViewAttribite(typeof(RootPageBase))]
	public class CreditLinesRoot : RootViewModelBase
	{
		public CreditLinesRoot()
		{
			Title = SR.WmDebt_CreditLinesRoot_Title;

			// Both tabs share the same view model type and differ only in icon, Type and title.
			Tabs.Add(new TabModel(this, typeof(CreditLines), (t, p) =>
			{
				var page = t as CreditLines;
				page.Icon = "assets/all/tabs/tabs_debt_itrust.png";
				page.Type = CreditOperationTypes.Lend;
			}, SR.WmDebt_CreditLinesRoot_LendTitle));

			Tabs.Add(new TabModel(this, typeof(CreditLines), (t, p) =>
			{
				var page = t as CreditLines;
				page.Icon = "assets/all/tabs/tabs_debt_trustme.png";
				page.Type = CreditOperationTypes.Borrow;
			}, SR.WmDebt_CreditLinesRoot_BorrowTitle));
		}
	}


}
