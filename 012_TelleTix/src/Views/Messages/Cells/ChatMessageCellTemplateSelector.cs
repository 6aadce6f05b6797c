/*
 * Maps each chat message view-model type to a cell template for a list of chat cells. It mirrors
 * the view-level selector but returns ChatCellBase-derived cells instead of bare views.
 */
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.Views.Messages.Cells
{
    public class ChatMessageCellTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Templates are static, so all selector instances share them and each template object is
        /// created once.
        /// </summary>
        private static readonly DataTemplate Template = new DataTemplate(typeof(ChatMessageCell));
        private static readonly DataTemplate InvoiceTemplate = new DataTemplate(typeof(IncomingInvoiceCell));
        private static readonly DataTemplate TransTemplate = new DataTemplate(typeof(TransCell));
        private static readonly DataTemplate AuthTemplate = new DataTemplate(typeof(AuthMessageCell));
        private static readonly DataTemplate FilesTemplate = new DataTemplate(typeof(AttachementChatMessageCell));
        private static readonly DataTemplate SingleFileTemplate = new DataTemplate(typeof(SingleFileChatMessageCell));
        private static readonly DataTemplate CheckinLocationRequestTemplate = new DataTemplate(typeof(CheckinLocationRequestCell));
        private static readonly DataTemplate WmVideoInviteTemplate = new DataTemplate(typeof(WmVideoInviteTemplateViewCell));


        /// <summary>
        /// The checks run top to bottom and the first match wins. If a message type derives from a
        /// type tested earlier, it gets the earlier template. Any item of an unlisted type falls
        /// back to Template, and so does null, because an "is" test on null is false.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is WmVideoInviteChatMessage) return WmVideoInviteTemplate;
            if (item is SimpleChatMessage) return Template;
            if (item is SingleFileChatMessage || item is SendingFileChatMessage) return SingleFileTemplate;
            if (item is TransChatMessage) return TransTemplate;
            if (item is InvoiceChatMessage) return InvoiceTemplate;
            if (item is AuthChatMessage) return AuthTemplate;
            if (item is CheckinLocationRequestMessage) return CheckinLocationRequestTemplate;
            // Location check-ins and file messages share the attachment cell.
            if (item is CheckinLocationMessage || item is FilesChatMessage) return FilesTemplate;
            return Template;
        }
    }
}
