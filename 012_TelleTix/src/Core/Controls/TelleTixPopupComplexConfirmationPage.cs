/*
 * Extends the yes/no confirmation popup with optional content taken from a ConfirmConfig: an HTML
 * or markup title, an image, a checkbox and a text input. The constructor stacks this content
 * inside a ScrollView and puts the No/Yes buttons below it, outside the scroll. CreateCb and
 * CreateInput keep the checkbox and entry they build in fields. When Yes is tapped,
 * CreateSuccessResult reads their state and copies it into the ConfirmResult, next to the success
 * flag from the base class.
 */
using System;
using App.Core.Controls;
using App.Core.Popup;
using Resx;
using TelleTix.Controls;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Core.Controls
{
    public class TelleTixPopupComplexConfirmationPage : TelleTixPopupConfirmationPage
    {
        
        
        /// <summary>
        /// Set only when the config asks for an input. Otherwise it stays null, and the result's
        /// Input is null.
        /// </summary>
        private MyEntry _input;
        /// <summary>
        /// Set only when the config asks for a checkbox. Otherwise it stays null, which yields
        /// CheckBox = false.
        /// </summary>
        private CheckBox _cb;

        protected override ConfirmResult CreateSuccessResult()
        {
            var r = base.CreateSuccessResult();
            // Compared with true so that a missing checkbox counts as unchecked.
            r.CheckBox = _cb?.IsChecked == true;
            r.Input = _input?.Text;
            return r;
        }

        private View CreateCb(string lbl)
        {
         
            var p = new AlertTagsMarkupLabel
            {
                TextColor = GuiHelper.Colors.TextColor,
                FontFamily = GuiHelper.Styling.FontFamily,
                FontSize = 17,
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                SourceText = lbl  
            };
            var ch = new CheckBox
            {
                Color = GuiHelper.Colors.Accent,
                VerticalOptions = LayoutOptions.Center
            };
            _cb = ch;

            // Tapping the label toggles the checkbox as well, unless the checkbox is disabled.
            p.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    if (ch.IsEnabled) ch.IsChecked = !ch.IsChecked;
                })
            });

            var l = new Grid();
           

            // One star row with two auto columns: the checkbox sits on the left and the label,
            // sized to its text, on the right.
            l.RowDefinitions.Add(new RowDefinition{ Height = new GridLength(1, GridUnitType.Star) });

            l.ColumnDefinitions.Add(new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Auto)});
            l.ColumnDefinitions.Add(new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Auto)});
            
            l.Add(ch, 0, 0);
            l.Add(p, 1, 0);
            return l;
        }

        private View CreateInput(string lbl)
        {
            var l = new Label
                {
                    FontFamily = GuiHelper.Styling.FormInputLabelTextFontFamily,
                    FontSize = GuiHelper.Styling.FormLabelFontSize,
                    HorizontalOptions = LayoutOptions.Start,
                    FontAttributes = FontAttributes.None,
                    TextColor = GuiHelper.Colors.FormLabelFontColor,
                    Text = lbl,
                    VerticalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.Center
                };

            var input = new MyEntry
            {
                HorizontalOptions = LayoutOptions.Fill,
                ClearButtonVisibility = ClearButtonVisibility.WhileEditing,
                BackgroundColor = Color.Transparent,
                HeightRequest = GuiHelper.Styling.FormInputHeight,
                MinimumWidthRequest = 300,
                TextColor = GuiHelper.Colors.InputTextColor,
                PlaceholderColor = GuiHelper.Colors.PlaceholderColor
                
            };

            // Stored so that CreateSuccessResult can read the typed text when Yes is tapped.
            _input = input;

            var inputFrame = new FormInputCornerWrapper(input)
            {
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = GuiHelper.Colors.LayoutBackgroundColor,
                BorderColor = GuiHelper.Colors.LayoutBackgroundColor
            };


            var lyt = new VerticalStack(l, inputFrame)
                {
                    Margin = new Thickness(0, 5, 0, 0),
                    HorizontalOptions = LayoutOptions.Fill
                };

            return lyt;
        }

        public TelleTixPopupComplexConfirmationPage(TelleTix.Core.Popup.ConfirmConfig cfg)
        {
            CloseWhenBackgroundIsClicked = cfg.CloseWhenBackgroundIsClicked;
            var stack = new VerticalStack();
            stack.SetLegacySpacing();
            // An HTML title takes precedence over the plain Title when both are set.
            if (cfg.HtmlTitle != null)
                stack.Add(CreateHtmlLbl(cfg.HtmlTitle));
            else stack.Add(CreateLbl(cfg.Title));
            

            if(cfg.Image!=null)
            {
                // Caching is switched off so the image is always read from cfg.Image. The stream
                // factory hands back that same stream on every request.
                var im = new MyCachedImage
                {
                    CacheDuration = TimeSpan.Zero,
                    CacheType = FFImageLoading.Cache.CacheType.None,
                    Source = new StreamImageSource
                    {
                        Stream = token => System.Threading.Tasks.Task.FromResult<System.IO.Stream>(cfg.Image)
                    },
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 200,
                    HorizontalOptions = LayoutOptions.Center
                };
                stack.Add(im);
                    
            }

            if (cfg.CheckBox)
            {
                stack.Add(CreateCb(cfg.CbLabel));
            }

            if (cfg.Input)
            {
                stack.Add(CreateInput(cfg.InputLabel));
            }

            // Only the content scrolls. The button row is added to _layout separately, so it stays
            // visible under long content.
            var sv = new ScrollView
            {
                Content = stack
            };
            
            
            _layout.Children.Add(sv);

            var btnStack = new HorizontalStack { HorizontalOptions = LayoutOptions.End };
            btnStack.SetSpacing(15);
            // No completes with an empty ConfirmResult. Yes uses CreateSuccessResult, which runs
            // after the popups have closed and reads the checkbox and entry at that moment.
            btnStack.Add(CreateBtn(Color.Transparent, cfg.NoLabel ?? SR.No, () => Tcs.TrySetResult(new ConfirmResult()))
            );


            btnStack.Add(CreateBtn(Color.Transparent, cfg.YesLabel ?? SR.Yes, () => Tcs.TrySetResult(CreateSuccessResult()))
            );
            _layout.Children.Add(btnStack);
        }
    }
}
