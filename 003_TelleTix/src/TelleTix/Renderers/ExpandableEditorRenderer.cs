/*
 * Renders ExpandableEditor as a transparent-background text box capped at five lines, which asks
 * the element to recompute its size whenever the wrapped line count changes. Each text change
 * posts work to the view's message queue, where the new line count is compared with the last one
 * stored in _lines. It also rebuilds the keyboard input type when read-only toggles, and it
 * unsubscribes from text changes when disposed.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using TelleTix.Core.Logging;
using TelleTix.Views.Messages;
using TextView = Android.Widget.TextView;
using App.Droid.Extensions;
using Xamarin.Forms;

[assembly: Xamarin.Forms.ExportRenderer(typeof(TelleTix.Views.Messages.ExpandableEditor), typeof(TelleTix.Renderers.ExpandableEditorRenderer))]

namespace TelleTix.Renderers
{
    using Xamarin.Forms.Platform.Android;
    using Android.Text;
    using Android.Graphics;

    /// <summary>
    /// Source: https://forums.xamarin.com/discussion/38668/dynamically-expand-editor-control-in-content-page#latest
    /// </summary>
    public class ExpandableEditorRenderer : EditorRenderer
    {
        /// <summary>
        /// Holds the line count at the last resize; it starts at 0, so the first change that yields
        /// a nonzero count triggers UpdateSize.
        /// </summary>
        private int _lines;

        /// <summary>
        /// Makes Dispose run its body only once.
        /// </summary>
        private bool _disposed;

        public ExpandableEditorRenderer(Context context)
            : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                // Caps the control's height at five lines of text.
                Control.SetMaxLines(5);

                // Removed again in Dispose.
                Control.TextChanged += Control_TextChanged;

                if (Control != null)
                {
                    var gd = new GradientDrawable();
                    gd.SetColor((int) Color.Transparent);
                    Control.SetBackgroundDrawable(gd);
                }
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == Editor.IsReadOnlyProperty.PropertyName)
                UpdateIsReadOnly();

        }

        /// <summary>
        /// Read-only uses a null input type, so no keyboard input is accepted. Otherwise the type
        /// comes from the element's Keyboard plus the multi-line flag. Turning spell check off or
        /// turning text prediction off, when either is explicitly set, adds the no-suggestions
        /// flag.
        /// </summary>
        protected void UpdateIsReadOnly()
        {
            if (Element.IsReadOnly)
            {
                Control.InputType = InputTypes.Null;
            }
            else
            {
                Control.InputType = Element.Keyboard.ToInputType() | InputTypes.TextFlagMultiLine;

                if (Element.IsSet(InputView.IsSpellCheckEnabledProperty) && !Element.IsSpellCheckEnabled)
                {
                    Control.InputType = Control.InputType | InputTypes.TextFlagNoSuggestions;
                }

                if (Element.IsSet(Editor.IsTextPredictionEnabledProperty) && !Element.IsTextPredictionEnabled)
                {
                    Control.InputType = Control.InputType | InputTypes.TextFlagNoSuggestions;
                }
            }
        }

        void Control_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            var c = Control;
            if (c == null || !c.IsAlive())
            {
                return;
            }

            // Posting defers the line count check until the current change has been processed. The
            // captured control is checked again inside, because the renderer may be disposed
            // before the posted action runs.
            c.Post(async () =>
            {
                try
                {
                    if (!c.IsAlive())
                    {
                        return;
                    }

                    int l = c.LineCount;
                    if (_lines != l)
                    {
                        // Waits briefly and resumes on the UI context before asking the element to
                        // resize, then stores the count so the same count causes no further
                        // resize.
                        await Task.Delay(10).ConfigureAwait(true);
                        (Element as ExpandableEditor)?.UpdateSize();
                        _lines = l;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Exception(this, ex);
                }
            });
        }

        /// <summary>
        /// Runs once: on explicit disposal it removes the text handler, and only then does the base
        /// tear down the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;

            if (disposing)
                if (Control != null)
                    Control.TextChanged -= Control_TextChanged;

            base.Dispose(disposing);
        }
    }
}
