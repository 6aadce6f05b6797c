/*
 * Tappable label field with the same data as TappableLabelField, but tagged to render through
 * AlertTappableFieldView.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{

    [InputViewTypeAttribite(typeof(AlertTappableFieldView))]
    public class AlertTappableField : TappableLabelField
    {
        public AlertTappableField() { }
    }
}
