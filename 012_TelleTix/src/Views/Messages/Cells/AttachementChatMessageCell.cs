/*
 * Hosts an AttachementCellView inside a ChatCellBase cell.
 */
using App.Core.Controls;
using TelleTix.Controls;
using TelleTix.Converters;
using Xamarin.Forms;
using DynamicData;
using TelleTix.ViewModels.Messages;

namespace TelleTix.Views.Messages.Cells
{
    public class AttachementChatMessageCell: ChatCellBase
    {
        /// <summary>
        /// Static, so every cell of this type shares one AttachmentTemplateSelector instead of
        /// creating its own.
        /// </summary>
        static readonly DataTemplateSelector dts = new AttachmentTemplateSelector();
        public AttachementChatMessageCell():base(new AttachementCellView(dts))
        {
           
        }

        
    }
}
