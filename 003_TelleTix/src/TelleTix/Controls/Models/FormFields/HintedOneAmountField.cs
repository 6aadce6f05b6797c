/*
 * A HintedMaxAmountField tagged with HintedOneAmountFieldView; its constructor replaces
 * SetMaxAmountCommand and sets HintVisible with the same behaviour the base constructor already
 * set up.
 */
using App.Utils.Extensions;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(HintedOneAmountFieldView))]
    public class HintedOneAmountField : HintedMaxAmountField
    {
        public HintedOneAmountField()
        {
            SetMaxAmountCommand = new Command(() => { this.Value = this.MaxAmount.FormatDecimal(); }, () => this.Enabled);
            HintVisible = true;
        }
    }
}
