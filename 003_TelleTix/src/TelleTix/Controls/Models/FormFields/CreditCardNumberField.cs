/*
 * Card number field that keeps an issuer icon in Source matched to the current number. The icon is
 * recomputed through a reactive subscription set up in the constructor.
 */
using App.Extensions;
using CreditCardValidator;
using DynamicData.Binding;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using System.Reactive.Linq;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(CreditCardNumberFieldView))]
    public class CreditCardNumberField : HintTextField
    {
        public CreditCardNumberField()
        {
            // Each Value change maps to an icon. Empty input, or a brand lookup that throws, falls
            // back to CardIssuer.None, so exceptions never reach the binding.
            this.WhenValueChanged(x => x.Value).Select(x =>
            {
                var ccb = CardIssuer.None;
                try
                {
                    if (!string.IsNullOrEmpty(x))
                        ccb = CreditCardStringExtension.CreditCardBrandIgnoreLength(x);
                }
                catch { }
                return CommonImageExtensions.GetIcon(ccb);
            }).MyBindTo(this, x => x.Source);
        }

        protected ImageSource source;

        public ImageSource Source
        {
            get { return source; }
            set { SetProperty(ref source, value); }
        }
    }
}
