/*
 * Shows the app's popup dialogs on top of the Rg.Plugins.Popup navigation stack. Every method
 * first calls ClearStackBesidesToast, so only one dialog is open at a time while a toast survives,
 * and then pushes a newly built page. Methods that return an answer await the page's Task after
 * pushing it, so the caller resumes only when the page reports a result. The first await keeps its
 * synchronization context so the page is constructed on the calling (UI) context.
 * BottomPageTileTemplate is the tile used by BottomTiles.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Core.Controls;
using App.Core.Extensions;
using App.Core.Popup;
using App.Core.Validation;
using FFImageLoading.Forms;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using TelleTix.Cells;
using TelleTix.Converters;
using TelleTix.Core.Theming;
using TelleTix.Core.Popup;
using TelleTix.Models.Notifications;
using TelleTix.Pages;
using TelleTix.ViewModels;
using Xamarin.Forms;



namespace TelleTix.Core.Controls
{
    public class TelleTixPopupDialogs : PopupDialogs, ITelleTixPopupDialogs
    {
        private readonly IPopupNavigation _popup;

        public TelleTixPopupDialogs(IPopupNavigation popup) : base(popup)
        {
            _popup = popup;
        }

        /// <summary>
        /// Completes only when the alert page's Task finishes, so callers can sequence work after
        /// the user dismisses the alert.
        /// </summary>
        public override async Task Alert(AlertViewModel m)
        {
            await _popup.ClearStackBesidesToast().ConfigureAwait(true);
            var page = new TelleTixAlertPage(m);
            await _popup.PushAsync(page).ConfigureAwait(false);
            await page.Task.ConfigureAwait(false);
        }

        public override async Task<PickerListItem> Picker(PickerSettings sett)
        {
            await _popup.ClearStackBesidesToast().ConfigureAwait(true);
            // The items are set and the model is initialized before the page is pushed, so the
            // picker opens already populated.
            var model = new PickerPageModel {Title = sett.Title, SearchVisible = sett.SearchVisible};
            model.SetItems(sett.Items);
            await model.Initialize().ConfigureAwait(true);
            await _popup.PushAsync(new PickerPage<PopupPickerRowCellTemplateSelector>(model)).ConfigureAwait(false);

            return null;
        }

        /// <summary>
        /// The yes and no labels may be null; they are passed to the confirmation page unchanged.
        /// The bool is the Confirm flag of whatever result the page's Task yields.
        /// </summary>
        public override async Task<bool> Confirm(string title, string no = null, string yes = null)
        {
            await _popup.ClearStackBesidesToast().ConfigureAwait(true);
            var p = new TelleTixPopupConfirmationPage(title, no, yes);
            await _popup.PushAsync(p).ConfigureAwait(false);
            return (await p.Task.ConfigureAwait(false)).Confirm;
        
        }

        /// <summary>
        /// This overload returns the complete ConfirmResult produced by the page built from cfg.
        /// </summary>
        public async Task<ConfirmResult> Confirm(ConfirmConfig cfg)
        {
            await _popup.ClearStackBesidesToast().ConfigureAwait(true);
            var p = new TelleTixPopupComplexConfirmationPage(cfg);
            await _popup.PushAsync(p).ConfigureAwait(false);

            return  await p.Task.ConfigureAwait(false);
        }

        /// <summary>
        /// Completes once the page is pushed; it does not wait for the user to dismiss it.
        /// </summary>
        public async Task PushSmsAlert(NotificationViewModel pn)
        {
            await _popup.ClearStackBesidesToast().ConfigureAwait(true);
            var a = new TelleTixPushSmsAlertPage(pn);
            await _popup.PushAsync(a).ConfigureAwait(false);
        }
        
        /// <summary>
        /// Each item is rendered with a BottomActionSheetCell, which closes the popups and runs the
        /// item's NavigateCommand when tapped.
        /// </summary>
        public async  Task BottomActionSheet(IEnumerable<DetailsListItemBase> items, string title)
        {
            await _popup.ClearStackBesidesToast().ConfigureAwait(true);
            await _popup.PushAsync(new TelleTix.Core.Popup.BottomActionSheetPage<BottomActionSheetCell>(items, title)).ConfigureAwait(false);
        }

        /// <summary>
        /// The items are rendered as BottomPageTileTemplate tiles rather than as list rows.
        /// </summary>
        public async Task BottomTiles(IEnumerable<DetailsListItemBase> items, string title)
        {
            await _popup.ClearStackBesidesToast().ConfigureAwait(true);
            await _popup.PushAsync(new TelleTix.Core.Popup.BottomTileSheetPage<BottomPageTileTemplate>(items, title)).ConfigureAwait(false);
        }

        /// <summary>
        /// Pushes a page the caller has already built, after clearing the other popups like the
        /// rest of the methods.
        /// </summary>
        public async Task BottomPage(BottomSheetPage page)
        {
            await _popup.ClearStackBesidesToast().ConfigureAwait(true);
            await _popup.PushAsync(page).ConfigureAwait(false);
        }
        
        /// <summary>
        /// Each tile is a 32×32 image inside a transparent frame with padding and rounded corners.
        /// Its border colour follows the item's IsMine flag, and a tap runs the item's
        /// NavigateCommand through the touch effect.
        /// </summary>
        public class BottomPageTileTemplate : TileTemplate
        {
            static readonly Color OtherColor = Color.FromHex("#677381");

            public BottomPageTileTemplate()
            {
                // An Auto basis lets the surrounding FlexLayout size each tile to its content
                // instead of to a fixed share of the row.
                FlexLayout.SetBasis(this, FlexBasis.Auto);
                var image = CreateImage();
                var downloadSize = 32;
                image.WidthRequest = downloadSize;
                image.HeightRequest = downloadSize;
                image.Margin = 0;
                image.VerticalOptions = LayoutOptions.Center;
                image.HorizontalOptions = LayoutOptions.Start;
                // With Transformations cleared, the image is shown without any FFImageLoading
                // transformations applied.
                image.Transformations = null;
                var frame = new Frame() {HasShadow = false};
                frame.Padding = 10;
                frame.BackgroundColor = Color.Transparent;
                frame.CornerRadius = 10;
                frame.Content = image;

                var avatarAndAuthor = frame;

                // The binding resolves IsMine on the tile's binding context, and the converter
                // turns the bool into the border colour.
                avatarAndAuthor.SetBinding(Frame.BorderColorProperty, "IsMine",
                    converter: ReactionBorderColorConverter.Instance);

                // Both touch colours are transparent, so the effect only wires the tap to the
                // NavigateCommand path without any visible highlight.
                avatarAndAuthor.AddTouchEffect(Color.Transparent,Color.Transparent, nameof(DetailsListItemBase.NavigateCommand));
                Content = avatarAndAuthor;
            }

            /// <summary>
            /// A true value gives the theme's EventsMyReactionBorder colour; false, null or any
            /// non-bool value falls back to OtherColor.
            /// </summary>
            public class ReactionBorderColorConverter : InstancedValueConverter<ReactionBorderColorConverter>
            {
                public override object Convert(object value, Type targetType, object parameter,
                    System.Globalization.CultureInfo culture)
                {
                    if (value is bool b)
                        return b ? IAppColorsExtensions.GetAppSpecific(GuiHelper.Colors).EventsMyReactionBorder : OtherColor;

                   return OtherColor;
                }
            }
        }

        /// <summary>
        /// The optional button is passed through to the QR page; this method returns as soon as the
        /// page is pushed.
        /// </summary>
        public async Task BottomActionQrCode(string qrcode, string label, string title, TelleTix.Controls.Models.DetailsFields.ButtonField btn = null)
        {
            await _popup.ClearStackBesidesToast().ConfigureAwait(true);
            await _popup.PushAsync(new BottomActionQrCodePage(qrcode, label, title, btn)).ConfigureAwait(false);
        }

        /// <summary>
        /// Resolves to the entered text on a valid submit, or to null if the sheet is closed
        /// another way. The push keeps the UI context so FocusEntry runs there, right after the
        /// page is on screen.
        /// </summary>
        public async Task<string> BottomOneInputPage(string submit, string label, string title, string val, int maxlen, ValidationRule<string> validator)
        {
            await _popup.ClearStackBesidesToast().ConfigureAwait(true);
            var page = new BottomOneInputPage(submit, label, title, val, maxlen);
            if (validator != null)
            {
                page.SetValidator(validator);
            }

            await _popup.PushAsync(page).ConfigureAwait(true);
            page.FocusEntry();
            return await page.Task.ConfigureAwait(false);
        }

        /// <summary>
        /// Same flow as BottomOneInputPage, but passing isEditor true gives a multi-line
        /// ExpandableEditor in place of a single-line entry.
        /// </summary>
        public async Task<string> BottomEditorPage(string submit, string label, string title, string val, int maxlen, ValidationRule<string> validator)
        {
            await _popup.ClearStackBesidesToast().ConfigureAwait(true);
            var page = new BottomOneInputPage(submit, label, title, val, maxlen,true);
            if (validator != null)
            {
                page.SetValidator(validator);
            }

            await _popup.PushAsync(page).ConfigureAwait(true);
            page.FocusEntry();
            return await page.Task.ConfigureAwait(false);
        }

    }
}
