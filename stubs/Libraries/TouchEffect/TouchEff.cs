// Stand-in for TouchEffect (Xamarin.Forms effect, Enums, EventArgs, Extensions, Android
// preserver): the attached touch settings of a view and the effect that tracks its touch state
// and runs its command when a press completes. The platform reports the touches.
using System.Linq;
using System.Windows.Input;
using TouchEffect.Enums;
using TouchEffect.EventArgs;
using TouchEffect.Extensions;
using Xamarin.Forms;

namespace TouchEffect.Enums
{
    public enum UserInteractionState
    {
        Regular,
        Pressed,
        Hovered
    }
}

namespace TouchEffect.EventArgs
{
    public class UserInteractionStateChangedEventArgs : System.EventArgs
    {
        public UserInteractionStateChangedEventArgs(UserInteractionState state) => UserInteractionState = state;

        public UserInteractionState UserInteractionState { get; }
    }

    public class TouchCompletedEventArgs : System.EventArgs
    {
        public TouchCompletedEventArgs(object parameter) => Parameter = parameter;

        public object Parameter { get; }
    }
}

namespace TouchEffect
{
    public delegate void UserInteractionStateChangedEventHandler(VisualElement sender, UserInteractionStateChangedEventArgs args);

    public delegate void TouchCompletedEventHandler(VisualElement sender, TouchCompletedEventArgs args);

    public class TouchEff : RoutingEffect
    {
        public static readonly BindableProperty CommandProperty = Attached<ICommand>("Command");
        public static readonly BindableProperty CommandParameterProperty = Attached<object>("CommandParameter");
        public static readonly BindableProperty PressedAnimationDurationProperty = Attached<int>("PressedAnimationDuration");
        public static readonly BindableProperty RegularAnimationDurationProperty = Attached<int>("RegularAnimationDuration");
        public static readonly BindableProperty HoveredAnimationDurationProperty = Attached<int>("HoveredAnimationDuration");
        public static readonly BindableProperty RegularBackgroundColorProperty = Attached("RegularBackgroundColor", Color.Default);
        public static readonly BindableProperty PressedBackgroundColorProperty = Attached("PressedBackgroundColor", Color.Default);
        public static readonly BindableProperty HoveredBackgroundColorProperty = Attached("HoveredBackgroundColor", Color.Default);
        public static readonly BindableProperty NativeAnimationColorProperty = Attached("NativeAnimationColor", Color.Default);
        public static readonly BindableProperty PressedScaleProperty = Attached("PressedScale", 1.0);
        public static readonly BindableProperty NativeAnimationProperty = Attached<bool>("NativeAnimation");
        public static readonly BindableProperty RippleCountProperty = Attached<int>("RippleCount");
        public static readonly BindableProperty DisallowTouchThresholdProperty = Attached<int>("DisallowTouchThreshold");

        private static BindableProperty Attached<T>(string name, T defaultValue = default)
            => BindableProperty.CreateAttached(name, typeof(T), typeof(TouchEff), defaultValue,
                propertyChanged: (b, o, n) => (b as VisualElement)?.GetTouchEff());

        public TouchEff() : base("TouchEffect.TouchEff")
        {
        }

        public event UserInteractionStateChangedEventHandler UserInteractionStateChanged;

        public event TouchCompletedEventHandler Completed;

        public UserInteractionState UserInteractionState { get; private set; }

        internal VisualElement View { get; set; }

        /// <summary>
        /// Called by the platform as the finger goes down and up: a release after a press completes
        /// the touch and runs the view's command.
        /// </summary>
        public void HandleUserInteraction(UserInteractionState state)
        {
            var previous = UserInteractionState;
            if (previous == state)
                return;
            UserInteractionState = state;
            UserInteractionStateChanged?.Invoke(View, new UserInteractionStateChangedEventArgs(state));
            if (previous == UserInteractionState.Pressed && state == UserInteractionState.Regular)
            {
                var parameter = GetCommandParameter(View);
                Completed?.Invoke(View, new TouchCompletedEventArgs(parameter));
                var command = GetCommand(View);
                if (command?.CanExecute(parameter) == true)
                    command.Execute(parameter);
            }
        }

        public static ICommand GetCommand(BindableObject b) => (ICommand)b.GetValue(CommandProperty);
        public static void SetCommand(BindableObject b, ICommand value) => b.SetValue(CommandProperty, value);
        public static object GetCommandParameter(BindableObject b) => b.GetValue(CommandParameterProperty);
        public static void SetCommandParameter(BindableObject b, object value) => b.SetValue(CommandParameterProperty, value);
        public static void SetPressedAnimationDuration(BindableObject b, int value) => b.SetValue(PressedAnimationDurationProperty, value);
        public static void SetRegularAnimationDuration(BindableObject b, int value) => b.SetValue(RegularAnimationDurationProperty, value);
        public static void SetHoveredAnimationDuration(BindableObject b, int value) => b.SetValue(HoveredAnimationDurationProperty, value);
        public static void SetRegularBackgroundColor(BindableObject b, Color value) => b.SetValue(RegularBackgroundColorProperty, value);
        public static void SetPressedBackgroundColor(BindableObject b, Color value) => b.SetValue(PressedBackgroundColorProperty, value);
        public static void SetHoveredBackgroundColor(BindableObject b, Color value) => b.SetValue(HoveredBackgroundColorProperty, value);
        public static void SetNativeAnimationColor(BindableObject b, Color value) => b.SetValue(NativeAnimationColorProperty, value);
        public static void SetPressedScale(BindableObject b, double value) => b.SetValue(PressedScaleProperty, value);
        public static void SetNativeAnimation(BindableObject b, bool value) => b.SetValue(NativeAnimationProperty, value);
        public static void SetRippleCount(BindableObject b, int value) => b.SetValue(RippleCountProperty, value);
        public static void SetDisallowTouchThreshold(BindableObject b, int value) => b.SetValue(DisallowTouchThresholdProperty, value);
    }
}

namespace TouchEffect.Extensions
{
    public static class VisualElementExtensions
    {
        /// <summary>The view's touch effect, added to its Effects the first time it is asked for.</summary>
        public static TouchEff GetTouchEff(this VisualElement element)
        {
            var effect = element.Effects.OfType<TouchEff>().FirstOrDefault();
            if (effect == null)
            {
                effect = new TouchEff { View = element };
                element.Effects.Add(effect);
            }
            return effect;
        }
    }
}

namespace TouchEffect.Android
{
    public static class TouchEffectPreserver
    {
        /// <summary>Keeps the platform effect from being linked away; nothing to keep here.</summary>
        public static void Preserve()
        {
        }
    }
}
