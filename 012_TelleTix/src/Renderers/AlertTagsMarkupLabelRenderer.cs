/*
 * Renders a label on Android whose text carries alert tags. The native text view and the label go
 * to TelleTixAndroidMarkupParser.ReplaceAlertTags when the element is attached, and again whenever
 * its SourceText property changes.
 */
using Android.Content;
using Android.Util;
using TelleTix.Controls;
using TelleTix.Core.Messages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace TelleTix.Renderers;

public class AlertTagsMarkupLabelRenderer : ParsedLabelRenderer
{
    /// <summary>
    /// Ignores the JNI handle and ownership arguments and builds the renderer on the application
    /// context.
    /// </summary>
    public AlertTagsMarkupLabelRenderer(global::System.IntPtr javaReference,
        global::Android.Runtime.JniHandleOwnership transfer)
        : base(global::Android.App.Application.Context)
    {
    }

    public AlertTagsMarkupLabelRenderer(Context context) : base(context)
    {
    }

    protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
    {
        base.OnElementChanged(e);
        var label = Element as ParseableTextLabel;
        TelleTixAndroidMarkupParser.ReplaceAlertTags(Control, label);
    }

    protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        base.OnElementPropertyChanged(sender, e);
        // Any other property change leaves the parsed text as it is.
        if (e.PropertyName == "SourceText")
        {
            var label = Element as ParseableTextLabel;
            TelleTixAndroidMarkupParser.ReplaceAlertTags(Control, label);
        }
    }
}
