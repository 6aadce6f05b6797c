/*
 * Base for certificate login implementations. Subclasses pass fixed support and native-management
 * flags to the constructor, the virtual queries return those flags unless they are overridden, and
 * each subclass supplies the login flow in AskCertAndDoLogin.
 */
using System.Threading.Tasks;

namespace TelleTix.Core.Login
{

    public abstract class CertificateLoginBase : ICertificateLogin
    {
        private readonly bool _supported;
        private readonly bool _nativeManaged;

        protected CertificateLoginBase(bool supported, bool nativeManaged)
        {
            _supported = supported;
            _nativeManaged = nativeManaged;
        }

        public abstract Task<LoginResult> AskCertAndDoLogin();

        public virtual bool IsSupported()
        {
            return _supported;
        }

        public virtual bool IsNativeManaged()
        {
            return _nativeManaged;
        }
    }
}
