/*
 * Button part of a form, holding text, an optional image and a command, rendered through
 * SubmitButtonView.
 */
using TelleTix.Controls.Views;
using Xamarin.Forms;
using System.Windows.Input;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models
{
    [InputViewTypeAttribite(typeof(SubmitButtonView))]
    public class SubmitButton : FormPart
    {
        public SubmitButton() {
        }

        string text;
        public string Text
        {
            get { return text; }
            set { SetProperty(ref text, value); }
        }

        ImageSource image;
        public ImageSource Image
        {
            get { return image; }
            set { SetProperty(ref image, value); }
        }

        /// <summary>
        /// A plain auto-property, so replacing the command after binding raises no change
        /// notification.
        /// </summary>
        public ICommand Command { get; set; }
    }
}
