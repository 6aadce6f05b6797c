/*
 * Builds a password field whose entry starts masked, with an eye icon inside the framed input that
 * toggles masking. A two-column grid holds the framed entry and icon in a star column, and the
 * optional validation image in an auto column. The tap command built in CreateShowPasswordImage
 * reads and writes the _pwd field. The constructor therefore assigns _pwd before it calls that
 * method, and the command only works once the entry exists. A hint and a validation message follow
 * the grid, as in the other field views.
 */
using System.Diagnostics.CodeAnalysis;
using App.Controls;
using App.Core.Controls;
using static TelleTix.CommonImageHelper;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public class PasswordInputFieldView : FieldViewBase
    {
        /// <summary>
        /// Kept as a field so the icon's tap command can flip masking on the same entry after
        /// construction.
        /// </summary>
        private readonly Entry _pwd;

        public PasswordInputFieldView()
        {
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, nameof(TelleTix.Controls.Models.FormFields.PasswordInputField.Label));
            Children.Add(label);

            // The star column takes the leftover width for the framed input. The auto column
            // shrinks to the validation image, or to nothing when no image is added.
            var grd = new CompressedGrid
            {
                RowSpacing = 0,
                ColumnSpacing = 0
            };
            grd.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Star)
            });
            grd.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Star)
            });
            grd.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Auto)
            });

            _pwd = CreateEntry(nameof(TelleTix.Controls.Models.FormFields.PasswordInputField.Value));
            // Starts masked, which matches the ShowPassword icon set at creation, so the icon
            // offers the action the next tap performs.
            _pwd.IsPassword = true;
            var showPasswordImage = CreateShowPasswordImage();
            showPasswordImage.Margin = new Thickness(5, 0, 5, 0);

            var cornerFrame = WrapCornerFrame(new HorizontalStack(_pwd, showPasswordImage));
            grd.Add(cornerFrame, 0, 0);
            if (Styling.UseFieldValidationImage)
            {
                var myCachedImage = CreateValidationImage(true);
                myCachedImage.Margin = new Thickness(5, 0, 0, 0);
                grd.Add(myCachedImage, 1, 0);
            }

            Children.Add(grd);

            var hint = CreateHint(false, true);
            Children.Add(hint);

            var validation = CreateValidation();
            Children.Add(validation);
        }

        /// <summary>
        /// The icon is two thirds of ValidationImageSize on each side. For example, a size of 24
        /// gives a 16 by 16 icon.
        /// </summary>
        protected View CreateShowPasswordImage()
        {
            var img = new Image
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = Styling.ValidationImageSize * 2d / 3d,
                WidthRequest = Styling.ValidationImageSize * 2d / 3d,
                Source = Icons.ShowPassword
            };

            var tapper = new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // Each tap swaps both the masking and the icon. Masked turns into unmasked
                    // with the HidePassword icon, and the reverse, so the icon always shows the
                    // opposite of the current state.
                    if (_pwd.IsPassword)
                    {
                        _pwd.IsPassword = false;
                        img.Source = Icons.HidePassword;
                    }
                    else
                    {
                        _pwd.IsPassword = true;
                        img.Source = Icons.ShowPassword;
                    }
                })
            };

            img.GestureRecognizers.Add(tapper);
            return img;
        }
    }
}
