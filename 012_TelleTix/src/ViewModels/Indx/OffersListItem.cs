/*
 * Builds one display row of an offers table. The ask fills the buy strings and the bid fills the
 * sell strings, each with a price, a note count and a price-times-notes total. Each tap command is
 * wrapped in a registration check. It then shows a two-choice action sheet and pushes a
 * CreateOffer page with a prefilled CreateOfferDataSource. Rows compare by reference only.
 */
using App.Utils.Extensions;
using IO.Swagger.Model;
using System;
using System.Windows.Input;
using TelleTix.Cells;
using TelleTix.Core.Dialogs;
using TelleTix.Models.Indx;

using Xamarin.Forms;

namespace TelleTix.ViewModels.Indx
{
  public class OffersListItem : TradesListItemBase
  {
    public OfferRowModel Item { get; set; }

    public TalvoTorWebModelsIndxToolModel Tool { get; set; }

    public TalvoTorWebModelsIndxOfferModel BestBid { get; set; }

    public TalvoTorWebModelsIndxOfferModel BestAsk { get; set; }

    /// <summary>
    /// This hides the base ToolName. It is null when no tool is given.
    /// </summary>
    public new string ToolName { get; set; }

    /// <summary>
    /// The ask shows on the left (its tap offers buying), the bid on the right (selling); an empty
    /// side shows nothing.
    /// </summary>
    public OffersListItem(TalvoTorWebModelsIndxToolModel tool, OfferRowModel item, TalvoTorWebModelsIndxOfferModel bestBid, TalvoTorWebModelsIndxOfferModel bestAsk, Core.Model.QuaritroUserModel user)
    {
      Tool = tool;
      Item = item;
      BestBid = bestBid;
      BestAsk = bestAsk;
      ToolName = tool?.Name;
      if (item.Ask != null)
      {
        BuyPrice = item.Ask.Price.FormatDecimal();
        BuyQuantity = item.Ask.Notes.ToString();
        // The total is price times notes, formatted. For example, a price of 0.5 and 20 notes
        // gives 10.
        BuyTotal = (item.Ask.Price * item.Ask.Notes).FormatDecimal();
      }
      // When a side is missing, its three strings are left unset, so that half of the row stays
      // empty.
      if (item.Bid != null)
      {
        SellPrice = item.Bid.Price.FormatDecimal();
        SellQuantity = item.Bid.Notes.ToString();
        SellTotal = (item.Bid.Price * item.Bid.Notes).FormatDecimal();
      }
      // Trading needs a registered account: an unregistered user registers first, then the tap goes on.
      SellCommand = NavigationHelper.WrapWithIndxRegister(user, IndxOffersListItemSell);
      BuyCommand = NavigationHelper.WrapWithIndxRegister(user, IndxOffersListItemBuy);
    }

    #region Commands

    /// <summary>
    /// The command is created once per row in a field initializer. It expects the row itself as its
    /// parameter. Any other parameter, or a row without a bid, makes it return without doing
    /// anything.
    /// </summary>
    public readonly ICommand IndxOffersListItemBuy =
      new Command(
        async x =>
        {
          var listItem = x as OffersListItem;
          if (listItem is null || listItem.Item.Bid == null)
            return;

          var sell = string.Format(Resx.SR.Indx_Offers_SellNotesFor, listItem.Item.Bid.Price);
          var buy = string.Format(Resx.SR.Indx_Offers_BuyXNotesFor, listItem.Item.Bid.Price, listItem.Item.Bid.Notes);

          var actions = new[] { sell, buy };

          // The reply is matched against the two generated labels by string equality. Cancel, or a
          // dismissed sheet, matches neither label, so no page opens.
          var response = await Core.Dialogs.UserDialogsHelper.ActionSheet(Resx.SR.Indx_Offers_SelectAction, Resx.SR.Alert_Confirm_Cancel, actions);

          if (response == buy)
          {
            await Navigation.PushAsync<CreateOffer>(
              (v, page) =>
              {
                // The buy branch passes true and fills in both the bid's note count and its price.
                // The sell branch below passes false and fills in only the price.
                v.DataSource = new CreateOfferDataSource(true, listItem.Tool, listItem.BestBid, listItem.BestAsk)
                {
                  Count = listItem.Item.Bid.Notes,
                  Price = listItem.Item.Bid.Price
                };
              });
          }
          else if (response == sell)
          {
            await Navigation.PushAsync<CreateOffer>(
              (v, page) =>
              {
                v.DataSource = new CreateOfferDataSource(false, listItem.Tool, listItem.BestBid, listItem.BestAsk)
                {
                  Price = listItem.Item.Bid.Price
                };
              });
          }
        });

    /// <summary>
    /// This mirrors the buy command for the ask side, with the buy choice listed first. Here the
    /// buy branch copies only the price, and the sell branch copies both count and price.
    /// </summary>
    public readonly ICommand IndxOffersListItemSell =
      new Command(
        async x =>

        {
          var listItem = x as OffersListItem;
          if (listItem is null || listItem.Item.Ask == null)
            return;

          var sell = string.Format(Resx.SR.Indx_Offers_SellXNotesFor, listItem.Item.Ask.Price, listItem.Item.Ask.Notes);
          var buy = string.Format(Resx.SR.Indx_Offers_BuyNotesFor, listItem.Item.Ask.Price);

          var actions = new[] { buy, sell };

          var response = await Core.Dialogs.UserDialogsHelper.ActionSheet(Resx.SR.Indx_Offers_SelectAction, Resx.SR.Alert_Confirm_Cancel, actions);

          if (response == buy)
          {
            await Navigation.PushAsync<CreateOffer>(
              (v, page) =>
              {
                v.DataSource = new CreateOfferDataSource(true, listItem.Tool, listItem.BestBid, listItem.BestAsk)
                {
                  Price = listItem.Item.Ask.Price
                };
              });
          }
          else if (response == sell)
          {
            await Navigation.PushAsync<CreateOffer>(
              (v, page) =>
              {
                v.DataSource = new CreateOfferDataSource(false, listItem.Tool, listItem.BestBid, listItem.BestAsk)
                {
                  Count = listItem.Item.Ask.Notes,
                  Price = listItem.Item.Ask.Price
                };
              });
          }
        });

    #endregion

    /// <summary>
    /// A row equals only itself, so two rows built from the same data stay distinct.
    /// </summary>
    public override bool Equals(object obj) =>
      ReferenceEquals(this, obj);

    /// <summary>
    /// A constant hash still agrees with the reference-based Equals.
    /// </summary>
    public override int GetHashCode() =>
      0;
  }
}
