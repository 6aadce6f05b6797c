using Api.Core;

namespace App.Core
{
    /// <summary>
    /// A stored user's model for a single call outside the session (another account's counters,
    /// a push answered with no UI, a token revoked at logoff): its requests run through the
    /// background handler chain.
    /// </summary>
    public class BackgroundUserModel : UserModel
    {
        public BackgroundUserModel(UserData ud) : base(ud, true)
        {
        }
    }
}
