/*
 * Builds popup dialogs for confirming a file before it is sent and for showing top-up addresses as
 * QR codes in a bottom sheet. A top-up address with a non-empty Addresses list goes to a carousel
 * that has one QrCodeView per blockchain address and a strip of name indicators. Any other top-up
 * address gets a single QR layout with a copy button. TopupAddress wraps each blockchain address
 * as a bindable item, and the two converters and QrCodeView bind to its Address, Comment, Name and
 * Selected properties.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Controls;
using App.Core.FilePicker;
using App.Core.Popup;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Converters;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Core.Popup;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ZXing.Mobile;

namespace TelleTix.Extensions
{
    public static class ITelleTixPopupDialogsExtensions
    {
        /// <summary>
        /// Returns the dialog's Confirm flag and its Input text. s must be seekable: it is rewound
        /// before the copy and again afterwards, so the caller gets it back at position 0 even
        /// after the preview copy has read it to the end.
        /// </summary>
        public static async Task<(bool, string)> AskFileConfirmation(
            this ITelleTixPopupDialogs pd, FileData file, Stream s)
        {
            Stream? imageStream = null;
            s.Seek(0, SeekOrigin.Begin);
            // Only previewable files get an Image. The dialog receives a separate MemoryStream
            // copy positioned at 0, and Image stays null otherwise.
            if (file.CanPreview())
            {
                imageStream = new MemoryStream();
                await s.CopyToAsync(imageStream);
                imageStream.Seek(0, SeekOrigin.Begin);
            }

            s.Seek(0, SeekOrigin.Begin);


            var config = new ConfirmConfig
            {
                Title = string.Format(SR.Files_SendFile_ConfirmTemplateNoWmid, file.FileName),
                Input = true,
                InputLabel = SR.Files_File_Description + ":",
                Image = imageStream,
                YesLabel = SR.Chat_Send,
                NoLabel = SR.Alert_Confirm_Cancel
            };
            var result = await pd.Confirm(config);
            return (result.Confirm, result.Input);
        }

        public static async Task TopupAddressQrCode(
            this ITelleTixPopupDialogs popup, string purse, TalvoTorWebModelsPurseTopupAddressPurseTopupAddress address)
        {
            // When Addresses is null, the lifted comparison null > 0 is false, so a missing list
            // takes the single-address branch just like an empty one.
            if (address.Addresses?.Count > 0)
            {
                await popup.TopupAddressesQrCode(SR.Purse_Details_TopupAddress, address)
                    .ConfigureAwait(true);
            }
            else
            {
                // A blank line separates the address from the comment. TrimEnd drops the trailing
                // newlines when Comment is null or empty: for example, Address "X" with no Comment
                // yields just "X".
                var comment = (address.Address + "\n\n" + address.Comment).TrimEnd();
                await popup
                    .TopupAddressQrCode(address.QrCodeText, comment, purse.GetTopupAddressLabel(), address.Address)
                    .ConfigureAwait(true);
            }
        }

        public static async Task TopupAddressQrCode(
            this ITelleTixPopupDialogs popup, TalvoTorWebModelsPurseTopupAddressPurseTopupAddress a,
            TalvoTorWebModelsPurseTopupAddressBlockchainAddress ba)
        {
            // The blockchain address serves as both the QR text and the copied value. Its label is
            // built from the address and comment in the same way as in the single-address case.
            var title = string.Format(SR.Purse_Details_TopupAddressFormat, ba.BlockchainName);
            var comment = (ba.Address + "\n\n" + a.Comment).TrimEnd();
            await popup.TopupAddressQrCode(ba.Address, comment, title, ba.Address).ConfigureAwait(true);
        }

        /// <summary>
        /// Builds the shared single-QR sheet. The copy button's command captures the address
        /// argument and resolves IClipboardService only when the button is tapped.
        /// </summary>
        private static async Task TopupAddressQrCode(
            this ITelleTixPopupDialogs popup, string qrcode, string label, string title, string address)
        {
            var layout = BottomActionQrCodePage.CreateLayout(qrcode, label);
            var button = new FormButton
            {
                TextTransform = TextTransform.None,
                Text = SR.Purse_Details_CopyTopupAddress,
                Command = new Command(() => { Resolver.Resolve<IClipboardService>().CopyToClipboard(address); }),
                FontSize = 15
            };
            layout.Add(button);

            var bsp = new BottomSheetPage(layout, title);
            await popup.BottomPage(bsp).ConfigureAwait(true);
        }

        /// <summary>
        /// A bindable item for one blockchain address. Selected goes through SetProperty, so bound
        /// labels and separators restyle when it changes. The other properties are assigned in the
        /// constructor and raise no change notifications.
        /// </summary>
        class TopupAddress : ObservableObject
        {
            public TopupAddress(
                TalvoTorWebModelsPurseTopupAddressPurseTopupAddress a,
                TalvoTorWebModelsPurseTopupAddressBlockchainAddress ba)
            {
                Address = ba.Address;
                Comment = (ba.Address + "\n\n" + a.Comment).TrimEnd();
                Name = ba.BlockchainName;
            }

            public string Address { get; set; }
            public string Comment { get; set; }
            public string Name { get; set; }

            private bool selected;

            public bool Selected
            {
                get => selected; set => SetProperty(ref selected, value);
            }
        }

        private sealed class SelectedColorConverter : InstancedValueConverter<SelectedColorConverter>
        {
            /// <summary>
            /// Any value that is not a true bool, including null, maps to the unselected colour.
            /// </summary>
            public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
                => value is bool b && b ? Colors.BottomMenuSelectedColor : Colors.BottomMenuUnselectedColor;
        }

        private sealed class FontFamilyConverter : InstancedValueConverter<FontFamilyConverter>
        {
            public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
                => value is bool b && b ? TelleTixFonts.FontFamilyBold : TelleTixFonts.FontFamily;
        }


        /// <summary>
        /// Everything in this view is bound by property name, so it shows nothing until its
        /// BindingContext is a TopupAddress. The tab version sets that context explicitly, and
        /// CarouselView sets it for each item.
        /// </summary>
        private sealed class QrCodeView : ScrollView
        {
            public QrCodeView()
            {
                // The same size is given to the barcode renderer options and to the requested view
                // width and height, so the rendered bitmap and the view share one size.
                var size = 220;

                var barcode = new MyZXingBarcodeImageView
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Start,
                    BarcodeFormat = ZXing.BarcodeFormat.QR_CODE,
                    BarcodeOptions = { Width = size, Height = size, Margin = 0 },
                    WidthRequest = size,
                    HeightRequest = size
                };
                barcode.SetBinding(MyZXingBarcodeImageView.BarcodeValueProperty,
                    nameof(TopupAddress.Address));

                var comment = new Label
                {
                    TextColor = Colors.TextColor, FontFamily = TelleTixFonts.FontFamily,
                    FontSize = Styling.HintTextSize,
                    HorizontalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                comment.SetBinding(Label.TextProperty,
                    nameof(TopupAddress.Comment));

                var button = new FormButton
                {
                    TextTransform = TextTransform.None, Text = SR.Purse_Details_CopyTopupAddress,
                    Command = new Command(
                        x =>
                        {
                            // The parameter is the bound Address. The cast x as string yields null
                            // for a parameter that is not a string.
                            Resolver.Resolve<IClipboardService>().CopyToClipboard(x as string);
                        }),
                    FontSize = 15
                };
                button.SetBinding(Button.CommandParameterProperty,
                    nameof(TopupAddress.Address));

                var stack =
                    new VerticalStack(
                        barcode,
                        new AlertHintWrapper(comment)
                        {
                            HorizontalOptions = LayoutOptions.Center
                        },
                        button)
                    {
                        Padding = new Thickness(20, 0)
                    };
                stack.SetSpacing(20);

                Content = stack;
            }
        }

        /// <summary>
        /// Builds a tab-strip alternative with BindableLayout, where tapping a name replaces the
        /// content view with a new QrCodeView for that item. It needs a non-null Addresses list
        /// with at least one entry, because items[0] is selected up front.
        /// </summary>
        private static Task TopupAddressesQrCodeUwp(
            this ITelleTixPopupDialogs popup, string title, TalvoTorWebModelsPurseTopupAddressPurseTopupAddress a)
        {
            var items = a.Addresses
                .Select(x => new TopupAddress(a, x))
                .ToList();

            var asv = new BindableStack(true, 0) {HorizontalOptions = LayoutOptions.Center};

            var cv = new ContentView {HorizontalOptions = LayoutOptions.CenterAndExpand};
            // The reference comparison marks exactly the tapped item as Selected and clears all
            // the others, which drives the bold font and the coloured underline through the
            // converters.
            Action<object> select = (object x) =>
            {
                cv.Content = new QrCodeView {BindingContext = x};

                foreach (var item in items)
                    item.Selected = (object)item == x;
            };

            // The strip is built from the same items list that select walks, so the highlighted
            // tab and the displayed QR code refer to the same objects.
            BindableLayout.SetItemsSource(asv, items);
            BindableLayout.SetItemTemplate(asv, new DataTemplate(
                () =>
                {
                    var name = new Label
                    {
                        TextColor = Colors.TextColor, FontFamily = TelleTixFonts.FontFamily, FontSize = 16,
                        HorizontalOptions = LayoutOptions.CenterAndExpand
                    };
                    name.SetBinding(Label.TextProperty,
                        nameof(TopupAddress.Name));
                    name.SetBinding(Label.FontFamilyProperty,
                        nameof(TopupAddress.Selected), converter: FontFamilyConverter.Instance);

                    var bottom = new ListItemSeparator(Colors.BottomMenuUnselectedColor) {HeightRequest = 3};
                    bottom.SetBinding(VisualElement.BackgroundColorProperty,
                        nameof(TopupAddress.Selected), converter: SelectedColorConverter.Instance);

                    INameScope ns = new NameScope();
                    ns.RegisterName("bottom", bottom);
                    ns.RegisterName("comment", name);
                    var ivl = new VerticalStack(name, bottom)
                    {
                        Padding = new Thickness(10, 10, 10, 0)
                    };
                    ivl.SetSpacing(2);

                    NameScope.SetNameScope(ivl, ns);

                    var tgs = new TapGestureRecognizer();
                    tgs.Command = new Command(select);
                    // Binding the parameter to "." passes the tapped TopupAddress itself to
                    // select.
                    tgs.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");

                    ivl.GestureRecognizers.Add(tgs);
                    return ivl;
                }));

            // The first address is displayed and highlighted before the sheet opens.
            select(items[0]);
            var layout = new VerticalStack(asv, cv);
            layout.SetSpacing(20);
            var bsp = new BottomSheetPage(layout, title);
            return popup.BottomPage(bsp);
        }


        /// <summary>
        /// Builds the CarouselView version: each item is rendered by a QrCodeView, and the linked
        /// IndicatorView supplies the name strip, whose selected entry follows the carousel
        /// position.
        /// </summary>
        private static Task TopupAddressesQrCode(
            this ITelleTixPopupDialogs popup, string title, TalvoTorWebModelsPurseTopupAddressPurseTopupAddress a)
        {
            var items = a.Addresses.AsEnumerable()
                .Select(x => new TopupAddress(a, x))
                .ToList();

            // The transparent indicator colours hide the default dots, so only the template's
            // label and separator are visible.
            var indicator = new IndicatorView
            {
                IndicatorColor = Xamarin.Forms.Color.Transparent, HorizontalOptions = LayoutOptions.Center,
                SelectedIndicatorColor = Xamarin.Forms.Color.Transparent, Padding = 10
            };

            indicator.IndicatorTemplate = new DataTemplate(
                () =>
                {
                    var name = new Label
                    {
                        TextColor = Colors.TextColor, FontFamily = TelleTixFonts.FontFamily, FontSize = 16,
                        HorizontalOptions = LayoutOptions.Center
                    };

                    var bottom = new ListItemSeparator(Colors.BottomMenuUnselectedColor) {HeightRequest = 3};

                    // The Setters below find their targets through this name scope by TargetName,
                    // so the registered names must match the names those Setters use.
                    INameScope ns = new NameScope();
                    ns.RegisterName("bottom", bottom);
                    ns.RegisterName("comment", name);
                    var ivl = new VerticalStack(name, bottom)
                    {
                        Padding = new Thickness(10, 10, 10, 0)
                    };
                    ivl.SetSpacing(2);

                    NameScope.SetNameScope(ivl, ns);

                    // IndicatorView puts the current indicator into the Selected state and the
                    // others into Normal. These setters switch the separator colour and the label
                    // font to match.
                    VisualStateManager.SetVisualStateGroups(ivl,
                        new VisualStateGroupList
                        {
                            new VisualStateGroup
                            {
                                Name = "CommonStates",
                                States =
                                {
                                    new VisualState
                                    {
                                        Name = "Normal",
                                        Setters =
                                        {
                                            new Setter {TargetName = "bottom", Property = VisualElement.BackgroundColorProperty, Value = Colors.BottomMenuUnselectedColor},
                                            new Setter {TargetName = "comment", Property = Label.FontFamilyProperty, Value = TelleTixFonts.FontFamily},
                                        }
                                    },
                                    new VisualState
                                    {
                                        Name = "Selected",
                                        Setters =
                                        {
                                            new Setter {TargetName = "bottom", Property = VisualElement.BackgroundColorProperty, Value = Colors.BottomMenuSelectedColor},
                                            new Setter {TargetName = "comment", Property = Label.FontFamilyProperty, Value = TelleTixFonts.FontFamilyBold},
                                        }
                                    }
                                }
                            }
                        });

                    // The indicator template has no item binding, so the label text is filled in
                    // once the indicator is added to its StackLayout parent, using its child index
                    // to pick the item. For example, the second indicator shows items[1].Name.
                    // This relies on the indicator order matching items, and any other parent type
                    // leaves the label empty.
                    ivl.PropertyChanged += (s, e) =>
                    {
                        if (e.PropertyName == nameof(ivl.Parent))
                        {
                            if (ivl.Parent is StackLayout sl)
                            {
                                var i = sl.Children.IndexOf(ivl);
                                name.Text = items[i].Name;
                            }
                        }
                    };
                    return ivl;
                });

            // With Loop off, the first and last addresses are end points and do not wrap.
            // ItemsSource is the same items list that the indicator labels index into.
            var cv = new CarouselView
            {
                Loop = false, VerticalOptions = LayoutOptions.Start, IndicatorView = indicator, IsScrollAnimated = false,
                ItemTemplate = new DataTemplate(() => new QrCodeView()),
                ItemsSource = items
            };

            var layout = new VerticalStack(indicator, cv);
            layout.SetLegacySpacing();
            var bsp = new BottomSheetPage(layout, title);
            return popup.BottomPage(bsp);
        }
    }
}
