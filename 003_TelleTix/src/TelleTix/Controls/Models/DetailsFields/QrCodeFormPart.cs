/*
 * A form part that holds a QR code value and a label with change notification; the attribute ties
 * it to QrCodeFormPartView, the view that CompositeFormPartView creates when this part appears
 * among its fields.
 */
using TelleTix.Controls.Models;
using TelleTix.Controls.Views;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.DetailsFields
{
    [InputViewTypeAttribite(typeof(QrCodeFormPartView))]
    public class QrCodeFormPart : FormPart
    {
        public QrCodeFormPart()
        {
        }

        public QrCodeFormPart(string qrCodeValue)
        {
            QrCodeValue = qrCodeValue;
        }

        private string qrCodeValue;
        public string QrCodeValue
        {
            get { return qrCodeValue; }
            set { SetProperty(ref qrCodeValue, value, "QrCodeValue"); }
        }

        private string label;
        public string Label 
        {
            get { return label; }
            set { SetProperty(ref label, value, "Label"); }
        }
    }
}
