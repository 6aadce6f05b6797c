/*
 * Extension methods that put the same TouchEffect look on a view: 50 ms animations, background and
 * pressed colors, and optional scale. They then attach a command, either through bindings to the
 * view's BindingContext or as a fixed Command object.
 */
using Xamarin.Forms;

namespace TelleTix.Core
{
    public static class TouchEffectHelper
    {
        /// <summary>
        /// The hovered and native animation colors reuse the pressed color. A scale of 1.0 is never
        /// set, so the effect's own default stays. The ripple count is forced to 0.
        /// </summary>
        private static void AddEffect(View v, Color bg, Color pressed, double scale, bool native)
        {
            TouchEffect.TouchEff.SetPressedAnimationDuration(v, 50);
            TouchEffect.TouchEff.SetRegularAnimationDuration(v, 50);
            TouchEffect.TouchEff.SetHoveredAnimationDuration(v, 50);
            TouchEffect.TouchEff.SetRegularBackgroundColor(v, bg);
            TouchEffect.TouchEff.SetPressedBackgroundColor(v, pressed);
            TouchEffect.TouchEff.SetHoveredBackgroundColor(v, pressed);
            TouchEffect.TouchEff.SetNativeAnimationColor(v, pressed);

            if (scale != 1.0)
            {
                TouchEffect.TouchEff.SetPressedScale(v, scale);
            }

            TouchEffect.TouchEff.SetNativeAnimation(v, native);

            TouchEffect.TouchEff.SetRippleCount(v, 0);
        }

        /// <summary>
        /// Binds the command to a property path on the BindingContext, and binds the parameter to
        /// the context itself. Unless allwaysActive, the view takes no touches while disabled.
        /// </summary>
        public static void AddTouchEffect(this View v, Color bg, Color pressed, string commandName, double scale = 1.0, bool native = true, bool allwaysActive = true)
        {
            AddEffect(v, bg, pressed, scale, native);
            v.SetBinding(TouchEffect.TouchEff.CommandProperty, commandName);
            v.SetBinding(TouchEffect.TouchEff.CommandParameterProperty, ".");
            if (!allwaysActive)
                v.SetBinding(VisualElement.InputTransparentProperty, new Binding(nameof(VisualElement.IsEnabled), source: v, converter: Converters.NotConverter.Instance));
        }

        public static void AddTouchEffect(this View v, Color bg, Color pressed, Command cmd, double scale = 1.0, bool native = true)
        {
            AddEffect(v, bg, pressed, scale, native);
            // On UWP a Button gets the command through its own Command property and returns before
            // the effect's command is set. Every other view or platform uses the effect's command.
            // The visual settings from AddEffect apply in both cases.
            if (Device.RuntimePlatform == "UWP")
            {
                if (v is Button b)
                {
                    b.Command = cmd;
                    return;
                }
            }
            
            TouchEffect.TouchEff.SetCommand(v, cmd);
        }
    }
}
