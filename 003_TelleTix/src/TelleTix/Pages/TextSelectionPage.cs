/*
 * Shows the view model's Source text in a selectable label inside a scroll view, with an optional
 * frame below it. The frame appears only while BottomFloatingField is non-null, and its content is
 * produced from that value by BfvConverter. Each time the page appears, the label is marked as
 * selected.
 */
using App.Core.Controls;
using TelleTix.Controls;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Pages
{
    public class TextSelectionPage : PageBase
    {
        /// <summary>
        /// Kept so OnAppearing can select the text again every time the page is shown.
        /// </summary>
        private readonly SelectableLabel _text;

        public TextSelectionPage()
        {
            var text = new SelectableLabel
                       {
                           FontFamily = Styling.FormInputLabelTextFontFamily,
                           FontSize = Styling.FormLabelFontSize,
                           HorizontalOptions = LayoutOptions.Start,
                           FontAttributes = FontAttributes.None,
                           TextColor = Colors.FormLabelFontColor
                       };
            text.SetBinding(SelectableLabel.TextProperty, nameof(TextSelectionViewModel.Source));
            _text = text;
            ScrollView body = new ScrollView
                              {
                                  Content = text,
                                  Padding = PageBase.PagePadding,
                                  HorizontalOptions = LayoutOptions.FillAndExpand,
                                  VerticalOptions = LayoutOptions.FillAndExpand
                              };
            Frame bff = new Frame
                        {
                            Padding = 0,
                            VerticalOptions = LayoutOptions.End
                        };
            // Visibility and content read the same property, so the frame is hidden whenever that
            // value is null.
            bff.SetBinding(VisualElement.IsVisibleProperty, nameof(TextSelectionViewModel.BottomFloatingField),
                           converter: NotNullConverter.Instance);
            bff.SetBinding(ContentView.ContentProperty, nameof(TextSelectionViewModel.BottomFloatingField),
                           converter: BfvConverter.Instance
            );
            // Stacks the scrolling text above the bottom frame, whose End option keeps it at the
            // bottom of the stack.
            VerticalStack wrap = new VerticalStack(body, bff)
                                 {
                                     VerticalOptions = LayoutOptions.StartAndExpand
                                 };
            
            SetContent(wrap);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _text.IsSelected = true;
        }

        private TextSelectionViewModel ViewModel => BindingContext as TextSelectionViewModel;
    }
}
