/*
 * Marks a tappable label field type with InputViewTypeAttribite, pointing it at
 * AlertTappableFieldView.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
	[InputViewTypeAttribite(typeof(AlertTappableFieldView))]
	public class AlertTappableField : TappableLabelField
	{
	}
}
