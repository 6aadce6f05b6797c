/*
 * Maximum-amount field that also offers a minimum amount, with a command that fills that minimum
 * into Value and the hint shown by default.
 */
using System.Windows.Input;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(HintedAmountFieldView))]
    public class HintedAmountField : HintedMaxAmountField
    {
        public HintedAmountField():base()
        {
            // Writes MinAmount, formatted as a string, into Value, so the usual trimming, Changed
            // and validation follow. CanExecute is true only while Enabled.
            SetMinAmountCommand = new Command(() => Value = global::App.Utils.Extensions.StringFormatExtensions.Format(this.MinAmount), () => Enabled);
            this.HintVisible = true;
        }

        public ICommand SetMinAmountCommand { get; set; }

        decimal minAmount;
        public decimal MinAmount
        {
            get { return minAmount; }
            set { SetProperty(ref minAmount, value); }
        }
    }
}
