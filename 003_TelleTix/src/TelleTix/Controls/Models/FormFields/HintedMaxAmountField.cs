/*
 * A string amount field with a hint whose SetMaxAmountCommand fills Value with MaxAmount formatted
 * by FormatDecimal.
 */
using System.Windows.Input;
using App.Utils.Extensions;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(HintedMaxAmountFieldView))]
    public class HintedMaxAmountField : StringFormInputField
    {
        /// <summary>
        /// Zero until set, in which case the command writes zero as formatted by FormatDecimal.
        /// </summary>
        private decimal maxAmount;
        private bool hintVisible;

        public ICommand SetMaxAmountCommand { get; set; }

        public HintedMaxAmountField()
        {
            // MaxAmount is read when the command runs, so the latest maximum is written; the
            // can-execute check returns Enabled.
            SetMaxAmountCommand = new Command(() => { Value = MaxAmount.FormatDecimal(); }, () => Enabled);
            HintVisible = true;
        }

        public decimal MaxAmount
        {
            get { return maxAmount; }
            set { SetProperty(ref maxAmount, value); }
        }

        public bool HintVisible
        {
            get { return hintVisible; }
            set { SetProperty(ref hintVisible, value); }
        }
    }
}
