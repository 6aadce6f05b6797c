/*
 * Builds the chat bubble for an authorization request. It shows the formatted text and a row with
 * accept and reject buttons bound to the message's Accept and Reject commands. The row is visible
 * only while IsAuth is true. IsIncome sets the layout direction.
 */
using System.Collections.Generic;
using App.Core.Controls;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Core.Theming;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;
using TelleTix;

namespace TelleTix.Views.Messages.Cells
{
    public class AuthCellView: ChatLikeCellBase
    {


        public AuthCellView()
        {
            
            var label = GetTextLabel(nameof(ChatItem.FormattedText), nameof(ChatItem.TextFontSize));
            label.FontFamily = TelleTixFonts.ChatFontFamily;
            
            var time = GetTimeAndStatePart();
            var buttons = CreateButtons();
            this.SetBinding(FlowDirectionProperty, nameof(SimpleChatMessage.IsIncome), converter: IsIncomeToLtrFlowDirectionConverter.Instance);

            Content = GetTextLayout(nameof(SimpleChatMessage.IsIncome), label, buttons, time);
        }

        /// <summary>
        /// Only the reject button gets a background colour from the app-specific palette. The
        /// accept button keeps the ImgButtonRowItem default.
        /// </summary>
        private static View CreateButtons()
        {
            var btns=new List<ImgButtonRowItem>();

            var acceptBtn = new ImgButtonRowItem()
            {
                Text = Resx.SR.Chat_Accept,
                IconImageSource = ImageHelper.Actions.AuthAccept,
               
            };
            // The command is bound by name, so the button acts on whichever AuthChatMessage is the
            // current binding context.
            acceptBtn.SetBinding(MenuItem.CommandProperty, nameof(AuthChatMessage.Accept));
            btns.Add(acceptBtn);
            

            var rejectBtn = new ImgButtonRowItem()
            {
                Text = Resx.SR.Chat_Reject,
                IconImageSource = ImageHelper.Actions.AuthReject,
                BackgroundColor = GuiHelper.Colors.GetAppSpecific().ChatButtonRejectBackground
            };
            rejectBtn.SetBinding(MenuItem.CommandProperty, nameof(AuthChatMessage.Reject));
            btns.Add(rejectBtn);

            var layout = new ImgButtonRow(btns)
            {
                Margin = new Thickness(0, 5, 0, 0)
            };
            // Hides both buttons together when IsAuth is false, leaving only the text and the
            // time.
            layout.SetBinding(IsVisibleProperty, nameof(AuthChatMessage.IsAuth));
            return layout;

        }
    }
}
