/*
 * Observable holder for two pieces of authorization state, the IsInCorrList flag and the user's
 * permissions, where both setters go through the base SetProperty helper.
 */
using Api.Portable.Core;
using TelleTix.Core;

namespace TelleTix.ViewModels
{
    public class AuthState : ObservableObject
    {
        public bool IsInCorrList
        {
            get { return isInCorrList; }
            set => SetProperty(ref isInCorrList, value);
        }

        public UserPermissions Permissions
        {
            get => permissions; 
            set => SetProperty(ref permissions, value);
        }
        private bool isInCorrList;
        private UserPermissions permissions;
    }
}
