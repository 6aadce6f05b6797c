/*
 * Lists the transactions of one tool over a date period. ToolId and the period bounds go into
 * TransactionsModel at setup. The title follows ToolName. Each model transaction becomes a
 * TransactionsListItem. That item shows a signed amount with a currency taken from the receiver
 * purse, an icon, a text and a local date. Tapping an item opens the transaction details only when
 * it carries a WM transaction id.
 */
using IO.Swagger.Model;
using System;
using System.Reactive.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using TelleTix.Cells;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using TelleTix.Models.Indx;
using TelleTix.Pages;
using Resx;
using TelleTix.ViewModels.Transactions.Details;
using TelleTix.Views;
using Xamarin.Forms;

using DynamicData.Binding;
using App.Extensions;

namespace TelleTix.ViewModels.Indx
{
  [RegisterViewAttribite(typeof(TelleTixDatePeriodListPage<TelleTixAvatarThreeRowTemplateSelector>))]
  public class Transactions : PeriodListViewModelBase<TransactionsListItem, TransactionsModel>
  {
    #region Binding properties

    private int _toolId;
    private string _toolName;
    private bool _isBuy;

    #endregion Binding properties

    public int ToolId
    {
      get => _toolId;
      set => SetProperty(ref _toolId, value);
    }

    public string ToolName
    {
      get => _toolName;
      set => SetProperty(ref _toolName, value);
    }

    public bool IsBuy
    {
      get => _isBuy;
      set => SetProperty(ref _isBuy, value);
    }

    public Transactions()
    {
      Title = SR.Indx_Transactions_Title;

      // The default period starts ten years back, as in the trades list.
      from = DateTime.Now.AddYears(-10);
      PopOnInitException = true;
    }

    protected override void SetupModel()
    {
      // ToolId must be set before setup, because it selects the tool whose transactions are
      // requested.
      Model.Id = ToolId;

      Model.From = From;
      Model.To = To;

      base.SetupModel();
    }

    protected override void BindModel()
    {
      SetSourceItems(
        Model.Items
        .Connect()
        .MyTransform(p => new TransactionsListItem(p)));

      // An empty or null ToolName shows the plain title. Otherwise the title becomes name, " - ",
      // title. It is assigned on the UI dispatcher.
      Observable.Select(
          this.WhenValueChanged(x => x.ToolName),
          x => string.IsNullOrEmpty(ToolName) ? SR.Indx_Transactions_Title : $"{ToolName} - {SR.Indx_Transactions_Title}")
        .MyObserveOnDispatcher()
        .MyBindTo(this, x => x.Title);

      base.BindModel();
    }
  }

  public class TransactionsListItem : DetailsListItemBase
  {
    public TransactionsListItem(TalvoTorWebModelsIndxTransactionModel p)
    {
      var currency = "WMZ";
      // A purse of one letter followed by 12 digits gives "WM" plus that letter. For example,
      // "Z123456789012" gives "WMZ". An empty or non-matching purse keeps the default "WMZ".
      if (!string.IsNullOrEmpty(p.ReceiverPurse) && Regex.IsMatch(p.ReceiverPurse, @"^[A-Za-z]\d{12}$", RegexOptions.Compiled))
        currency = "WM" + p.ReceiverPurse[0];

      // The formatted amount is built anew each time the function is called, not once in the
      // constructor.
      FormattedDetailsFunc = () =>
      {
        var fs = new FormattedString();

        // Income between identical purses, and all buys and sells, get a "+" prefix through
        // GetPositiveFormattedString. Every other type shows the amount unchanged.
        if ((p.Type == TalvoTorWebModelsIndxTransactionModel.TypeEnum.Income && p.ReceiverPurse == p.SenderPurse) ||
          p.Type == TalvoTorWebModelsIndxTransactionModel.TypeEnum.Buy ||
          p.Type == TalvoTorWebModelsIndxTransactionModel.TypeEnum.Sell)
          fs.AddFormattedString(p.FormattedDelta?.GetPositiveFormattedString("+")?.WithBalance(11, true));
        else
          fs.AddFormattedString(p.FormattedDelta?.WithBalance(11, true));

        fs.AddSpace();
        fs.AddItalic(currency, global::App.Droid.Quaritro.UI.FontHelper.SIZE_HELPER);
        return fs;
      };

      ImagePath = p.GetIcon();

      // When the description is empty, the receiver purse is shown instead.
      Text = string.IsNullOrEmpty(p.Desc) ? p.ReceiverPurse : p.Desc;

      Item = p;

      DateText = p.Stamp.LocalPrettify();
    }

    /// <summary>
    /// A zero WmTransactionId has no details page, so the tap completes at once without navigating.
    /// </summary>
    protected override Task Navigate() =>
      Item.WmTransactionId != 0 ?
      Navigation.PushAsync<TelleTix.ViewModels.Transactions.Details.Index>(
        (v, page) =>
        {
          v.Id = Item.WmTransactionId;
        }) : Task.CompletedTask;

    #region View bindings : properties definition

    public TalvoTorWebModelsIndxTransactionModel Item { get; set; }

    #endregion View bindings : properties definition
  }
}
