/*
 * Hosts a ChatCellView inside a ChatCellBase cell, so the view can be used as a list cell.
 */
using TelleTix.ViewModels.Messages;
using DynamicData;
using TelleTix.Views.Messages.Cells;

namespace TelleTix.Views.Messages.Cells
{
    public class ChatMessageCell : ChatCellBase
    {

        public ChatMessageCell() : base(new ChatCellView())
        {

        }

    }
}
