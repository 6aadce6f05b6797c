/*
 * UserModel built from UserData.NoUser and shared through the static Instance.
 */
using Api.Core;

namespace App.Core
{
    public class NoUserModel : UserModel
    {
        public static NoUserModel Instance { get; } = new NoUserModel();
        public NoUserModel() : base(UserData.NoUser, true)
        {
        }
    }
}
