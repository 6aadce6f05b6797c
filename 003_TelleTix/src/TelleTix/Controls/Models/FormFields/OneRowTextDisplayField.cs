/*
 * Single-row read-only text field whose second constructor fills the label and optional value in
 * one call.
 */
using TelleTix;
using Xamarin.Forms;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(OneRowReadonlyTextFieldView))]
    public class OneRowTextDisplayField : TextDisplayField
    {
        public OneRowTextDisplayField()
        {
        }

        /// <summary>
        /// Omitting val leaves Value null, so only the label is set.
        /// </summary>
        public OneRowTextDisplayField(string label, string val = null)
        {
            Label = label;
            Value = val;
        }
    }
}
