using System.Threading.Tasks;
using Api.Core;
using App.Core;
using App.Core.Model;
using Resx;
using TalvoTor.Api.Requests.Login;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Login
{
    /// <summary>
    /// The second step of a login from a new device: the server's reason is shown, the chosen
    /// confirmation method (SMS, push, authenticator) is answered, and the confirmed login's
    /// token signs the account in. The callers hand over the WMID, the methods, the operation and
    /// the token type of the first step's result.
    /// </summary>
    [RegisterViewAttribite(typeof(Views.Login.LoginConfirmation))]
    public class LoginConfirmation : ConfirmableFormViewModel
    {
        private readonly AppModel _model;
        private readonly TextDisplayField _wmid;
        private readonly TextDisplayField _reason;

        public string WmidValue { get; set; }
        public string Reason { get; set; }
        public string TokenType { get; set; }

        public LoginConfirmation(AppModel model)
            // No account is signed in yet, so the confirmation runs without a user.
            : base(new ConfirmationActionSource(NoUserModel.Instance), model)
        {
            _model = model;
            Title = SR.LoginConfirmation_Title;

            _wmid = new TextDisplayField { Label = SR.Login_Password_Wmid_Placeholder };
            _reason = new TextDisplayField { Label = SR.Confirmation_Title_Confirmation };
            AddField(_wmid);
            AddField(_reason);
            AddField(Confirmation);
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            _wmid.Value = WmidValue;
            _reason.Value = Reason;
            _reason.Visible = !string.IsNullOrEmpty(Reason);

            await StartConfirmation().ConfigureAwait(false);
        }

        public override async Task CompleteOperation()
        {
            var res = await NoUserModel.Instance.Execute(new ConnectProCompleteRequest(OperationId)).ConfigureAwait(true);

            await Navigation.RemoveAsync(this).ConfigureAwait(true);
            await _model.AddUser(new UserData(res.Token, res.Wmid ?? WmidValue, TokenType, "WMID", res.RefreshToken)).ConfigureAwait(false);
        }
    }
}
