/*
 * Submit button with extra styling, including margin, background, text colour, font and a border
 * colour that follows Enabled. BorderColor has no backing field of its own. It reads the enabled
 * or disabled colour, and its change is announced whenever Enabled or either source colour
 * changes, so a bound border redraws on each of those.
 */
using TelleTix.Controls.Views;
using Xamarin.Forms;
using TelleTix.Core.Attributes;
using TelleTix.Controls.Models;
using System.ComponentModel;

namespace TelleTix.Controls.Models
{
    [InputViewTypeAttribite(typeof(SubmitButtonExtView))]
    public class SubmitButtonExt : SubmitButton
    {
        Thickness margin;
        public Thickness Margin
        {
            get { return margin; }
            set { SetProperty(ref margin, value); }
        }

        Color background;
        public Color BackgroundColor
        {
            get { return background; }
            set { SetProperty(ref background, value); }
        }

        /// <summary>
        /// Enabled is declared elsewhere, so this hook is what ties its changes to a BorderColor
        /// notification.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.PropertyName == nameof(Enabled)) NotifyPropertyChanged(nameof(BorderColor));
        }

        /// <summary>
        /// For example, with Enabled false the getter returns DisabledBorderColor. Setting
        /// BorderColor writes the same colour into both the enabled and disabled colours, so the
        /// border stays the same in both states until one of them is set separately.
        /// </summary>
        public Color BorderColor
        {
            get { return Enabled ? eborder : dborder; }
            set {
                EnabledBorderColor = value;
                DisabledBorderColor = value;
            }
        }

        Color dborder;
        public Color DisabledBorderColor
        {
            get { return dborder; }
            // Announces BorderColor even when the colour did not change.
            set { SetProperty(ref dborder, value); NotifyPropertyChanged(nameof(BorderColor)); }
        }

        Color eborder;
        public Color EnabledBorderColor
        {
            get { return eborder; }
            set { SetProperty(ref eborder, value); NotifyPropertyChanged(nameof(BorderColor)); }
        }

        Color textColor;
        public Color TextColor
        {
            get { return textColor; }
            set { SetProperty(ref textColor, value); }
        }

        string fontFamily;
        public string FontFamily
        {
            get { return fontFamily; }
            set { SetProperty(ref fontFamily, value); }
        }
    }
}
