/*
 * Kinds of chat history item: message, incoming invoice, outgoing invoice, Trans.
 */
namespace TelleTix.Core.Chat
{
	public enum ChatHistoryItemType
	{
		Message,
		InInvoice,
		OutInvoice,
		Trans
	}
}
