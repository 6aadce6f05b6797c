/*
 * Renders a label whose CaldeTor tags are parsed into the native text view, then brings the view's
 * selectability up to date through the inherited UpdateSelectable. Tags are applied when the
 * element is attached and again on SourceText changes.
 */
using System.ComponentModel;
using Android.Content;
using Android.Util;
using TelleTix.Controls;
using TelleTix.Core.Messages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace TelleTix.Renderers;

public class CaldeTorMarkupLabelRenderer : SelectableLabelRenderer
{
    public CaldeTorMarkupLabelRenderer(global::System.IntPtr javaReference,
        global::Android.Runtime.JniHandleOwnership transfer)
        : base(global::Android.App.Application.Context)
    {
    }

    public CaldeTorMarkupLabelRenderer(Context context) : base(context)
    {
    }

    protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
    {
        base.OnElementChanged(e);
        var label = Element as ParseableTextLabel;
        // Unlike UpdateSourceText, this runs without checking Control or the binding context.
        TelleTixAndroidMarkupParser.ReplaceCaldeTorTags(Control, label);
        UpdateSelectable();
    }

    private void UpdateSourceText()
    {
        // The parse waits until both a native control and a binding context exist, so a SourceText
        // change that arrives earlier leaves the text untouched.
        if (Element is ParseableTextLabel label && Control != null && label.BindingContext != null)
        {
            TelleTixAndroidMarkupParser.ReplaceCaldeTorTags(Control, label);
            UpdateSelectable();
        }
    }

    protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        base.OnElementPropertyChanged(sender, e);
        if (e.PropertyName == "SourceText")
        {
            UpdateSourceText();
        }
    }
}
