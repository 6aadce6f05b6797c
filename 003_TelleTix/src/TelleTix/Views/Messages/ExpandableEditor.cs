/*
 * An Editor that sets a form-sized font and a text keyboard, and exposes bindable commands for
 * file drops and Ctrl+Enter plus a flag for allowing drops. UpdateSize forces a re-measure and
 * then tells listeners through RowsCountChanged that the row count may have changed.
 */
using System;
using System.Windows.Input;
using TelleTix.Core;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Views.Messages
{
    public class ExpandableEditor : Editor
    {
        public static readonly BindableProperty FileDropCommandProperty = BindableProperty.Create(nameof(FileDropCommand), typeof(ICommand), typeof(ExpandableEditor));
        public static readonly BindableProperty AllowFileDropProperty = BindableProperty.Create(nameof(AllowFileDrop), typeof(bool), typeof(ExpandableEditor));
        /// <summary>
        /// This property is registered under the name "Command", not "CtrlEnterCommand", so its
        /// change notifications carry that name.
        /// </summary>
        public static readonly BindableProperty CtrlEnterCommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(ExpandableEditor));

        public ICommand FileDropCommand {
            get => (ICommand)GetValue(FileDropCommandProperty);
            set => SetValue(FileDropCommandProperty, value);
        }

        /// <summary>
        /// Determines whether files can be dropped onto this editor.
        /// If set to false, no file drop is allowed.
        /// </summary>
        public bool AllowFileDrop {
            get => (bool)GetValue(AllowFileDropProperty);
            set => SetValue(AllowFileDropProperty, value);
        }

        public ExpandableEditor()
        {
            FontSize = GuiHelper.Styling.FormInputTextSize;
            Keyboard = Keyboard.Text;
        }

        public event EventHandler<EventArgs> RowsCountChanged;

        public ICommand CtrlEnterCommand
        {
            get => (ICommand)GetValue(CtrlEnterCommandProperty);
            set => SetValue(CtrlEnterCommandProperty, value);
        }

        public void UpdateSize() {
            InvalidateMeasure();

            // Raising the event through BeginInvokeOnMainThread queues it, so it runs after this
            // call returns; handlers get null instead of an EventArgs instance.
            Device.BeginInvokeOnMainThread(() => { RowsCountChanged?.Invoke(this, null); });
        }

        /// <summary>
        /// A plain property rather than a bindable one, so it cannot be the target of a binding and
        /// raises no change notification.
        /// </summary>
        public double MaxHeight { get; set; }
    }
}
