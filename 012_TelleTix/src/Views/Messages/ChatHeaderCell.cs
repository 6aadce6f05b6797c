/*
 * Wraps a ChatHeaderView as the list cell for each day-group header.
 */
using Xamarin.Forms;

namespace TelleTix.Views.Messages
{
    public class ChatHeaderCell : ViewCell
    {
        public ChatHeaderCell()
        {
            View = new ChatHeaderView();
        }
    }
}
