/*
 * Shows the ask and bid offers for one tool, read from OffersModel2, and turns each row into an
 * OffersListItem. Tool must be assigned before SetupModel runs, because SetupModel copies its Id
 * into the model and so picks the tool that the model loads. BindModel then links the model's
 * Items to the list and passes each row the tool, the model's best bid and ask, and the user. It
 * also keeps Title and ToolImagePath in step with Tool on the UI dispatcher. ToolDetailsCommand
 * opens the tool's details page outside the app.
 */
using Api.Core;
using App.Core.DevicePlatform;
using App.Extensions;
using IO.Swagger.Model;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using TelleTix.Models.Indx;
using TelleTix.Pages;
using TelleTix.ViewModels.Indx;

using Xamarin.Forms;

using DynamicData.Binding;
using TelleTix.Core.Dialogs;

namespace TelleTix.ViewModels.Indx
{
  [RegisterViewAttribite(typeof(TelleTix.Views.Indx.Offers))]
  public class Offers : ListViewModelBase<OffersListItem, OffersModel2>
  {
    /// <summary>
    /// The user is handed to every row so that each row's trade taps can check whether the user is
    /// registered before trading.
    /// </summary>
    private readonly Core.Model.QuaritroUserModel _user;

    public Offers(Core.Model.QuaritroUserModel user) : base(true, false)
    {
      _user = user;
      UpdateType = 100;
      LeftHeader = Resx.SR.Indx_Offers_AsksTitle;
      RightHeader = Resx.SR.Indx_Offers_BidsTitle;

      ToolDetailsCommand =
        new Command(() =>
        {
          // Nothing happens when no tool is set or it has no details URL. The platform service is
          // resolved only when the command actually runs.
          if (!string.IsNullOrEmpty(Tool?.DetailsUrl))
          {
            var dp = Resolver.Resolve<IDevicePlatform>();
            dp.OpenUri(Tool.DetailsUrl);
          }
        });
    }

    protected override async Task LoadData(ApiRequestMode mode)
    {
      await base.LoadData(mode).ConfigureAwait(true);
    }

    protected override void SetupModel()
    {
      // Tool is dereferenced here without a null check, so it must already be set. A null Tool
      // throws before the base setup runs.
      Model.Id = Tool.Id;
      base.SetupModel();
    }

    protected override void BindModel()
    {
      // BestBid and BestAsk are read from the model each time a row is built. A row keeps the
      // values that were current when it was created.
      SetSourceItems(
        Model.Items
        .Connect()
        .MyTransform(p => new OffersListItem(Tool, p, Model.BestBid, Model.BestAsk, _user)));

      // Each Tool change rebuilds the title as name, then " - ", then the offers title. For
      // example, a tool named "X" gives "X - " followed by that title. The result is set on the UI
      // dispatcher.
      Observable.Select(
          this.WhenValueChanged(x => x.Tool),
          x => $"{x.Name} - {Resx.SR.Indx_Offers_Title}")
        .MyObserveOnDispatcher()
        .MyBindTo(this, x => x.Title);

      // The icon is recomputed from the new Tool and assigned on the UI dispatcher, like the
      // title.
      Observable.Select(
          this.WhenValueChanged(x => x.Tool),
          x => x.GetIcon())
        .MyObserveOnDispatcher()
        .MyBindTo(this, x => x.ToolImagePath);

      base.BindModel();
    }

    private OffersListItem CreateOffersListItem(OfferRowModel p) =>
      new OffersListItem(Tool, p, Model.BestBid, Model.BestAsk, _user);

    #region Commands

    private async void CreateIndxOrderCommand()
    {
      await
        Navigation.PushAsync<CreateOffer>((vm, p) =>
        {
          var dataSource = new CreateOfferDataSource(!IsBuy, Tool, Model.BestBid, Model.BestAsk);

          vm.DataSource = dataSource;
        });
    }

    public ICommand ToolDetailsCommand { get; }

    #endregion Commands

    #region View bindings

    private IO.Swagger.Model.TalvoTorWebModelsIndxToolModel _tool;
    private ImageSource _toolImagePath;
    private FormattedString _leftHeader;
    private FormattedString _rightHeader;
    private bool _isBuy;
    private FormattedString _portfolioBalance;
    private FormattedString _toolNameString;
    private FormattedString _wmzBalance;
    private FormattedString _totalLeft;
    private bool _init;

    public IO.Swagger.Model.TalvoTorWebModelsIndxToolModel Tool
    {
      get => _tool;
      set => SetProperty(ref _tool, value);
    }

    public ImageSource ToolImagePath
    {
      get => _toolImagePath;
      set => SetProperty(ref _toolImagePath, value);
    }

    public FormattedString LeftHeader
    {
      get => _leftHeader;
      set => SetProperty(ref _leftHeader, value);
    }

    public FormattedString RightHeader
    {
      get => _rightHeader;
      set => SetProperty(ref _rightHeader, value);
    }

    public bool IsBuy
    {
      get => _isBuy;
      set => SetProperty(ref _isBuy, value);
    }

    public FormattedString PortfolioBalance
    {
      get => _portfolioBalance;
      set => SetProperty(ref _portfolioBalance, value);
    }

    public FormattedString ToolNameString
    {
      get => _toolNameString;
      set => SetProperty(ref _toolNameString, value);
    }

    public FormattedString WmzBalance
    {
      get => _wmzBalance;
      set => SetProperty(ref _wmzBalance, value);
    }

    public FormattedString TotalLeft
    {
      get => _totalLeft;
      set => SetProperty(ref _totalLeft, value);
    }

    #endregion View bindings
  }
}
