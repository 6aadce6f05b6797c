/*
 * Hosts an AuthCellView inside a ChatCellBase cell, so the view can be used as a list cell.
 */
using Xamarin.Forms;
using TelleTix.Controls;
using App;
using App.Core.Controls;
using TelleTix.Views.Messages.Cells;
using DynamicData;
using TelleTix.ViewModels.Messages;

namespace TelleTix.Views.Messages.Cells
{
    public class AuthMessageCell: ChatCellBase
    {
        public AuthMessageCell():base(new AuthCellView())
        {
           
        }

    }
}
