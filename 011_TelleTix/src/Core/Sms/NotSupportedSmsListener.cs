using App.Core.Sms;

namespace TelleTix.Core.Sms
{
    /// <summary>
    /// Used where the device cannot read the SMS it receives (no telephony or SMS retriever): the
    /// user types the code, and both methods do nothing.
    /// </summary>
    public class NotSupportedSmsListener : ISmsListener
    {
        public void Start()
        {
        }

        public void Stop()
        {
        }
    }
}
