/*
 * Presents one entry of an index list, built from a purse, a pseudo-purse, a card or an INDX
 * balance model. Each constructor fills the shared display fields: group, details, number,
 * background, buttons and amounts. The purse and pseudo-purse paths go through Init, which calls
 * SetAmounts and then AddPurseMenu. SetAmounts decides whether the balance is shown or masked, and
 * builds the formatted balance text lazily. Navigate and Equals both branch on which source model
 * or group the item holds.
 */
using System;
using App.Utils.Extensions;
using IO.Swagger.Model;
using TalvoTor.Api.Core;
using System.Collections.Generic;
using Xamarin.Forms;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.ViewModels.Purses;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using App.Core.Model;
using App.Utils;
using Newtonsoft.Json;
using Resx;
using TelleTix.ViewModels.Cards;
using TelleTix.Models.Purses.Details;
using TelleTix.ViewModels.CardCredit;
using TelleTix.ViewModels.CardDebit;
using TelleTix.ViewModels.Purses;
using TelleTix.ViewModels.Purses.Details;
using TelleTix.ViewModels.Indx;
using TelleTix.Extensions;
using System.Threading.Tasks;
using App.Extensions;

namespace TelleTix.ViewModels.Purses
{
    public class PurseIndexListItem : CardDetailsListItemBase
    {
        /// <summary>
        /// Currency code of the INDX entry; SetAmounts also compares against it to keep the
        /// secondary WMZ line off for any WMZ-denominated entry.
        /// </summary>
        private const string IndxCurrency = "WMZ";
        public ImageSource GetIcon()
        {
            // The first non-null icon wins, in the order purse, pseudo-purse, card. Only when all
            // of these give null does an INDX item fall back to the INDX action image.
            var icon = Purse?.GetIcon() ?? PseudoPurse?.GetIcon() ?? Card?.GetIcon();
            if (icon == null)
            {
                if (Indx != null) icon = ImageHelper.Actions.Indx;
            }

            return icon;
        }
        /// <summary>
        /// Checks the source models in the same fixed order as GetIcon. An item with none of them
        /// set does nothing and returns an already completed task.
        /// </summary>
        protected override Task Navigate()
        {
            if (Purse != null)
            {
                return Navigation.PushAsync<DetailsHistoryViewModel>((v, page) => { v.DataSource = new PurseDataSource(Purse); });
            }
            else if (PseudoPurse != null)
            {
                return Navigation.PushAsync<PpDetailsHistoryViewModel>((v, page) => { v.DataSource = new PPurseDataSource(PseudoPurse); });
            }
            else if (Card != null)
            {
                // The card details screen receives only the card's Id and Type, not the card
                // object.
                return Navigation.PushAsync<TelleTix.ViewModels.Cards.DetailsViewModel>((v, page) => {
                    v.Id = Card.Id;
                    v.Type = Card.Type;
                });
            }

            else if (Indx != null)
            {
                return Navigation.PushAsync<Indx.Balance>();
            }

            return Task.CompletedTask;
        }
        public TalvoTorWebModelsPursesPurse Purse { get; set; }
        public TalvoTorWebModelsPursesPseudoPurse PseudoPurse { get; set; }
        public TalvoTorWebModelsCardsCard Card { get; set; }
        public TalvoTorWebModelsIndxBalanceModel Indx { get; set; }
        public int SystemId { get; set; }
        public bool ShowWmz { get; set; }
        public bool HideBalance { get; set; }

        /// <summary>
        /// Group "cards" makes Equals compare by card id and amount. The card's ShowAmount is
        /// passed as the visibility override, so it takes precedence over the user's hide-balance
        /// setting.
        /// </summary>
        public PurseIndexListItem(TalvoTorWebModelsCardsCard p, QuaritroUserModel user)
        {
            Group = "cards";
            Card = p;
            var name = p.Description.ReplaceNewLineWithSpace();
            Details = name;

            DateText = p.Number;
            if (p.CanCredit)
            {
                AddContextAction(new MenuItem()
                {
                    Text = SR.Card_List_Topup,
                    Command = NavigationHelper.CardTopup,
                    IconImageSource = "assets/all/toolbar/toolbar_cardcredit.png",
                    CommandParameter = p
                });

                // The top-up action goes on Button2 and the debit action on Button. Each is set
                // only when the card allows it, so a card with neither flag gets no buttons.
                Button2Command = new Command(async x =>
                {
                    await Navigation.PushAsync<TelleTix.ViewModels.CardCredit.Index>((vm, page) =>
                    {
                        vm.Id = Card.Id;
                        vm.Type = Card.Type;
                    }).ConfigureAwait(false);
                });
                Button2Text = SR.Purse_Details_BtnTopup;
            }

            if (p.CanDebit)
            {
                AddContextAction(new MenuItem()
                {
                    Text = SR.Card_List_Debit,
                    IconImageSource = "assets/all/toolbar/toolbar_carddebit.png",
                    Command = NavigationHelper.CardDebit,
                    CommandParameter = p
                });

                ButtonCommand = new Command(async x =>
                {
                    await Navigation.PushAsync<TelleTix.ViewModels.CardDebit.Index>((vm, page) =>
                    {
                        vm.Id = Card.Id;
                        vm.Type = Card.Type;
                    }).ConfigureAwait(false);
                });
                ButtonText = SR.Purse_Details_BtnSend;
            }

            BackgroundImagePath = p.GetBackground();
            // WMZ is passed as 0, so SetAmounts never shows a WMZ line for a card.
            SetAmounts(p.Amount, 0, p.Currency, user, p.ShowAmount);
            PurseNumber = p.Number;
            PurseName = name;
        }

        /// <summary>
        /// If both models are set, both Init calls run, and the pseudo-purse values applied last
        /// win for shared display fields such as Group and amounts. Navigate still prefers Purse.
        /// If neither model is set, the item stays unfilled.
        /// </summary>
        public PurseIndexListItem(CommonPurse p, QuaritroUserModel user)
        {
            if (p.Purse != null) Init(p.Purse, user);
            if (p.PseudoPurse != null) Init(p.PseudoPurse, user);
        }

        public PurseIndexListItem(TalvoTorWebModelsPursesPseudoPurse p, QuaritroUserModel user, bool? amountVisibility = default(bool?))
        {
            Init(p, user, amountVisibility);
        }

        public PurseIndexListItem(TalvoTorWebModelsPursesPurse p, QuaritroUserModel user, bool? amountVisibility = default(bool?))
        {
            Init(p, user, amountVisibility);
        }

        

        /// <summary>
        /// The shown total is Wmz plus Price. For example, Wmz 10 and Price 2.5 give 12.5 in WMZ.
        /// Since the WMZ argument is 0, no secondary line appears.
        /// </summary>
        private void UpdateIndxData(TalvoTorWebModelsIndxBalanceModel indx, QuaritroUserModel user)
        {
            Indx = indx;
            var wmz = indx.Wmz;
            var price = indx.Price;
            var amount = wmz + price;

            SetAmounts(amount, 0, IndxCurrency, user);
        }

        /// <summary>
        /// The INDX item gets its amounts only through UpdateIndxData, which runs when the
        /// subscription reports a change of the data source's Data. The subscription is tied to the
        /// given lifetime object through ToWeakObservable.
        /// </summary>
        public PurseIndexListItem(CacheableItemDataSource<TalvoTorWebModelsIndxBalanceModel> indxDs, object lifetime, QuaritroUserModel user)
        {
            // Group "services" makes Equals compare these items by Amount alone.
            Group = "services";
            Details = "INDX";
            DateText =  SR.MainMenu_Indx_Details;
            indxDs.MyWhenAnyPropertyChanged(nameof(indxDs.Data))
                .ToWeakObservable(lifetime)
                .Subscribe(x => UpdateIndxData(x.Data, user));

            BackgroundImagePath = "assets/all/services_cards/services_cards_indx.png";
            PurseNumber = "INDX";
            PurseName = SR.MainMenu_Indx_Details;
            Currency = IndxCurrency;
        }

        /// <summary>
        /// Every menu item receives the same purse name as its command parameter. Purse is checked
        /// after PseudoPurse, so its name wins when both are set.
        /// </summary>
        private void AddPurseMenu()
        {
            var menuItems = new List<MenuItem>();
            string id = null;
            if (PseudoPurse != null)
                id = PseudoPurse.PurseName;
            if (Purse != null)
                id = Purse.PurseName;
            menuItems.Add(new MenuItem()
            {
                Text = SR.Purse_List_SendWm,
                Command = NavigationHelper.WmToPurse,
                CommandParameter = id
            });
            menuItems.Add(new MenuItem()
            {
                Text = SR.Purse_List_IssueInvoice,
                Command = NavigationHelper.IssueInvoiceFromPurse,
                CommandParameter = id
            });
            menuItems.Add(new MenuItem()
            {
                Text = SR.Purse_List_CopyNumber,
                IconImageSource = CommonImageHelper.Toolbar.Copy,
                Command = NavigationHelper.Copy,
                CommandParameter = id
            });
            menuItems.Add(new MenuItem()
            {
                Text = SR.Share,
                IconImageSource = CommonImageHelper.Toolbar.Share,
                Command = NavigationHelper.Share,
                CommandParameter = id
            });

            AddContextAction(menuItems, false);
        }

        /// <summary>
        /// Here canBeHidden being true means the balance is shown. By default it is the inverse of
        /// the user's HidePursesBalance setting, and an explicit amountVisibility replaces it.
        /// Example: HidePursesBalance true with no override gives false, so Text becomes "*.** "
        /// plus the currency and HideBalance is set.
        /// </summary>
        private void SetAmounts(decimal amount, decimal wmz, string currency, QuaritroUserModel user, bool? amountVisibility = default(bool?))
        {
            var value = amount;

            var curr = currency;

            var canBeHidden = !user.Settings.HidePursesBalance;
            if (amountVisibility.HasValue)
            {
                canBeHidden = amountVisibility.Value;
            }

            // The WMZ line shows only when all four conditions hold: the currency is not WMZ, the
            // WMZ equivalent is positive, the user enabled ShowWmzAmount, and the balance is
            // visible. For example, a positive WMZ equivalent on a non-WMZ purse yields "~" plus
            // the formatted value plus " WMZ".
            var showWmz = !IndxCurrency.Equals(curr) && wmz > 0 && user.Settings.ShowWmzAmount && canBeHidden;
            ShowWmz = showWmz;

            var wmzText = showWmz ? GetWmzText(wmz) : null;
            // WmzAmount is stored even when the line is hidden; only WmzText is null then.
            WmzAmount = wmz;
            WmzText = wmzText;

            if (canBeHidden)
            {
                // The closure captures value and curr, so the formatted text is built on demand.
                // Any spaces the number formatter inserts are stripped, the number is bold and the
                // currency follows in normal weight.
                FormattedTextFunc = () =>
                {
                    var fs = new FormattedString();

                    var vv = value.FormatDecimal().Replace(" ", "");

                    var valueSpan = new Span
                    {
                        Text = vv + " ",
                        FontAttributes = FontAttributes.Bold
                    };
                    fs.Spans.Add(valueSpan);
                    fs.Spans.Add(new Span { Text = curr });
                    return fs;
                };
            }
            else
            {
                // HideBalance is only ever set to true in this class, here, when the balance is
                // masked.
                HideBalance = true;
                Text = "*.** " + curr;
            }
            
            // The base SetAmount receives the real amount even when the balance is masked; the
            // visibility flag travels alongside it.
            SetAmount(amount, curr, canBeHidden);
            Currency = curr;
        }

        private static string GetWmzText(decimal wmz)
        {
            return "~" + wmz.FormatDecimal() + " WMZ";
        }
        /// <summary>
        /// Unlike the purse Init, this one always sets both send and top-up buttons, with no
        /// capability check. SystemId is taken from the pseudo-purse and later takes part in
        /// Equals.
        /// </summary>
        private void Init(TalvoTorWebModelsPursesPseudoPurse p, QuaritroUserModel user, bool? amountVisibility = default(bool?))
        {
            Group = p.Currency;
            SystemId = p.SystemId;
            PseudoPurse = p;
            var name = p.Notes.ReplaceNewLineWithSpace();
            Details = name;
            DateText = p.PurseName;
            ImagePath = p.GetIcon();
            SetAmounts(p.Amount, p.WmzAmount, p.Currency, user, amountVisibility);
            BackgroundImagePath = p.GetBackground();
            PurseNumber = p.PurseName;
            PurseName = name;

            ButtonCommand = new Command(async x =>
            {
                // The lambda reads the PseudoPurse property when the button is pressed, not the
                // parameter p.
                await Navigation.PushAsync<TelleTix.ViewModels.Purses.Details.SendActions>((t, p1) => t.PseudoPurse = PseudoPurse).ConfigureAwait(false);
            });
            Button2Command = new Command(async x =>
            {
                await Navigation.PushAsync<TelleTix.ViewModels.Purses.Details.TopupActions>((t, p1) => t.PseudoPurse = PseudoPurse).ConfigureAwait(false);
            });
            ButtonText = SR.Purse_Details_BtnSend;
            Button2Text = SR.Purse_Details_BtnTopup;

            // Copies the pseudo-purse name to the clipboard service resolved at click time, then
            // shows a toast with the copied name.
            CopyNumberCommand = new Command(x =>
            {
                var clip = Resolver.Resolve<IClipboardService>();
                var id = PseudoPurse.PurseName;
                clip.CopyToClipboard(id);

                UserDialogsHelper.Toast(string.Format(SR.CopiedtoClipboardFormat, id));
            });

            AddPurseMenu();
        }

        private void Init(TalvoTorWebModelsPursesPurse p, QuaritroUserModel user, bool? amountVisibility = default(bool?))
        {
            Group = p.Currency;
            Purse = p;
            // Real purses always use SystemId 0, so in Equals they differ from any pseudo-purse
            // with a non-zero SystemId.
            SystemId = 0;
            var name = p.Notes.ReplaceNewLineWithSpace();
            Details = name;
            DateText = p.PurseName;
            ImagePath = p.GetIcon();
            SetAmounts(p.Amount, p.WmzAmount, p.Currency, user, amountVisibility);

            BackgroundImagePath = p.GetBackground();
            PurseNumber = p.PurseName;
            PurseName = name;
            // Send and top-up buttons appear only when the purse passes the matching capability
            // check; otherwise the command and text stay unset.
            if (p.CanSend())
            {
                ButtonCommand = new Command(async x =>
                {
                    await Navigation.PushAsync<TelleTix.ViewModels.Purses.Details.SendActions>((t, p1) => t.Purse = Purse).ConfigureAwait(false);
                });
                ButtonText = SR.Purse_Details_BtnSend;
            }

            if (p.CanTopup())
            {
                Button2Command = new Command(async x =>
                {
                    await Navigation.PushAsync<TelleTix.ViewModels.Purses.Details.TopupActions>((t, p1) => t.Purse = Purse).ConfigureAwait(false);
                });
                Button2Text = SR.Purse_Details_BtnTopup;
            }

            CopyNumberCommand = new Command(x =>
            {
                var clip = Resolver.Resolve<IClipboardService>();
                var id = Purse.PurseName;
                clip.CopyToClipboard(id);

                UserDialogsHelper.Toast(string.Format(SR.CopiedtoClipboardFormat, id));
            });

            // The QR top-up command is assigned only for purses that can have a top-up address;
            // otherwise QrCodeCommand keeps whatever the base class holds.
            if (Purse.CanHaveTopupAddress)
                QrCodeCommand = new ApiCallCommand(async () =>
                {
                    await user.ShowCryptoPurseTopupQrCode(Purse.PurseName).ConfigureAwait(false);
                });

            AddPurseMenu();
        }

        /// <summary>
        /// Equality is group-specific: services compare Amount, cards compare card id and amount,
        /// and purses compare number, system, amount and display flags. Items in different groups
        /// are never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var p = obj as PurseIndexListItem;

            if (p == null)
                return false;

            if (Group != p.Group)
                return false;

            if (Group == "services")
                return Amount == p.Amount;


            // Reads Card on both sides, which is set for items built by the card constructor.
            if (Group == "cards")
                return Card.Id == p.Card.Id && Card.Amount == p.Card.Amount;

            // Includes ShowWmz and HideBalance, so a change in the user's display settings alone
            // makes two otherwise identical purse items unequal.
            return SystemId == p.SystemId && PurseNumber == p.PurseNumber
                   && Amount == p.Amount && ShowWmz == p.ShowWmz && HideBalance == p.HideBalance;
        }

        /// <summary>
        /// A constant hash agrees with any Equals result, but every item lands in the same bucket,
        /// so hashed collections fall back to Equals for each lookup.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
    }
}
