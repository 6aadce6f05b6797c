/*
 * Builds a chat-style notification row: an avatar next to a frame that holds the message text, a
 * repeated set of buttons, one optional button and the Title as a time label. IsIncome drives the
 * direction: converters turn it into the row's flow direction and the time label's horizontal
 * alignment, mirroring incoming and outgoing rows. The button set shows only when Buttons is
 * non-empty, and the single button only when Button is non-null. DialogMessageCellBase hands this
 * view to its base as the cell's view.
 */
using App;
using App.Core.Controls;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Models.Notifications;
using TelleTix.Views.Messages.Cells;
using Xamarin.Forms;
using Item = TelleTix.ViewModels.Notifications.ListItem;

namespace TelleTix.Views.Notifications
{
    public class DialogMessageCellView : ChatLikeCellBase
    {
        /// <summary>
        /// Left 8, top 3, right 16 and bottom 3, each converted by DpHelper.ToXamSize.
        /// </summary>
        private static readonly Thickness NotificationGridPadding = new Thickness(DpHelper.ToXamSize(8), DpHelper.ToXamSize(3), DpHelper.ToXamSize(16), DpHelper.ToXamSize(3));

        public static readonly DataTemplate ButtonCellTemplate =new DataTemplate(typeof(ButtonCellView));

        public DialogMessageCellView(int rotation = 0)
        {
            Padding = NotificationGridPadding;

            var img  = GetAvatarImage(GetImageSize());
            var text = GetTextLabel(nameof(Item.Text), nameof(Item.TextFontSize));
            text.AddQuoteMenu = false;
            var time = GetTimeLabel(nameof(Item.Title), nameof(Item.TextFontSize));
            time.SetBinding(HorizontalOptionsProperty, nameof(Item.IsIncome), converter: InstancedValueConverter<IsIncomeToEndHorizontalOptionsConverter>.Instance);
            
            
            var buttons = new RepeaterView
            {
                Margin = new Thickness(0,10,0,0)
            };
            // Relays the repeater's ForceUpdateSizeEvent to SendForceUpdateSize from the base
            // class.
            buttons.ForceUpdateSizeEvent+= SendForceUpdateSize;
            buttons.HorizontalOptions = LayoutOptions.Start;
            buttons.SetBinding(BindableLayout.ItemsSourceProperty, nameof(Item.Buttons));
            buttons.SetBinding(IsVisibleProperty, nameof(Item.Buttons), converter: InstancedValueConverter<CollectionNotEmptyConverter>.Instance);
            
            BindableLayout.SetItemTemplate(buttons, ButtonCellTemplate);
            
            var button = new ButtonCellView
            {
                Margin = new Thickness(0,10,0,0)
            };
            // The single button's context is the item's Button object; ButtonCellView then binds
            // to that object's Text and Command.
            button.SetBinding(BindingContextProperty, nameof(Item.Button));

            var buttonContainer = new ContentView
            {
                Content   = button,
            };
            
            // Only non-phone idioms pin the button to the start; on phones the container's
            // alignment is left at its default.
            if (Device.Idiom != TargetIdiom.Phone)
            {
                buttonContainer.HorizontalOptions = LayoutOptions.Start;
            }

            buttonContainer.SetBinding(IsVisibleProperty, nameof(Item.Button), converter: InstancedValueConverter<NotNullConverter>.Instance);
            
            var frame = GetTextLayout(nameof(Item.IsIncome), text, buttons, buttonContainer, time);

            Content = new HorizontalStack(img, frame);
            

            this.SetBinding(FlowDirectionProperty, nameof(Item.IsIncome), converter: InstancedValueConverter<IsIncomeToLtrFlowDirectionConverter>.Instance);

            // A rotation of 0 leaves Rotation untouched.
            if (rotation!=0)
            {
                Rotation = rotation;
            }
        }
    }
    public abstract class DialogMessageCellBase : DialogCellBase
    {
        protected DialogMessageCellBase(int rotation = 0)
        {
            SetView(new DialogMessageCellView());
        }
    }

    /// <summary>
    /// Row of the notification list (Notifications.List page).
    /// </summary>
    public class DialogMessageCell : DialogMessageCellBase
    {
    }
}
