/*
 * Maps each chat message view-model type to the view that renders it. It uses the same order and
 * type checks as ChatMessageCellTemplateSelector but returns plain views, such as ChatCellView,
 * rather than list cells. Both selectors must therefore change together to stay consistent.
 */
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.Views.Messages.Cells
{
    /// <summary>
    /// Selects template for chat message items.
    /// </summary>
	public class ChatMessageCellViewTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Static templates are built once and shared by every instance of this selector.
        /// </summary>
        private static readonly DataTemplate Template = new DataTemplate(typeof(ChatCellView));
        private static readonly DataTemplate InvoiceTemplate = new DataTemplate(typeof(IncomingInvoiceCellView));
        private static readonly DataTemplate TransTemplate = new DataTemplate(typeof(TransCellView));
        private static readonly DataTemplate AuthTemplate = new DataTemplate(typeof(AuthCellView));
        private static readonly DataTemplate FilesTemplate = new DataTemplate(typeof(AttachementCellView));
        private static readonly DataTemplate SingleFileTemplate = new DataTemplate(typeof(SingleFileChatMessageView));
        private static readonly DataTemplate CheckinLocationRequestTemplate = new DataTemplate(typeof(CheckinLocationRequestView));
        private static readonly DataTemplate WmVideoInviteTemplate = new DataTemplate(typeof(WmVideoInviteTemplateView));

        /// <inheritdoc /> 
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Order matters here, because the first matching "is" test decides the view. A subtype
            // listed below a base type it derives from would never be reached.
            if (item is WmVideoInviteChatMessage) return WmVideoInviteTemplate;
            if (item is SimpleChatMessage) return Template;
            if (item is SingleFileChatMessage || item is SendingFileChatMessage) return SingleFileTemplate;
            if (item is TransChatMessage) return TransTemplate;
            if (item is InvoiceChatMessage) return InvoiceTemplate;
            if (item is AuthChatMessage) return AuthTemplate;
            if (item is CheckinLocationRequestMessage) return CheckinLocationRequestTemplate;
            // Location check-ins and file messages both render through AttachementCellView.
            if (item is CheckinLocationMessage || item is FilesChatMessage) return FilesTemplate;
            // Unknown types and null fall back to the plain text view.
            return Template;
        }
    }
}
