/*
 * Empty subclasses of the ZXing barcode image and scanner views.
 */
using ZXing.Net.Mobile.Forms;

namespace TelleTix.Controls
{
    public class MyZXingBarcodeImageView : ZXingBarcodeImageView
    {
    }
    
    public class MyZXingScannerView : ZXingScannerView
    {
    }
}
