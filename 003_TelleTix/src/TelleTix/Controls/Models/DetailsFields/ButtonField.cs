/*
 * A details field model for a tappable button: its label, the command run on tap, its colours and
 * font, and whether it shows. Each property stores its value through SetProperty from the base
 * DetailsField. A convenience constructor wraps an async delegate in a Xamarin.Forms Command, so
 * callers can pass either an ICommand or a Func<Task>.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.DetailsFields
{
    public class ButtonField : DetailsField
    {
        private ICommand command;
        private Color background;
        private Color border;
        private Color textColor;
        private string fontFamily;
        private bool isVisible = true;

        public ButtonField()
        {

        }

        public ButtonField(string text, ICommand cmd)
        {
            this.Label = text;
            this.Command = cmd;
        }

        /// <summary>
        /// Chains to the (string, ICommand) constructor with a Command whose async lambda awaits
        /// action on every execution.
        /// </summary>
        public ButtonField(string text, Func<Task> action) : this(text, new Xamarin.Forms.Command(async () => await action()))
        {
        }

        /// <summary>
        /// Whether the button is shown; true unless set otherwise.
        /// </summary>
        public bool IsVisible
        {
            get { return isVisible; }
            set { SetProperty(ref isVisible, value); }
        }

        public ICommand Command
        {
            get { return command; }
            set { SetProperty(ref command, value); }
        }

        public Color BackgroundColor
        {
            get { return background; }
            set { SetProperty(ref background, value); }
        }

        public Color BorderColor
        {
            get { return border; }
            set { SetProperty(ref border, value); }
        }

        public Color TextColor
        {
            get { return textColor; }
            set { SetProperty(ref textColor, value); }
        }

        public string FontFamily
        {
            get { return fontFamily; }
            set { SetProperty(ref fontFamily, value); }
        }
    }
}
