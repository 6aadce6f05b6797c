/*
 * A PIN entry view that stacks a title, a row of symbols showing how many digits are entered, an
 * optional length slider and a button pad; the pad is given this control. The bindable Value,
 * Title, Length and CanSetLength properties drive these children through one PropertyChanged
 * handler. Changing Value refreshes the filled symbol count, and changing Length resyncs the
 * slider and symbols and clears a value that no longer fits. The slider snaps to 4, 6 or 8 and
 * writes Length only while CanSetLength is true.
 */
using App;
using App.Core.Controls;
using App.Effects;
using static TelleTix.GuiHelper;
using Resx;
using Xamarin.Forms;

namespace TelleTix.Views.PinLock
{
  public class PinControl : VerticalStack
  {
    /// <summary>
    /// The CLR Value setter refuses strings longer than Length, so digits beyond the current length
    /// are dropped rather than stored.
    /// </summary>
    public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(string), typeof(PinControl), default(string), BindingMode.TwoWay);
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(PinControl), default(string), BindingMode.TwoWay);
    /// <summary>
    /// Defaults to 6, which is also the slider's starting position, since the slider reads Length
    /// during construction.
    /// </summary>
    public static readonly BindableProperty LengthProperty = BindableProperty.Create(nameof(Length), typeof(int), typeof(PinControl), 6, BindingMode.TwoWay);
    public static readonly BindableProperty CanSetLengthProperty = BindableProperty.Create(nameof(CanSetLength), typeof(bool), typeof(PinControl), false, BindingMode.OneWay);

    private readonly PinSymbolsControl _pinSymbols;
    private readonly PinButtons _pinButtons;
    private readonly Label _title;
    /// <summary>
    /// Not readonly because it is assigned inside CreateSliderLayout rather than directly in the
    /// constructor.
    /// </summary>
    private Slider _slider;
    private readonly View _sliderLayout;
    private Label CreateSliderLabel(PinControlStyle style, int val)
    {
      var margin = new Thickness(10, 0);
      var label = new Label
      {
        Text = val.ToString(),
        FontSize = Styling.FormTextSize,
        TextColor = style.ControlLabelTextColor,
        Margin = margin,
      };
      // Tapping a number label moves the slider, so the change still goes through ValueChanged and
      // only reaches Length when CanSetLength is true.
      label.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => _slider.Value = val) });
      return label;
    }
    private View CreateSliderLayout(PinControlStyle style)
    {
      _slider = new Slider
      {
        Maximum = 8,
        Minimum = 4,
        Value = Length,
        ThumbColor = style.ButtonTextColor,
        MaximumTrackColor = style.SliderColor,
        MinimumTrackColor = style.SliderColor,
      };
      // Snaps the drag position to 4, 6 or 8: a drag to 6.7 gives Length 6 and moves the thumb
      // back to 6. That write fires this handler again, but it maps to 6 again and leaves Length
      // unchanged, so the recursion stops.
      _slider.ValueChanged += (_, args) =>
      {
        if (CanSetLength)
        {
          Length = GetSliderValue();
          _slider.Value = Length;
        }
      };

      var label4 = CreateSliderLabel(style, 4);
      label4.HorizontalOptions = LayoutOptions.Start;
      var label6 = CreateSliderLabel(style, 6);
      label6.HorizontalOptions = LayoutOptions.CenterAndExpand;
      label6.HorizontalTextAlignment = TextAlignment.Center;
      var label8 = CreateSliderLabel(style, 8);
      label8.HorizontalOptions = LayoutOptions.End;

      var sliderLabelsLayout = new HorizontalStack(label4, label6, label8);
      sliderLabelsLayout.SetLegacySpacing();

      var layout = new VerticalStack(
        new Label
        {
          FontSize = Styling.FormTextSize,
          Text = SR.PinLock_Length,
          TextColor = style.ControlLabelTextColor,
          HorizontalOptions = LayoutOptions.Center,
          HorizontalTextAlignment = TextAlignment.Center,
        },
        _slider,
        sliderLabelsLayout)
      { Margin = new Thickness(25, 0) };
      return layout;
    }
    public PinControl(PinControlStyle style, string fingerprintBinding = null)
    {
      // The children must exist before UpdateTitle and UpdateSliderVisibility run below, because
      // those methods touch _title and _sliderLayout.
      _pinSymbols = new PinSymbolsControl(style, Length);
      _pinButtons = new PinButtons(this, style, fingerprintBinding);
      _sliderLayout = CreateSliderLayout(style);
      _title = new Label()
      {
        FontSize = 22,
        FontFamily = Styling.FontFamily,
        HorizontalTextAlignment = TextAlignment.Center,
        Margin = new Thickness(0, 40, 0, 30),
        TextColor = style.ControlLabelTextColor
      };
      _title.MaxLines = 2;
      _title.LineBreakMode = LineBreakMode.NoWrap;
      _title.Effects.Add(new AutoFitFontSizeEffect());

      // Phones stack the parts directly with the buttons pinned to the bottom, while other idioms
      // use a fixed 400-wide centred column.
      if (Device.Idiom == TargetIdiom.Phone)
      {
        _pinSymbols.Margin = new Thickness(0, 0, 0, 30);
        _pinButtons.VerticalOptions = LayoutOptions.End;
        _pinSymbols.VerticalOptions = LayoutOptions.CenterAndExpand;

        Add(_title);
        Add(_pinSymbols);
        Add(_sliderLayout);
        Add(_pinButtons);
        SetLegacySpacing();
      }
      else
      {
        WidthRequest = 400;
        HorizontalOptions = LayoutOptions.Center;
        _pinSymbols.Margin = new Thickness(0, 0, 0, 50);
        var layout = new VerticalStack(
          _title,
          _pinSymbols,
          _sliderLayout,
          _pinButtons) { VerticalOptions = LayoutOptions.CenterAndExpand };
        layout.SetLegacySpacing();
        Add(layout);
      }

      // The handler is attached only afterwards, so the initial Title and CanSetLength are applied
      // here by hand.
      UpdateTitle();
      UpdateSliderVisibility();

      PropertyChanged += PinControl_PropertyChanged;
    }

    /// <summary>
    /// Values below 5 map to 4, values above 7 map to 8, and everything else maps to 6; for example
    /// 4.9 gives 4, 5.0 gives 6 and 7.0 gives 6.
    /// </summary>
    private int GetSliderValue()
    {
      var currVal = _slider.Value;
      if (currVal < 5)
        return 4;
      if (currVal > 7)
        return 8;
      return 6;
    }

    private void PinControl_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      if (e.PropertyName == ValueProperty.PropertyName)
      {
        UpdateSymbols();
      }
      else if (e.PropertyName == IsEnabledProperty.PropertyName)
      {
        // Only input parts follow IsEnabled; the symbols stay as they are.
        _pinButtons.IsEnabled = IsEnabled;
        _slider.IsEnabled = IsEnabled;
      }
      else if (e.PropertyName == TitleProperty.PropertyName)
      {
        UpdateTitle();
      }
      else if (e.PropertyName == LengthProperty.PropertyName)
      {
        UpdateLength();
      }
      else if (e.PropertyName == CanSetLengthProperty.PropertyName)
      {
        UpdateSliderVisibility();
      }
    }
    private void UpdateSliderVisibility()
    {
      _sliderLayout.IsVisible = CanSetLength;
    }
    private void UpdateTitle()
    {
      _title.FormattedText = Title;
      _title.IsVisible = !string.IsNullOrEmpty(Title);
    }
    private void UpdateLength()
    {
      // A Length shorter than the entered digits clears the entry; for example, 5 digits with
      // Length changed to 4 gives null.
      if (Length < (Value?.Length ?? 0))
        Clear();
      // This writes the slider only when it maps elsewhere, avoiding a ValueChanged round trip. A
      // Length of 5 set from outside moves the slider to 5, and if CanSetLength is true,
      // ValueChanged snaps Length to 6.
      if (Length != GetSliderValue())
      {
        _slider.Value = Length;
      }
      _pinSymbols.Length = Length;
    }

    public string Value
    {
      get => (string)GetValue(ValueProperty);
      set
      {
        // For null, the lifted comparison is false, so null is always accepted.
        if (value?.Length > Length)
        {
          return;
        }
        SetValue(ValueProperty, value);
      }
    }
    public string Title
    {
      get => (string)GetValue(TitleProperty);
      set => SetValue(TitleProperty, value);
    }
    public int Length
    {
      get => (int)GetValue(LengthProperty);
      set => SetValue(LengthProperty, value);
    }
    public bool CanSetLength
    {
      get => (bool)GetValue(CanSetLengthProperty);
      set => SetValue(CanSetLengthProperty, value);
    }
    public void AddDigit(string val)
    {
      // The first digit replaces a null or empty value, and later digits append only while under
      // Length.
      if (string.IsNullOrEmpty(Value))
        Value = val;
      else if (Value.Length < Length)
        Value += val;
    }
    public void RemoveDigit()
    {
      if (!string.IsNullOrEmpty(Value))
        Value = Value.Remove(Value.Length - 1, 1);
    }
    public void Clear()
    {
      // Resets to null rather than an empty string; UpdateSymbols treats both as zero filled
      // symbols.
      if (!string.IsNullOrEmpty(Value))
        Value = null;
    }
    private void UpdateSymbols()
    {
      var val = string.IsNullOrEmpty(Value) ? 0 : Value.Length;
      _pinSymbols.FilledLength = val;
    }
  }
}
