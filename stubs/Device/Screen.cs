// Stands in for the Android device: its screen. It reads what the app shows from the
// Xamarin.Forms visual tree (the visible page of the main page, modal pages and open popups) as
// lines of text, and taps and types into it as a user's finger would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using BarcodeScanner.Mobile.Core;
using BarcodeScanner.Mobile.XamarinForms;
using Rg.Plugins.Popup.Services;
using TouchEffect;
using TouchEffect.Enums;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace TelleTix.DeviceStandIn
{
	public sealed class Screen
	{
		readonly List<string> _lines = new List<string>();
		readonly List<(string text, Action tap)> _taps = new List<(string, Action)>();
		readonly List<Action<string>> _inputs = new List<Action<string>>();
		readonly List<(string icon, Action tap)> _rowIcons = new List<(string, Action)>();
		readonly Dictionary<Label, int> _labelLines = new Dictionary<Label, int>();
		readonly List<(string label, Switch toggle)> _switches = new List<(string, Switch)>();
		readonly List<Slider> _sliders = new List<Slider>();
		readonly List<(string text, Cell cell)> _rows = new List<(string, Cell)>();
		readonly List<View> _scanners = new List<View>();
		string _line;

		/// <summary>What the row held down shows (its item, or the cell itself): its context actions show until one is picked.</summary>
		static object _held;
		Cell _heldCell;

		/// <summary>What the app shows now: the main page's visible page, then the modal and popup pages over it.</summary>
		public static Screen Read()
		{
			var screen = new Screen();
			var main = Application.Current?.MainPage;
			if (main == null)
				return screen.Add("(no page yet)");
			screen.ReadPage(main);
			foreach (var modal in main.Navigation.ModalStack)
				screen.ReadPage(modal);
			if (screen._heldCell == null)
				_held = null;
			else
			{
				// The action bar of a held row: a tap on an action runs it, and the row is let go.
				screen.Add("--- actions ---");
				var actions = screen._heldCell.ContextActions.ToList();
				for (var i = 0; i < actions.Count; i++)
				{
					var action = actions[i];
					screen.Add($"[ {action.Text} ]");
					screen._taps.Insert(i, (action.Text ?? "", () =>
					{
						_held = null;
						((IMenuItemController)action).Activate();
					}));
				}
			}
			foreach (var popup in PopupNavigation.Instance.PopupStack)
				screen.Add("--- popup ---").ReadPage(popup);
			foreach (var dialog in Android.App.Dialog.Showing.OfType<Android.App.AlertDialog>())
				screen.Add("--- dialog ---").ReadDialog(dialog);
			return screen;
		}

		public override string ToString() => string.Concat(_lines.Select(l => l + Environment.NewLine));

		/// <summary>Taps what shows this text: exactly, else the first that contains it.</summary>
		public bool Tap(string text)
		{
			var t = _taps.FirstOrDefault(x => string.Equals(x.text, text, StringComparison.OrdinalIgnoreCase)).tap
				?? _taps.FirstOrDefault(x => x.text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).tap;
			t?.Invoke();
			return t != null;
		}

		/// <summary>Types into the numbered entry: its text becomes this, then it completes.</summary>
		public bool Type(int number, string text)
		{
			if (number < 1 || number > _inputs.Count)
				return false;
			_inputs[number - 1](text);
			return true;
		}

		/// <summary>Flips the switch whose label shows this text (exactly, else the first that contains it), if it is enabled.</summary>
		public bool Flip(string text)
		{
			var toggle = Find(_switches, text);
			if (toggle == null || !toggle.IsEnabled)
				return false;
			toggle.IsToggled = !toggle.IsToggled;
			return true;
		}

		/// <summary>Drags the numbered slider to this value (it keeps within its range).</summary>
		public bool Slide(int number, string value)
		{
			if (number < 1 || number > _sliders.Count || !double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var to))
				return false;
			_sliders[number - 1].Value = to;
			return true;
		}

		/// <summary>A long press on the row showing this text: its context actions show, if it has any.</summary>
		public bool Hold(string text)
		{
			var cell = Find(_rows, text);
			if (cell == null || cell.ContextActions.Count == 0)
				return false;
			_held = cell.BindingContext ?? cell;
			return true;
		}

		/// <summary>Lets go of a held row (the back button closes its actions); false when none is held.</summary>
		public static bool Release()
		{
			var held = _held != null;
			_held = null;
			return held;
		}

		/// <summary>
		/// The open scanner's camera sees a QR code holding this text: the scanner view gets the
		/// result its platform reader returns, while it scans and reads that format.
		/// </summary>
		public bool Scan(string text)
		{
			foreach (var scanner in _scanners)
			{
				if (scanner is CameraView camera && camera.IsScanning && Methods.SupportedFormats.HasFlag(BarcodeFormats.QRCode))
				{
					camera.TriggerOnDetected(new List<BarcodeResult> { new BarcodeResult { DisplayValue = text, RawValue = text } });
					return true;
				}
				if (scanner is ZXingScannerView zxing && zxing.IsScanning && zxing.IsAnalyzing
					&& !(zxing.Options?.PossibleFormats.Count > 0 && !zxing.Options.PossibleFormats.Contains(ZXing.BarcodeFormat.QR_CODE)))
				{
					zxing.RaiseScanResult(new ZXing.Result(text, Encoding.UTF8.GetBytes(text), null, ZXing.BarcodeFormat.QR_CODE));
					return true;
				}
			}
			return false;
		}

		static T Find<T>(List<(string text, T item)> list, string text) where T : class
			=> list.FirstOrDefault(x => string.Equals(x.text, text, StringComparison.OrdinalIgnoreCase)).item
				?? list.FirstOrDefault(x => x.text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).item;

		Screen Add(string line)
		{
			_lines.Add(line);
			return this;
		}

		void ReadPage(Page page)
		{
			var shown = new List<Page> { page };
			while (Inner(shown[shown.Count - 1]) is Page inner)
				shown.Add(inner);
			var visible = shown[shown.Count - 1];

			Add($"== {shown.Select(p => p.Title).LastOrDefault(t => !string.IsNullOrEmpty(t)) ?? visible.GetType().Name} ==");
			if (shown.OfType<FlyoutPage>().FirstOrDefault(f => !f.IsPresented) is FlyoutPage flyout)
			{
				// The navigation bar's menu button opens the flyout.
				Add("[ menu ]");
				_taps.Add(("menu", () => flyout.IsPresented = true));
			}
			var toolbar = shown.SelectMany(p => p.ToolbarItems).Where(t => !string.IsNullOrEmpty(t.Text)).ToList();
			if (toolbar.Count > 0)
			{
				Add("toolbar: " + string.Join("  ", toolbar.Select(t => $"[{t.Text}]")));
				foreach (var t in toolbar)
					_taps.Add((t.Text, ((IMenuItemController)t).Activate));
			}
			foreach (var tabs in shown.OfType<TabbedPage>())
			{
				// The tab strip: a tap on a tab's title shows its page, which appears as the other goes.
				Add("tabs: " + string.Join("  ", tabs.Children.Select(t => $"[{t.Title}]")));
				foreach (var t in tabs.Children)
					_taps.Add((t.Title ?? "", () =>
					{
						((IPageController)tabs.CurrentPage)?.SendDisappearing();
						tabs.CurrentPage = t;
						((IPageController)t).SendAppearing();
					}));
			}
			Read(visible, null);
		}

		void ReadDialog(Android.App.AlertDialog dialog)
		{
			if (dialog.Title != null)
				Add($"== {dialog.Title} ==");
			if (dialog.View is Android.Widget.EditText field)
			{
				_inputs.Add(x => field.TextFormatted = new Java.Lang.String(x));
				Add($"[{_inputs.Count}] {field.TextFormatted}");
			}
			var items = dialog.Items ?? Array.Empty<Java.Lang.ICharSequence>();
			for (var i = 0; i < items.Length; i++)
			{
				var which = i;
				Add("  • " + items[i]);
				_taps.Add((items[i].ToString(), () => dialog.PerformItemClick(which)));
			}
			foreach (var which in new[] { Android.Content.DialogButtonType.Positive, Android.Content.DialogButtonType.Neutral, Android.Content.DialogButtonType.Negative })
			{
				if (dialog.GetButton((int)which) is Android.Widget.Button button)
				{
					Add($"[ {button.Text} ]");
					_taps.Add((button.Text ?? "", () => dialog.PerformClick((int)which)));
				}
			}
		}

		/// <summary>The page a container page shows.</summary>
		static Page Inner(Page page) => page switch
		{
			NavigationPage n => n.CurrentPage,
			FlyoutPage f => f.IsPresented ? f.Flyout : f.Detail,
			TabbedPage t => t.CurrentPage,
			_ => null,
		};

		void Read(Element element, Action tap)
		{
			if (element is VisualElement ve && !ve.IsVisible)
				return;
			Action press = null, gesture = null;
			if (element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer g)
				tap = press = gesture = () => g.SendTapped(view);
			if (element is VisualElement touched && touched.Effects.OfType<TouchEff>().FirstOrDefault() is TouchEff touch && TouchEff.GetCommand(touched) != null)
			{
				// A touch effect's view (a round button, a key): the finger goes down and up on it,
				// and the view's own tap, if it has one, is made too.
				tap = press = () =>
				{
					touch.HandleUserInteraction(UserInteractionState.Pressed);
					touch.HandleUserInteraction(UserInteractionState.Regular);
					gesture?.Invoke();
				};
			}
			var read = _taps.Count;
			ReadOwn(element, tap, press);
			if (press != null && _taps.Count == read)
			{
				// Nothing to read on it (a touch-effect or tappable view) but its icon.
				var icon = IconText(new[] { element }.Concat(Descendants(element)).OfType<Image>().FirstOrDefault()?.Source);
				if (_line != null)
				{
					// In a list row, it shows after the row's text (rows' icons read alike).
					_rowIcons.Add((icon, press));
					return;
				}
				Add($"[ {icon} ]");
				_taps.Add((icon, press));
			}
		}

		void ReadOwn(Element element, Action tap, Action press)
		{
			switch (element)
			{
				case TelleTix.Controls.ParseableTextLabel parsed when string.IsNullOrEmpty(parsed.Text):
					// Its platform renderer would show the parsed source text.
					Text(parsed.SourceText?.ToString(), tap);
					return;
				case Label label:
					Text(label.FormattedText?.ToString() ?? label.Text, tap);
					if (_line == null)
						_labelLines[label] = _lines.Count - 1;
					return;
				case Switch toggle:
					// A switch shows its state beside its label (the first label of the nearest
					// layout around it that has one).
					var state = toggle.IsToggled ? "[on]" : "[off]";
					var own = SwitchLabel(toggle);
					if (_line != null)
						_line += " " + state;
					else if (own != null && _labelLines.TryGetValue(own, out var at))
						_lines[at] += " " + state;
					else
						Add(state);
					_switches.Add((own == null ? "" : own.FormattedText?.ToString() ?? own.Text, toggle));
					return;
				case Slider slider:
					// A slider, numbered apart from the entries: "slide N VALUE" drags it to a value.
					_sliders.Add(slider);
					Add($"[{_sliders.Count}] slider: {slider.Value.ToString(CultureInfo.InvariantCulture)}");
					return;
				case CameraView _:
				case ZXingScannerView _:
					// A scanner's camera (its cameras deliver no picture): "scan TEXT" hands it a code.
					_scanners.Add((View)element);
					return;
				case Button button:
					if (string.IsNullOrEmpty(button.Text))
						return;
					Add($"[ {button.Text} ]");
					_taps.Add((button.Text, press ?? button.SendClicked));
					return;
				case Entry entry:
					Input(entry, entry.Placeholder, entry.IsPassword);
					return;
				case Editor editor:
					Input(editor, editor.Placeholder, false);
					return;
				case SearchBar search:
					Input(search, search.Placeholder, false);
					return;
				case DatePicker date:
					// A date field: typing a date (yyyy-MM-dd) picks it.
					_inputs.Add(x => date.Date = DateTime.Parse(x, System.Globalization.CultureInfo.InvariantCulture));
					Add($"[{_inputs.Count}] date: {date.Date.ToString(date.Format)}");
					return;
				case Picker picker:
					// A picker shows its choice; tapping it lists the items, one of which a tap picks.
					Add($"< {(picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : null)} > " + string.Join(" ", picker.Items.Select(i => $"({i})")));
					for (var i = 0; i < picker.Items.Count; i++)
					{
						var index = i;
						_taps.Add((picker.Items[i], () => picker.SelectedIndex = index));
					}
					return;
				case WebView web when web.Source is UrlWebViewSource page:
					// The page a web view shows; a tap loads it as the platform's web view does (the app asked before each address, redirects followed).
					Add($"[ web {page.Url} ]");
					_taps.Add(("web " + page.Url, () => new Xamarin.Forms.Platform.Android.WebViewRenderer(Forms.Context).SetElement(web)));
					if (Xamarin.Forms.Platform.Android.WebViewRenderer.FormOf(web) is { } form)
					{
						// The page's form: its texts, its fields to type into, its button to send it.
						form.Texts.ForEach(x => Add(x));
						foreach (var (name, placeholder, password) in form.Fields)
						{
							_inputs.Add(x => form.Values[name] = x);
							Add($"[{_inputs.Count}] {placeholder}: {(password ? new string('*', form.Values[name].Length) : form.Values[name])}");
						}
						Add($"[ {form.Button} ]");
						_taps.Add((form.Button, form.Submit));
					}
					return;
				case ListView list:
					ReadList(list);
					return;
				case ItemsView items:
					ReadItems(items);
					return;
			}

			foreach (var child in ((IElementController)element).LogicalChildren)
				Read(child, tap);
		}

		/// <summary>How the screen shows an icon: a font glyph by its code, an image by its file.</summary>
		public static string IconText(ImageSource source) => source switch
		{
			FontImageSource f => "icon " + string.Join(" ", (f.Glyph ?? "").Select(c => ((int)c).ToString("X4"))),
			FileImageSource f => "icon " + f.File,
			_ => "icon",
		};

		static Label SwitchLabel(Switch toggle)
		{
			for (var parent = toggle.Parent; parent != null; parent = parent.Parent)
			{
				if (Descendants(parent).OfType<Label>().FirstOrDefault(l => l.IsVisible && !string.IsNullOrWhiteSpace(l.FormattedText?.ToString() ?? l.Text)) is Label label)
					return label;
			}
			return null;
		}

		static IEnumerable<Element> Descendants(Element element) =>
			((IElementController)element).LogicalChildren.SelectMany(c => new[] { c }.Concat(Descendants(c)));

		void Text(string text, Action tap)
		{
			if (string.IsNullOrWhiteSpace(text))
				return;
			if (_line != null)
				_line += (_line.Length > 4 ? " | " : "") + text;
			else
				Add(text);
			if (tap != null)
				_taps.Add((text, tap));
		}

		void Input(InputView input, string placeholder, bool password)
		{
			_inputs.Add(x =>
			{
				input.Text = x;
				(input as Entry)?.SendCompleted();
			});
			var text = password ? new string('*', input.Text?.Length ?? 0) : input.Text;
			Add($"[{_inputs.Count}] {placeholder}: {text}");
		}

		/// <summary>Each row on one line; a tap on any of its texts taps the row.</summary>
		void ReadList(ListView list)
		{
			var rows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
			if (!list.IsGroupingEnabled)
			{
				for (var i = 0; i < rows.Count; i++)
				{
					var index = i;
					Row(rows[i], () => list.NotifyRowTapped(index, null));
				}
				return;
			}
			for (var g = 0; g < rows.Count; g++)
			{
				var group = rows.GetGroup(g);
				if (group.HeaderContent != null)
					Row(group.HeaderContent, null);
				for (var i = 0; i < group.Count; i++)
				{
					int gi = g, ii = i;
					Row(group[i], () => list.NotifyRowTapped(gi, ii, null));
				}
			}
		}

		void ReadItems(ItemsView items)
		{
			foreach (var item in items.ItemsSource ?? Array.Empty<object>())
			{
				var template = items.ItemTemplate is DataTemplateSelector s ? s.SelectTemplate(item, items) : items.ItemTemplate;
				var content = template?.CreateContent();
				if (content is BindableObject b)
					b.BindingContext = item;
				Action select = items is SelectableItemsView sv && sv.SelectionMode != SelectionMode.None ? () => sv.SelectedItem = item : (Action)null;
				if (content is View v)
					Row(v, select);
				else
					Row(item?.ToString(), select);
			}
		}

		void Row(object row, Action tap)
		{
			_line = "  • ";
			switch (row)
			{
				case TextCell cell:
					Text(cell.Text, tap);
					Text(cell.Detail, tap);
					break;
				case ViewCell cell:
					Read(cell.View, tap);
					break;
				case Element element:
					Read(element, tap);
					break;
				case string text:
					Text(text, tap);
					break;
			}
			foreach (var (icon, press) in _rowIcons)
			{
				// Tapped by the row's text with it: "text | [ icon ]".
				_line += (_line.Length > 4 ? " | " : "") + $"[ {icon} ]";
				_taps.Add((_line.Substring(4), press));
			}
			_rowIcons.Clear();
			if (row is Cell held)
			{
				_rows.Add((_line.Substring(4), held));
				if (_held != null && (held.BindingContext ?? held) == _held)
					_heldCell = held;
			}
			if (_line.Length > 4)
				Add(_line);
			_line = null;
		}
	}
}
