/*
 * Builds the chat bubble for messages that carry attachments. It stacks a quote view, the
 * formatted text label, a wrapping repeater of attachment items and the time and state part, and
 * places them in swipable content. The item view for each attachment comes from the
 * DataTemplateSelector passed in by the caller. The layout direction follows the IsIncome flag of
 * the bound message.
 */
using App.Core.Controls;
using TelleTix.Converters;
using TelleTix.Controls;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;
using App;

namespace TelleTix.Views.Messages.Cells
{
    public class AttachementCellView: TelleTixChatCellView
    {
        public AttachementCellView(DataTemplateSelector dts)
        {

            var label = GetTextLabel(nameof(ChatItem.FormattedText), nameof(ChatItem.TextFontSize));
            label.FontFamily = TelleTixFonts.ChatFontFamily;
            var time = GetTimeAndStatePart();

            var imagesRepeater = new RepeaterView()
            {
                Margin = new Thickness(0, 5, 0, 0),
                HorizontalOptions = LayoutOptions.Start
            };
            // When the repeater's items change size, the event is passed up through
            // SendForceUpdateSize so the cell can be measured again.
            imagesRepeater.ForceUpdateSizeEvent += this.SendForceUpdateSize;
            // The items come from the Attachements collection of the bound FilesChatMessage.
            imagesRepeater.SetBinding(BindableLayout.ItemsSourceProperty, nameof(FilesChatMessage.Attachements));
            BindableLayout.SetItemTemplateSelector(imagesRepeater, dts);

            this.SetBinding(FlowDirectionProperty, nameof(SimpleChatMessage.IsIncome), converter: IsIncomeToLtrFlowDirectionConverter.Instance);

            SetSwipableContent(GetTextLayout(
                nameof(SimpleChatMessage.IsIncome),
                GetQuoteView(),
                label,
                new FlexLayoutWrapper(imagesRepeater),
                time
            ));
        }
        
    }
    
}
