/*
 * Turns server-described action menu entries into list items for the app's action screens.
 * ToActionItem dispatches on the entry's kind. Link kinds go to GetUrlItem, app-page kinds go to
 * GetItemForAppPage, which picks a view model by the entry's Tag, and sub-menus call ToActionItem
 * again for each child. Icons come from GetIconForUrl or GetIconForMenuAppPage, which use bundled
 * images for known tags and otherwise fall back to the server's IconUrl. Most app-page items are
 * built through Init, whose callback copies ParameterValue into the view model it is given. An
 * entry that cannot be shown comes back as null, and callers are expected to drop it.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using global::IO.Swagger.Model;
using TelleTix.ViewModels;

namespace TelleTix.Extensions
{
    public static class ActionMenuItemModelExtensions
    {
        /// <summary>
        /// Outer and quaritro:// links build the same item, and icon sizing is decided separately by
        /// IconUrlFullSize. Any kind not listed here yields null.
        /// </summary>
        public static DetailsListItemBase ToActionItem(this TalvoTorWebModelsPurseActionsActionMenuItemModel m)
        {
            // The server model's Kind is cast through int into the shared ActionMenuKind enum, so
            // the two enums must keep the same numbers; a number with no case here leaves the
            // switch and reaches the final null.
            switch ((global::Api.Core.ActionMenuKind)(int)m.Kind)
            {
                case global::Api.Core.ActionMenuKind.OuterUrl:
                    return GetUrlItem(m);
                case global::Api.Core.ActionMenuKind.QuaritroProtocolUrl:
                    return GetUrlItem(m);
                case global::Api.Core.ActionMenuKind.AppPage:
                    return GetItemForAppPage(m);
                case global::Api.Core.ActionMenuKind.SubMenu:

                    // Each child is converted by this same method and the nulls are removed, so
                    // sub-menus may nest and a child of unknown kind or tag simply disappears.
                    // Items must be non-null here, since Select throws on a null source.
                    var subItems = m.Items.Select(x => x.ToActionItem()).Where(x => x != null).ToList();

                    // A sub-menu whose children all dropped out yields null, so an empty folder is
                    // never shown.
                    if (subItems.Count > 0)
                    {
                        // The sub-menu opens a MethodsActions screen. Its icon comes from the
                        // app-page icon rules, and the callback passes it the entry's title and
                        // the children, which were already converted once when this item was
                        // built.
                        return Init<MethodsActions>(m, GetIconForMenuAppPage(m), (t, p) =>
                        {
                            t.Title = m.Title;
                            t.InitialItems.AddRange(subItems);
                        });
                    }
                    else return null;
            }

            // Reached only by kinds that no case matches.
            return null;
        }

        /// <summary>
        /// Both link kinds end here. Group becomes "" when the server sends none, so grouping never
        /// sees null.
        /// </summary>
        private static UrlActionsListItem GetUrlItem(TalvoTorWebModelsPurseActionsActionMenuItemModel m)
        {
            return new UrlActionsListItem(m.Title, m.Url)
            {
                Details = m.Description,
                ImagePath = GetIconForUrl(m),
                Group = m.Group ?? ""
            };
        }

        /// <summary>
        /// Sub-menu icons: four known tags map to bundled images. Any other tag converts the
        /// server's IconUrl string to an ImageSource and passes it through SmallSize.
        /// </summary>
        private static ImageSource GetIconForMenuAppPage(TalvoTorWebModelsPurseActionsActionMenuItemModel m)
        {
            switch (m.Tag)
            {
                case "WmToPhoneMenu":
                    return ImageHelper.Actions.SendWmToPhone;
                case "WmToCardMenu":
                    return ImageHelper.Actions.TopupCard;
                case "OtherTopupMenu":
                    return ImageHelper.Actions.AllTopupMethods;
                case "OtherSendMenu":
                    return ImageHelper.Actions.AllWithdrawMethods;
                default:
                    return ((ImageSource) m.IconUrl).SmallSize();
            }
        }

        /// <summary>
        /// Icons for link items and for app-page tags that fall back to a link.
        /// </summary>
        private static ImageSource GetIconForUrl(TalvoTorWebModelsPurseActionsActionMenuItemModel m)
        {
            switch (m.Tag)
            {
                case "WmToLegalEntity":
                    return ImageHelper.Actions.SendToLegalEntity;
                case "WmToSberbankByPhone":
                    return ImageHelper.Actions.Sber;
                case "OtherTopup":
                    return ImageHelper.Actions.AllTopupMethods;
                case "OtherSend":
                    return ImageHelper.Actions.AllWithdrawMethods;
                case "CryptoTopup":
                    // The crypto tags prefer the server's icon and use the bundled one only when
                    // IconUrl is null.
                    return m.IconUrl ?? ImageHelper.Actions.CryptoTopup;
                case "CryptoWithdrawal":
                    return m.IconUrl ?? ImageHelper.Actions.CryptoWithdraw;
                default:
                    // FullSize is applied only when IconUrl is non-empty and IconUrlFullSize is
                    // set; otherwise the converted IconUrl is used as it is.
                    if (!string.IsNullOrEmpty(m.IconUrl) && m.IconUrlFullSize)
                        return ((ImageSource) m.IconUrl).FullSize();
                    else
                        return (ImageSource) m.IconUrl;
            }
        }

        /// <summary>
        /// Shared builder for items that open a page with view model T. Title, description, icon
        /// and group go on the item, and the optional callback a is handed to
        /// ActionListItem&lt;T&gt;. By its signature it receives the T instance and a Page, and
        /// every caller here uses it to preset fields. The lambdas capture m, so they read its
        /// values at the time they run.
        /// </summary>
        private static DetailsListItemBase Init<T>(TalvoTorWebModelsPurseActionsActionMenuItemModel m,
            ImageSource image, Action<T, Page> a = null) where T : Core.Mvvm.ViewModel
        {
            return new ActionListItem<T>(m.Title, a)
            {
                Details = m.Description,
                ImagePath = image,
                Group = m.Group ?? ""
            };
        }

        /// <summary>
        /// Chooses the screen by Tag. For each tag, ParameterValue is the one value the callback
        /// copies into that screen.
        /// </summary>
        private static DetailsListItemBase GetItemForAppPage(TalvoTorWebModelsPurseActionsActionMenuItemModel m)
        {
            switch (m.Tag)
            {
                case "WmToPhone":
                    return Init<ViewModels.WmToPhone.Index>(m, ImageHelper.Actions.DorvaTo, (t, p) =>
                    {
                        // An empty ParameterValue leaves DataSource null, so the screen opens
                        // from its richest purse instead of an empty one.
                        t.DataSource = string.IsNullOrEmpty(m.ParameterValue)
                            ? null
                            : new ViewModels.WmToPhone.WmToPhoneDataSource(m.ParameterValue);
                    });
                // Same rule as WmToPhone: an empty ParameterValue leaves DataSource null;
                // otherwise ParameterValue becomes the invoice's Purse.
                case "IssueInvoice":
                    {
                        return Init<ViewModels.OutgoingInvoices.Create>(m, ImageHelper.Actions.SendInvoice, (t, p) =>
                        {
                            t.DataSource = string.IsNullOrEmpty(m.ParameterValue)
                                ? null
                                : new ViewModels.OutgoingInvoices.CreateInvoiceDataSource {Purse = m.ParameterValue};
                        });
                    }
                // A non-empty ParameterValue is the first argument of WmToPurseDataSource, with 0
                // as the second.
                case "WmToPurse":
                    {
                        return Init<ViewModels.WmToPurse.Index>(m, ImageHelper.Actions.SendWm, (t, p) =>
                        {
                            t.DataSource = string.IsNullOrEmpty(m.ParameterValue)
                                ? null
                                : new ViewModels.WmToPurse.WmToPurseDataSource(m.ParameterValue, 0);
                        });
                    }
                // Opens the same WmToPurse screen as above, but puts ParameterValue into ToPurse
                // instead of the constructor's first argument.
                case "TopupFromOtherPurse":
                    {
                        return Init<ViewModels.WmToPurse.Index>(m, ImageHelper.Actions.SendWm, (t, p) =>
                        {
                            t.DataSource = string.IsNullOrEmpty(m.ParameterValue)
                                ? null
                                : new ViewModels.WmToPurse.WmToPurseDataSource {ToPurse = m.ParameterValue};
                        });
                    }
                // No callback, so the screen opens with its own defaults.
                case "TelepayRoot":
                    {
                        return Init<ViewModels.Telepay.Index>(m, ImageHelper.Actions.Telepay);
                    }

                case "ScanQr":
                    {
                        // The device platform is resolved from the container on every call.
                        // Without a camera the entry yields null and is dropped. With one, the
                        // non-generic ActionListItem runs the scan navigation rather than opening
                        // a view model.
                        if (TelleTix.Core.Ioc.Resolver.Resolve<global::App.Core.DevicePlatform.IDevicePlatform>().IsCameraAvailable())

                            return new ActionListItem(m.Title, ImageHelper.Actions.QrCode,
                                NavigationHelper.ScanPageWithPermissionsCheck)
                            {
                                Details = m.Description,
                                Group = m.Group ?? ""
                            };
                        return null;
                    }
                case "TelepayCustomerBills":
                    {
                        return Init<ViewModels.Telepay.CustomerBills>(m, ImageHelper.Telepay.CustomerBills);
                    }
                case "TelepayTemplates":
                    {
                        return Init<ViewModels.Telepay.Templates.Templates>(m, ImageHelper.Telepay.Templates);
                    }
                case "TelepayPhone":
                    {
                        return Init<ViewModels.Telepay.Phone>(m, ImageHelper.Actions.Phone);
                    }
                case "CardCredit":
                    {
                        return Init<ViewModels.CardCredit.Index>(m, ImageHelper.Actions.TopupCard);
                    }
                // Unlike the DataSource tags, PurseValue is assigned even when ParameterValue is
                // null or empty.
                case "WithdrawToCard":
                    {
                        return Init<ViewModels.CardCredit.WmsIndex>(m, ImageHelper.Actions.TopupCard, (t, p) =>
                        {
                            t.PurseValue = m.ParameterValue;
                        });
                    }
                case "ReplenishFromCard":
                    {
                        return Init<ViewModels.CardDebit.WmsIndex>(m, ImageHelper.Actions.DebitCard, (t, p) =>
                        {
                            t.PurseValue = m.ParameterValue;
                        });
                    }
                // The three exchange tags open one screen. The plain tag sets only Currency, while
                // the Buy and Sell variants also set BuyCurrency or SellCurrency to the same
                // value.
                case "TelsaNex":
                    return Init<ViewModels.TelsaNex.Index>(m, ImageHelper.Actions.Exchange, (t, p) =>
                    {
                        t.Currency = m.ParameterValue;
                    });
                case "TelsaNexBuy":
                    return Init<ViewModels.TelsaNex.Index>(m, ImageHelper.Actions.Exchange, (t, p) =>
                    {
                        t.BuyCurrency = m.ParameterValue;
                        t.Currency = m.ParameterValue;
                    });
                case "TelsaNexSell":
                    return Init<ViewModels.TelsaNex.Index>(m, ImageHelper.Actions.Exchange, (t, p) =>
                    {
                        t.SellCurrency = m.ParameterValue;
                        t.Currency = m.ParameterValue;
                    });
                case "Market":
                    {
                        return Init<ViewModels.Market.Index>(m, ImageHelper.Actions.Market);
                    }
                // This and the next tags copy ParameterValue into ToPurseValue, the destination
                // purse on each screen.
                case "CardDebit":
                    {
                        return Init<ViewModels.CardDebit.Index>(m, ImageHelper.Actions.DebitCard, (x, p) =>
                        {
                            x.ToPurseValue = m.ParameterValue;
                        });
                    }
                case "TopupPurseFromBankCard":
                    {
                        return Init<ViewModels.TopupFromCard.Card>(m, ImageHelper.Actions.Cards, (x, p) =>
                        {
                            x.ToPurseValue = m.ParameterValue;
                        });
                    }
                case "TopupBankCardFromPurse":
                    {
                        return Init<ViewModels.WithdrawToCard.Card>(m, ImageHelper.Actions.Cards, (x, p) =>
                        {
                            x.ToPurseValue = m.ParameterValue;
                        });
                    }
                case "TopupPurseFromSbp":
                    {
                        return Init<ViewModels.TopupFromSbp.Index>(m, ImageHelper.Telepay.Operators.Sbp, (x, p) =>
                        {
                            x.ToPurseValue = m.ParameterValue;
                        });
                    }
                // A null callback works the same as omitting it, as in TelepayRoot.
                case "Exchange":
                    {
                        return Init<ViewModels.Exchange.Index>(m, ImageHelper.Actions.Exchange, null);
                    }
                case "ExchangeTopup":
                    {
                        return Init<ViewModels.Exchange.Index>(m, ImageHelper.Actions.Exchange, (x, p) =>
                        {
                            x.ToPurseValue = m.ParameterValue;
                        });
                    }
                // ExchangeSend fills FromPurseValue, the source side, where ExchangeTopup fills
                // the destination.
                case "ExchangeSend":
                    {
                        return Init<ViewModels.Exchange.Index>(m, ImageHelper.Actions.Exchange, (x, p) =>
                        {
                            x.FromPurseValue = m.ParameterValue;
                        });
                    }


                case "CryptoWithdrawal":
                    {
                        // Only a null IconUrl falls back to the bundled crypto icon.
                        return Init<ViewModels.CryptoWithdraw.Index>(m, m.IconUrl ?? ImageHelper.Actions.CryptoWithdraw,
                            (t, p) =>
                            {
                                t.PurseValue = m.ParameterValue;
                            });
                    }
                case "CryptoTopup":
                    {
                        // No page is opened here. Tapping runs an ApiCallCommand that resolves the
                        // user model and awaits ShowCryptoPurseTopupQrCode for the purse in
                        // ParameterValue.
                        return new ActionListItem(m.Title,
                            m.IconUrl ?? ImageHelper.Actions.CryptoTopup, new TelleTix.Core.ApiCallCommand(async () =>
                            {
                                await TelleTix.Core.Ioc.Resolver.Resolve<Core.Model.QuaritroUserModel>()
                                    .ShowCryptoPurseTopupQrCode(m.ParameterValue).ConfigureAwait(false);
                            }))
                        {
                            Details = m.Description,
                            Group = m.Group ?? ""
                        };
                    }
                case "PaymerPayoff":
                    {
                        // Writes into t.Purse.Value, so the view model must already have created
                        // Purse before the callback runs.
                        return Init<ViewModels.PaymerPayoff.Index>(m, ImageHelper.Actions.PaymerPayoff,
                            (t, p) => { t.Purse.Value = m.ParameterValue; });
                    }
                case "EpiToWmpTopup":
                    {
                        // ParameterValue is wrapped in a PseudoPurseId with the fixed number 1002,
                        // and the result is converted to a string for the purse field.
                        return Init<ViewModels.EpiToWmp.Index>(m, ImageHelper.Actions.EpiToWmpTopup,
                            (t, p) => { t.Purse.Value = (string) new TalvoTor.Api.Core.PseudoPurses.PseudoPurseId(1002, m.ParameterValue); });
                    }
                case "CreatePaymentLink":
                    {
                        return Init<ViewModels.PaymentLink.Create>(m, ImageHelper.Actions.PaymentLink,
                            (t, p) => { t.InitialPurse = m.ParameterValue; });
                    }
                case "CreateDonateLink":
                    {
                        return Init<ViewModels.Donate.Create>(m, ImageHelper.Actions.Donate);
                    }
                default:
                    {
                        // An unknown tag still shows if the entry carries a Url: it becomes a link
                        // item and takes its icon from GetIconForUrl. Without a Url it yields
                        // null.
                        if (!string.IsNullOrEmpty(m.Url))
                            return GetUrlItem(m);
                        return null;
                    }
            }
        }
    }
}
