/*
 * A round 20×20 frame that stands for one PIN position and is painted in the style's filled or
 * empty colour. SetFilled repaints it only when the state actually changes.
 */
using App;
using Xamarin.Forms;

namespace TelleTix.Views.PinLock
{
    public class PinSymbol : Frame {
        private readonly Frame _item;

        private bool _filled = false;
        private readonly Color _filledColor;
        private readonly Color _emptyColor;

        public PinSymbol(PinControlStyle style) {
            _filledColor = style.SymbolFilledColor;
            _emptyColor = style.SymbolEmptyColor;

            Padding = 0;
            HasShadow = false;
            Margin = 0;
            HeightRequest = 20;
            WidthRequest = 20;
            // Half of the 20-unit size, so the frame is drawn as a circle.
            CornerRadius = 10;
            // The symbol is the frame itself, so Update recolours its own background.
            _item = this;
            _item.VerticalOptions = LayoutOptions.Center;
            _item.HorizontalOptions = LayoutOptions.Center;
            Update();
        }
        public void SetFilled(bool filled) {
            if(_filled == filled) return;
            _filled = filled;
            Update();
        }

        private void Update() {
            _item.BackgroundColor = _filled ? _filledColor : _emptyColor;
        }
    }
}
