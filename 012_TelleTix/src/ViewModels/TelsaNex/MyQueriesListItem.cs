/*
 * Presents one of the user's exchange queries as a list row and offers the row's actions. The
 * constructor stores the query and its matching tool and sets up lazily built bold title and
 * detail text. It fills in icons, status and date. When the query can be deleted, it adds context
 * actions that open the buy-counter, change-rate and split pages or delete the query after
 * confirmation. Equality is based on the query Id and Updated time, so an edited query is not
 * equal to its earlier version.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using App.Utils.Extensions;
using IO.Swagger.Model;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.ViewModels.TelsaNex
{
    using Core;
    using Core.Extensions;
    using static TelleTix.ImageHelper;
    using Resx;
    using TelleTix.Core.Model;
    using Xamarin.Essentials;

    public class MyQueriesListItem : DetailsListItemBase
    {
        public TalvoTorWebModelsTelsaNexMyQueryModel Item { get; set; }
        /// <summary>
        /// May be null when no tool matched the query's Type in the parent list.
        /// </summary>
        public TalvoTorWebModelsTelsaNexExchangeTypeModel Tool { get; set; }

        ImageSource toimagePath;
        public ImageSource ToImagePath
        {
            get => toimagePath;
            set => SetProperty(ref toimagePath, value);
        }

        /// <summary>
        /// The refresh parameter is the parent list's refresh command. It is run after a successful
        /// delete.
        /// </summary>
        public MyQueriesListItem(TalvoTorWebModelsTelsaNexMyQueryModel p, TalvoTorWebModelsTelsaNexExchangeTypeModel tool, QuaritroUserModel user, ICommand refresh)
        {
            this.Item = p;
            this.Tool = tool;

            // A new FormattedString is built on each call from the captured query. The title
            // alternates three text parts with the Cs and Cide values, and those two values use a
            // separate font family.
            this.FormattedTextFunc = () => new FormattedString()
            {
                Spans =
                {
                    new Span
                    {
                        FontAttributes = FontAttributes.Bold,
                        FontSize = 12,
                        Text = p.TextLeft
                    },
                    new Span
                    {
                        FontAttributes = FontAttributes.Bold,
                        FontSize = 12,
                        FontFamily = Xamarin.CommunityToolkit.Helpers.CharConstants.S_64(),
                        Text = p.Cs
                    },
                    new Span
                    {
                        FontAttributes = FontAttributes.Bold,
                        FontSize = 12,
                        Text = p.TextMiddle
                    },
                    new Span
                    {
                        FontAttributes = FontAttributes.Bold,
                        FontSize = 12,
                        FontFamily = Xamarin.CommunityToolkit.Helpers.CharConstants.S_64(),
                        Text = p.Cide
                    },
                    new Span
                    {
                        FontAttributes = FontAttributes.Bold,
                        FontSize = 12,
                        Text = p.TextRight
                    },
                }
            };

            this.FormattedDetailsFunc = () => new FormattedString()
            {
                Spans =
                {
                    new Span
                    {
                        // For example, a RateIn of 1.5 becomes the formatted number, a space, then
                        // the localized balance suffix.
                        Text = p.RateIn.Format() + " " + SR.TelsaNex_Query_BalanceSuffix,
                        FontSize = 12
                    }
                }
            };


            this.ImagePath = Tool.GetFromIcon();
            this.ToImagePath = Tool.GetToIcon();
            this.StatusImage = p.GetStatusImage();
            this.DateText = p.Updated.FormatLocal();
            // Queries that cannot be deleted get no context actions at all, so none of the edit
            // actions below are offered for them.
            if (p.CanDelete())
            {
                // The buy-counter action appears only when the query's exchanger supports user
                // responses.
                if (Item.SupportsFeature(TalvoTor.Api.Core.TelsaNex.ExchangerSupportedFeatures.CanUserRespondToQuery))
                {
                    // The context actions are added in this order: buy counter, change rate,
                    // split, delete.
                    this.AddContextAction(new MenuItem
                    {
                        Text = SR.TelsaNex_MyOffers_BuyCounter,
                        IconImageSource = "assets/all/toolbar/toolbar_buy_counter.png",
                        Command = new Xamarin.Forms.Command(async () => await Navigation.PushAsync<BuyCounter.Index>((v, page) =>
                        {
                            v.Item = this.Item;
                            v.Tool = this.Tool;
                        }, false).ConfigureAwait(true))
                    });
                }

                // Change rate needs no feature check and is always offered for deletable queries.
                this.AddContextAction(new MenuItem
                {
                    Text = SR.TelsaNex_MyOffers_ChangeRate,
                    IconImageSource = "assets/all/toolbar/edit.png",
                    Command = new Xamarin.Forms.Command(async () => await Navigation.PushAsync<ChangeRate.Index>((v, page) =>
                    {
                        v.Item = this.Item;
                        v.Tool = this.Tool;
                    }, false))
                });

                if (Item.SupportsFeature(TalvoTor.Api.Core.TelsaNex.ExchangerSupportedFeatures.CanSplitOffers))
                {
                    this.AddContextAction(new MenuItem
                    {
                        Text = SR.TelsaNex_MyOffers_Split,
                        IconImageSource = "assets/all/toolbar/toolbar_split.png",
                        Command = new Xamarin.Forms.Command(async () => await Navigation.PushAsync<Split.Index>((v, page) =>
                        {
                            v.Item = this.Item;
                            // The split page takes the tool as InitialTool, not Tool like the
                            // other pages.
                            v.InitialTool = this.Tool;
                        }, false))
                    });
                }

                this.AddContextAction(new MenuItem
                {
                    Text = SR.TelsaNex_MyOffers_Delete,
                    IconImageSource = "assets/all/toolbar/toolbar_delete.png",
                    IsDestructive = true,
                    Command = new ApiCallCommand(async () =>
                    {
                        // Nothing is sent unless the user confirms.
                        if (await Core.Dialogs.UserDialogsHelper.Confirm(SR.TelsaNex_MyOffersDoYouReallyWantToDelete).ConfigureAwait(true))
                        {
                            // The query is identified by its Id, Src and Type together.
                            await user.TelsaNex.DeleteQuery(this.Item.Id, this.Item.Src, this.Item.Type);
                            // The list is refreshed only after the delete call returns, so it
                            // reloads without the removed query.
                            refresh.Execute(null);
                        }
                    })
                });
            }
        }

        /// <summary>
        /// Tapping the row opens the query details page with the same Item and Tool.
        /// </summary>
        protected override Task Navigate()
        {
            return Navigation.PushAsync<MyQueryViewModel>((v, page) =>
            {
                v.Item = this.Item;
                v.Tool = this.Tool;
            }, false);
        }

        public override bool Equals(object obj)
        {
            // Two rows match only when both have a query with the same Id and the same Updated
            // time. A row whose Item is null never equals another row.
            if (obj is not MyQueriesListItem other)
            {
                return false;
            }

            if (Item == null || other.Item == null)
            {
                return false;
            }

            // For example, Id 7 updated at 10:00 and Id 7 updated at 10:05 are not equal.
            return Item.Id == other.Item.Id && Item.Updated == other.Item.Updated;
        }

        public override int GetHashCode()
        {
            // A constant hash keeps rows that are equal under Equals on matching hash codes,
            // whatever their Id and Updated.
            return 0;
        }
    }
}
