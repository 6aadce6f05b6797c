/*
 * Makes markup labels selectable on Android only while the main activity reports a running action
 * mode, and adds a Quote entry to the selection menu that sends the selected text to the current
 * chat view model. SelectableLabelRenderer listens to the activity's StartActionMode event, and
 * each event re-runs UpdateSelectable, which switches link clicks, selection, movement method and
 * focus together. The nested Hook becomes the selection callback for MyLabel elements.
 * SelectableAllTagsMessageMarkupLabelRenderer parses all tags with the label's link color and
 * refreshes selectability after each parse.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Core.Model;
using App.Droid.Extensions;
using App.Utils;
using Resx;
using TelleTix.Controls;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Messages;
using TelleTix.Core.Mvvm;
using TelleTix.Renderers;
using TelleTix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;

namespace TelleTix.Renderers;

public abstract class SelectableLabelRenderer : ParsedLabelRenderer
{
    /// <summary>
    /// Kept so Dispose can detach the same delegate; it stays null when the current activity was
    /// not an AppMainActivity at construction, and Dispose then skips the detach.
    /// </summary>
    private readonly EventHandler<bool> _samHandler;

    protected SelectableLabelRenderer(Context context) : base(context)
    {
        if (Xamarin.Essentials.Platform.CurrentActivity is AppMainActivity activity)
        {
            _samHandler = global::App.Utils.WeakEventHandler.Wrap<bool>(
                A_StartActionMode, 
                h => activity.StartActionMode -= h
            );
            activity.StartActionMode += _samHandler;
        }
    }

    protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
    {
        base.OnElementChanged(e);
        if (Element is MyLabel tv)
        {
            // Passes the renderer itself as the TextView whose selection the callback reads.
            CustomSelectionActionModeCallback = new Hook(this, tv);
        }
    }

    protected override void OnAttachedToWindow()
    {
        base.OnAttachedToWindow();
        RemoveConditionalFocusLayoutHacks();
        Enabled = false;
        Enabled = true;
    }

    public override bool OnTouchEvent(MotionEvent e)
    {
        // Every touch makes the renderer focusable before the base handling runs, so the touch can
        // give it focus.
        Focusable = true;
        FocusableInTouchMode = true;
        return base.OnTouchEvent(e);
    }

    public override bool RequestFocus(FocusSearchDirection direction, global::Android.Graphics.Rect previouslyFocusedRect)
    {
        RemoveConditionalFocusLayoutHacks();
        return base.RequestFocus(direction, previouslyFocusedRect);
    }

    private void RemoveConditionalFocusLayoutHacks()
    {
        // Walks up through every ViewGroup ancestor; each LinearLayout loses its touch listener
        // and lets descendants take focus first, so a containing layout cannot keep focus from
        // this view.
        for (var parent = Parent; parent is ViewGroup; parent = parent.Parent)
        {
            if (parent is LinearLayout l)
            {
                l.SetOnTouchListener(null);
                l.DescendantFocusability = DescendantFocusability.AfterDescendants;
            }
        }
    }

    /// <summary>
    /// A null Control makes the null-conditional yield null, and ?? true turns that into an early
    /// return, so the base handler runs only for a live control.
    /// </summary>
    protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Исправляет иногда падение в BuildGlobalLayout
        if (Control?.IsDisposed() ?? true) return;

        base.OnElementPropertyChanged(sender, e);
    }

    protected override void OnLayout(bool changed, int l, int t, int r, int b)
    {
        // Layout is skipped once the control is no longer alive, and any exception from the base
        // layout is swallowed.
        try
        {
            if (!Control.IsAlive())
            {
                return;
            }
            
            base.OnLayout(changed, l, t, r, b);
        }
        catch (Exception)
        {
            // ignored
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Detaches from whichever AppMainActivity is current at disposal time, before the base
        // disposal.
        if (disposing && _samHandler != null)
        {
            if (Xamarin.Essentials.Platform.CurrentActivity is AppMainActivity activity)
            {
                activity.StartActionMode -= _samHandler;
            }
        }

        base.Dispose(disposing);
    }

    private void A_StartActionMode(object sender, bool e)
    {
        UpdateSelectable();
    }

    protected void UpdateSelectable()
    {
        if (Control is not { } control || !control.IsAlive())
        {
            return;
        }

        var isSelectableNavigation = false;
        if (Element is MyLabel label)
        {
            isSelectableNavigation = label.TextSelectionEnabled;
        }

        if (Xamarin.Essentials.Platform.CurrentActivity is AppMainActivity activity)
        {
            // Selection is on only when the label allows it and an action mode is running:
            // TextSelectionEnabled true with ActionModeRunning false gives false, so links stay
            // clickable, the text is not selectable and the control cannot take focus. With no
            // AppMainActivity current, nothing changes.
            isSelectableNavigation = activity.ActionModeRunning && isSelectableNavigation;
            control.LinksClickable = !isSelectableNavigation;
            control.SetTextIsSelectable(isSelectableNavigation);
            control.MovementMethod = isSelectableNavigation ? global::Android.Text.Method.ArrowKeyMovementMethod.Instance : null;
            control.Focusable = isSelectableNavigation;
            control.FocusableInTouchMode = isSelectableNavigation;
        }
    }

    private class Hook : Java.Lang.Object, global::Android.Views.ActionMode.ICallback
    {
        private readonly TextView _tv;
        private readonly MyLabel _element;
        /// <summary>
        /// Static, so every Hook shares one menu item id, taken once from the low 32 bits of the
        /// UTC tick count.
        /// </summary>
        private static readonly int _id = (int)DateTime.UtcNow.Ticks;

        public Hook(TextView tv, MyLabel element)
        {
            _tv = tv;
            _element = element;
        }

        private string GetSelectedText()
        {
            try
            {
                if (_tv.HasSelection)
                {
                    // The selection runs from SelectionStart up to SelectionEnd; start 3 and end 8
                    // yield five characters. The result is null without a selection, or after
                    // logging when reading it throws.
                    return _tv.Text?.Substring(_tv.SelectionStart, _tv.SelectionEnd - _tv.SelectionStart);
                }
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
            }

            return null;
        }

        public bool OnActionItemClicked(global::Android.Views.ActionMode mode, IMenuItem item)
        {
            // Only the Quote item is handled here, and it counts as handled even with nothing
            // selected; any other item returns false and keeps its default handling.
            if (item.ItemId == _id)
            {
                var selectedText = GetSelectedText();
                if (!string.IsNullOrEmpty(selectedText))
                {
                    // The quote reaches only a current view model that implements ICanQuote, yet
                    // context actions close after any non-empty selection.
                    if (Resolver.Resolve<ViewModelNavigation>()?.Current is ICanQuote chat)
                    {
                        chat.AddQuote(selectedText);
                    }

                    AppModel.Instance.CloseContextActions();
                }

                return true;
            }

            return false;
        }

        public bool OnCreateActionMode(global::Android.Views.ActionMode mode, IMenu menu)
        {
            UpdateActionItemsMode(menu);
            return true;
        }

        private void UpdateActionItemsMode(IMenu menu)
        {
            try
            {
                // This runs on both create and prepare; the FindItem check keeps repeated prepare
                // calls from adding a second Quote item. Nothing is added unless the label asks
                // for the quote menu, and failures are logged rather than thrown.
                if (_element?.AddQuoteMenu == true)
                {
                    // Android default menu  share item always visible! Hack -> remove this item
                    const int androidShareItemId = 16908353;
                    if (menu.FindItem(androidShareItemId) is { })
                    {
                        menu.RemoveItem(androidShareItemId);
                    }

                    if (menu.FindItem(_id) == null)
                    {
                        menu.Add(1, _id, 1, SR.Chat_Quote);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
            }
        }

        public void OnDestroyActionMode(global::Android.Views.ActionMode mode)
        {
        }

        public bool OnPrepareActionMode(global::Android.Views.ActionMode mode, IMenu menu)
        {
            UpdateActionItemsMode(menu);
            return true;
        }
    }
}

public class SelectableAllTagsMessageMarkupLabelRenderer : SelectableLabelRenderer
{
    public SelectableAllTagsMessageMarkupLabelRenderer(global::System.IntPtr javaReference,
        global::Android.Runtime.JniHandleOwnership transfer)
        : base(global::Android.App.Application.Context)
    {
    }

    public SelectableAllTagsMessageMarkupLabelRenderer(Context context) : base(context)
    {
    }

    /// <summary>
    /// Set from the label's LinkColor only when the element is an AllTagsMessageMarkupLabel;
    /// otherwise it keeps its previous value.
    /// </summary>
    private global::Android.Graphics.Color _linkColor;

    protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
    {
        base.OnElementChanged(e);
        if (Element is AllTagsMessageMarkupLabel label)
        {
            _linkColor = label.LinkColor.ToAndroid();
        }

        UpdateSourceText();
        // Called again because UpdateSourceText refreshes selectability only when a control and a
        // binding context are present.
        UpdateSelectable();
    }

    private void UpdateSourceText()
    {
        if (Element is ParseableTextLabel label && Control != null && label.BindingContext != null)
        {
            TelleTixAndroidMarkupParser.ReplaceAllTags(Control, label, _linkColor);
            UpdateSelectable();
        }
    }

    protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        base.OnElementPropertyChanged(sender, e);
        if (Element == null)
        {
            return;
        }

        if (e.PropertyName == "SourceText")
        {
            UpdateSourceText();
        }
        else if (e.PropertyName == "FontSize")
        {
            // A FontSize change re-runs the same parse as a SourceText change.
            UpdateSourceText();
        }
    }
}
