/*
 * Builds a read-only details screen for one exchange query. LoadData turns Item and Tool into an
 * ordered list of label/value fields, then adds toolbar and floating-menu actions based on the
 * query's state and supported features. The navigating code must set Item and Tool before loading,
 * because every field reads them directly. Each action opens a follow-up page with the same Item
 * and Tool. Split, change-rate, buy-counter and delete then remove this page from the stack.
 */
namespace TelleTix.ViewModels.TelsaNex
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using global::App.Utils.Extensions;
	using Api.Core;
	using Controls.Models.DetailsFields;
	using Core;
	using Core.Extensions;
	using Core.Model;
	using Core.Mvvm;
	using Extensions;
	using IO.Swagger.Model;
	using TalvoTor.Api.Core.TelsaNex;
	using Models.Purses.Details;
	using Pages;
	using Views;
	using Xamarin.Forms;

	[RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
	public class MyQueryViewModel : DetailsViewModelBase
	{
		/// <summary>
		/// Used only by the delete action, to reach the exchange API.
		/// </summary>
		private readonly QuaritroUserModel _user;

		/// <summary>
		/// The query being shown, set before LoadData runs. It supplies the amounts, rates, purses,
		/// timestamps and state.
		/// </summary>
		public TalvoTorWebModelsTelsaNexMyQueryModel Item { get; set; }

		/// <summary>
		/// The exchange direction of the query. It supplies the icons and the in/out unit names
		/// that label the amounts and rates.
		/// </summary>
		public TalvoTorWebModelsTelsaNexExchangeTypeModel Tool { get; set; }

		public MyQueryViewModel(QuaritroUserModel user)
		{
			this._user = user;
			this.Title = Resx.SR.TelsaNex_MyOffer_Title;
		}

		protected override Task LoadData(ApiRequestMode mode)
		{
			var fields = new List<DetailsField>();
			// The direction row always comes first and pairs the from and to icons.
			fields.Add(new TwoImageField(this.Tool.GetFromIcon(), this.Tool.GetToIcon(), Resx.SR.TelsaNex_MyOffer_Direction, this.Tool.GetName(), true, false));

			var stateDesc = this.Item.GetStateDescription();
			// The state row is skipped when the description is null or empty. Otherwise it uses an
			// image row when a status image exists, and a plain text row when it does not.
			if (!string.IsNullOrEmpty(stateDesc))
			{
				var image = this.Item.GetStatusImage();
				if (image == null)
				{
					fields.Add(new DetailsField(Resx.SR.TelsaNex_MyOffer_State, stateDesc, true, false));
				}
				else
				{
					fields.Add(new ImageField(image, Resx.SR.TelsaNex_MyOffer_State, stateDesc, false, false));
				}
			}

			// Each amount is suffixed with the unit of its side. In-amounts use the in name and
			// out-amounts use the out name, e.g. "100 A".
			fields.Add(new DetailsField(Resx.SR.TelsaNex_MyOffer_InitialAmountIn, this.Item.InitialAmountIn.Format() + " " + this.Tool.GetInName(), true, false));
			fields.Add(new DetailsField(Resx.SR.TelsaNex_MyOffer_ExchangedAmountIn, this.Item.ExchangedAmountIn.Format() + " " + this.Tool.GetInName(), true, false));
			fields.Add(new DetailsField(Resx.SR.TelsaNex_MyOffer_ExchangedAmountOut, this.Item.ExchangedAmountOut.Format() + " " + this.Tool.GetOutName(), true, false));
			fields.Add(new DetailsField(Resx.SR.TelsaNex_MyOffer_AmountIn, this.Item.AmountIn.Format() + " " + this.Tool.GetInName(), true, false));
			fields.Add(new DetailsField(Resx.SR.TelsaNex_MyOffer_AmountOut, this.Item.AmountOut.Format() + " " + this.Tool.GetOutName(), true, false));

			// The two labels list the unit names in opposite order. With in name A and out name B,
			// "Rate A/B" shows InOutRate and "Rate B/A" shows OutInRate.
			var rate1Name = Resx.SR.TelsaNex_MyOffer_Rate + " " + this.Tool.GetInName() + "/" + this.Tool.GetOutName();
			var rate2Name = Resx.SR.TelsaNex_MyOffer_Rate + " " + this.Tool.GetOutName() + "/" + this.Tool.GetInName();
			fields.Add(new DetailsField(rate1Name, this.Item.InOutRate.FormatDecimal(), true, false));
			fields.Add(new DetailsField(rate2Name, this.Item.OutInRate.FormatDecimal(), true, false));

			// Purse rows appear only when a purse is set. Tapping one opens that purse's history,
			// and the lambda reads Item.InPurse at tap time.
			if (!string.IsNullOrEmpty(this.Item.InPurse))
			{
				fields.Add(new DetailsField(Resx.SR.TelsaNex_MyOffer_InPurse, this.Item.InPurse, true, false)
				{
					NavigateCommand = new Command(async () => await this.Navigation.PushAsync<Purses.Details.DetailsHistoryViewModel>((v, page) => v.DataSource = new PurseDataSource(this.Item.InPurse), false).ConfigureAwait(true)),
				});
			}

			if (!string.IsNullOrEmpty(this.Item.OutPurse))
			{
				fields.Add(new DetailsField(Resx.SR.TelsaNex_MyOffer_OutPurse, this.Item.OutPurse, true, false)
				{
					NavigateCommand = new Command(async () => await this.Navigation.PushAsync<Purses.Details.DetailsHistoryViewModel>((v, page) => v.DataSource = new PurseDataSource(this.Item.OutPurse), false).ConfigureAwait(true)),
				});
			}

			fields.Add(new DetailsField(Resx.SR.TelsaNex_MyOffer_Created, this.Item.Created.FormatLocal(), true, false));

			// The Updated row is shown only when it differs from Created.
			if (this.Item.Created != this.Item.Updated)
			{
				fields.Add(new DetailsField(Resx.SR.TelsaNex_MyOffer_Updated, this.Item.Updated.FormatLocal(), true, false));
			}

			fields.Add(new DetailsField(Resx.SR.TelsaNex_MyOffer_Id, this.Item.Id.ToString(), true, false));
			this.Fields.AddRange(fields, true);

			if (this.Item.SupportsFeature(ExchangerSupportedFeatures.QueryHistory))
			{
				// Inserting at index 0 puts History ahead of any toolbar items already present.
				this.ToolbarItems.Insert(0, new ToolbarItem
				{
					Text = Resx.SR.TelsaNex_MyOffer_History,
					IconImageSource = "assets/all/toolbar/toolbar_history.png",
					Command = new Command(async () => await this.Navigation.PushAsync<QueryCounterQueries>((vm, page) =>
						{
							vm.Item = this.Item;
							vm.Tool = this.Tool;
						}, false).ConfigureAwait(false))
				});
			}

			// All modifying actions, including delete, are offered only when the query reports it
			// can be deleted.
			if (this.Item.CanDelete())
			{
				if (this.Item.SupportsFeature(ExchangerSupportedFeatures.Split))
				{
					this.AddFabMenuItem(Resx.SR.TelsaNex_MyOffers_Split, "assets/all/toolbar/toolbar_split.png", new Command(async () =>
					{
						await this.Navigation.PushAsync<Split.Index>((v, page) =>
						{
							v.Item = this.Item;
							v.InitialTool = this.Tool;
						}, false).ConfigureAwait(true);
						// Removing this page after the push means going back from the new page
						// skips these now-stale details.
						await this.Navigation.RemoveAsync(this, false).ConfigureAwait(false);
					}));
				}

				this.AddFabMenuItem(Resx.SR.TelsaNex_MyOffers_ChangeRate, ImageHelper.Actions.Edit, new Command(async () =>
				{
					await this.Navigation.PushAsync<ChangeRate.Index>((v, page) =>
					{
						v.Item = this.Item;
						v.Tool = this.Tool;
					}, false).ConfigureAwait(true);
					await this.Navigation.RemoveAsync(this, false).ConfigureAwait(false);
				}));

				if (this.Item.SupportsFeature(ExchangerSupportedFeatures.BuyCounter))
				{
					this.AddFabMenuItem(Resx.SR.TelsaNex_MyOffers_BuyCounter, "assets/all/toolbar/toolbar_buy_counter.png", new Command(async () =>
					{
						await this.Navigation.PushAsync<BuyCounter.Index>((v, page) =>
						{
							v.Item = this.Item;
							v.Tool = this.Tool;
						}, false).ConfigureAwait(true);
						await this.Navigation.RemoveAsync(this, false).ConfigureAwait(false);
					}));
				}

				var command = new ApiCallCommand(async () =>
				{
					// If the user declines the confirmation, nothing happens.
					if (await Core.Dialogs.UserDialogsHelper.Confirm(Resx.SR.TelsaNex_MyOffersDoYouReallyWantToDelete).ConfigureAwait(true))
					{
						await this._user.TelsaNex.DeleteQuery(this.Item.Id, this.Item.Src, this.Item.Type).ConfigureAwait(true);
						// The page is removed only after DeleteQuery completes. If the call
						// throws, the await stops here and the page stays.
						await this.Navigation.RemoveAsync(this, false).ConfigureAwait(false);
					}
				});
				this.AddFabMenuItem(Resx.SR.TelsaNex_MyOffers_Delete, ImageHelper.Actions.Delete, command);
			}

			// All fields and actions are built synchronously, so an already-completed task is
			// returned.
			return Task.CompletedTask;
		}
	}
}
