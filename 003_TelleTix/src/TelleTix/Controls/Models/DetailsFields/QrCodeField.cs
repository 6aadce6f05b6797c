/*
 * A details row that carries only a QR code string, with change notification; because it uses the
 * parameterless base constructor, it has no label, flags or menu actions.
 */
namespace TelleTix.Controls.Models.DetailsFields
{
	public class QrCodeField : DetailsField
    {
        public QrCodeField() { }

        public QrCodeField(string qrCodeValue)
        {
            QrCodeValue = qrCodeValue;
        }

        private string qrCodeValue;
        public string QrCodeValue
        {
            get { return qrCodeValue; }
            set { SetProperty(ref qrCodeValue, value, "QrCodeValue"); }
        }
    }
}
