using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Validation;
using App.Utils;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Indx
{
    /// <summary>
    /// What an order form starts with: the instrument, the side and the best prices of its order
    /// book; Count and Price prefill the form when a row of the book was picked.
    /// </summary>
    public class CreateOfferDataSource
    {
        public CreateOfferDataSource(bool isBuy, TalvoTorWebModelsIndxToolModel tool, TalvoTorWebModelsIndxOfferModel bestBid,
            TalvoTorWebModelsIndxOfferModel bestAsk)
        {
            IsBuy = isBuy;
            Tool = tool;
            BestBid = bestBid;
            BestAsk = bestAsk;
        }

        public bool IsBuy { get; }

        public TalvoTorWebModelsIndxToolModel Tool { get; }

        public TalvoTorWebModelsIndxOfferModel BestBid { get; }

        public TalvoTorWebModelsIndxOfferModel BestAsk { get; }

        public int Count { get; set; }

        public decimal Price { get; set; }
    }

    /// <summary>
    /// Places an order on an instrument: buy or sell a number of notes at a price. A buy order
    /// starts at the best ask, a sell order at the best bid, unless the data source names a price.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class CreateOffer : FormViewModelBase
    {
        private const string Buy = "buy";
        private const string Sell = "sell";

        private readonly QuaritroUserModel _user;
        private readonly OneRowTextDisplayField _tool;
        private readonly PickerField _mode;
        private readonly IntegerField _count;
        private readonly AmountField _price;
        private readonly SwitchField _anonymous;
        private readonly OneRowTextDisplayField _total;

        private int _notesHeld;
        private decimal _wmz;
        private bool _prefilled;

        public CreateOfferDataSource DataSource { get; set; }

        public CreateOffer(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.Indx_CreateOffer_Title;

            _tool = new OneRowTextDisplayField();
            AddField(_tool);

            _mode = new PickerField
            {
                Label = SR.Indx_CreateOffer_Mode,
                Title = SR.Indx_CreateOffer_Mode,
                Values = new ObservableCollection<PickerItem>
                {
                    new PickerItem { Text = SR.Indx_CreateOffer_ModeBuy, Value = Buy },
                    new PickerItem { Text = SR.Indx_CreateOffer_ModeSell, Value = Sell },
                }
            };
            _mode.Changed += (s, e) => Update();
            AddField(_mode);

            _count = new IntegerField { Label = SR.Indx_CreateOffer_Count, Placeholder = SR.Indx_CreateOffer_Count_Hint };
            _count.SetValidator(new IntegerValidator(SR.Validation_IncorrectValue, 1, 0, true));
            _count.Changed += (s, e) => Update();
            AddField(_count);

            _price = new AmountField { Label = SR.Indx_CreateOffer_Price };
            _price.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, 0.0001m));
            _price.Changed += (s, e) => Update();
            AddField(_price);

            _anonymous = new SwitchField { Label = SR.Indx_CreateOffer_IsAnonymous };
            AddField(_anonymous);

            _total = new OneRowTextDisplayField(SR.Indx_CreateOffer_Total);
            AddField(_total);

            DisableForm();
        }

        private bool IsBuy => _mode.Value != Sell;

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var ds = DataSource;
            _tool.Value = ds.Tool.Name;

            await _user.Indx.Balance.Load(mode).ConfigureAwait(true);
            var balance = _user.Indx.Balance.Data;
            _wmz = balance?.Wmz ?? 0;
            _notesHeld = balance?.Portfolio?.FirstOrDefault(x => x.Id == ds.Tool.Id || x.Name == ds.Tool.Name)?.Notes ?? 0;

            // The picker selects its first side itself, so the data source prefills the form once.
            if (!_prefilled)
            {
                _prefilled = true;
                _mode.Value = ds.IsBuy ? Buy : Sell;
                if (ds.Count > 0)
                    _count.Value = ds.Count.ToString();
                var price = ds.Price > 0 ? ds.Price : (ds.IsBuy ? ds.BestAsk?.Price : ds.BestBid?.Price) ?? 0;
                if (price > 0)
                    _price.Value = price.FormatDecimal();
            }

            Update();
            EnableForm();
        }

        /// <summary>
        /// The total follows count and price; the hint tells how many notes the user can sell (those
        /// held) or buy (the trading account's WMZ at this price).
        /// </summary>
        private void Update()
        {
            var count = StringParser.ParseInt(_count.Value, 0);
            var price = StringParser.ParseDecimal(_price.Value, 0);
            _total.Value = count > 0 && price > 0 ? $"{(count * price).Format()} WMZ" : null;

            var available = IsBuy ? (price > 0 ? (int)Math.Floor(_wmz / price) : 0) : _notesHeld;
            _count.Hint = string.Format(SR.Indx_CreateOffer_Count_HintTemplate, available);
            SubmitButtonText = IsBuy ? SR.Indx_CreateOffer_Buy : SR.Indx_CreateOffer_Sell;
        }

        protected override async Task SubmitAction()
        {
            var count = StringParser.ParseInt(_count.Value, 0);
            if (!await Dialogs.Confirm(string.Format(SR.Indx_CreateOffer_Count_ConfirmTemplate, count)).ConfigureAwait(true))
            {
                EnableForm();
                return;
            }

            var model = new TalvoTorWebModelsIndxCreateOfferModel
            {
                Count = count,
                Price = StringParser.ParseDecimal(_price.Value, 0),
                IsBuy = IsBuy,
                IsAnonymous = _anonymous.Value,
            };
            await _user.Indx.CreateOffer(DataSource.Tool.Id, model).ConfigureAwait(true);
            await GetSuccessCallback().ConfigureAwait(true);
            await Navigation.RemoveAsync(this).ConfigureAwait(false);
        }
    }
}
