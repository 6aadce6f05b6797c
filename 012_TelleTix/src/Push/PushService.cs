using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests.Push;
using App.Core;
using App.Core.Push;
using App.Core.Security;
using App.Core.Settings;
using IO.Swagger.Model;

namespace TelleTix.Push
{
    /// <summary>
    /// Push registration: the token Firebase (or Huawei) hands the messaging service is kept
    /// under TokenKey; registering sends it for every signed-in account (AddRegistrationId).
    /// </summary>
    public class PushService : PushServiceBase
    {
        public const string TokenKey = "fcmToken";

        private readonly ISettingsStorage _settings;
        private readonly UserManager _um;

        public PushService(ISettingsStorage settings, UserManager um)
            : this(PushTypes.GCM, settings, um)
        {
        }

        protected PushService(PushTypes type, ISettingsStorage settings, UserManager um)
            : base(type, settings)
        {
            _settings = settings;
            _um = um;
        }

        protected override Task RegisterImpl()
        {
            var token = _settings.GetString(TokenKey, null);
            return string.IsNullOrEmpty(token) ? Task.CompletedTask : RegIdUpdated(token);
        }

        /// <summary>
        /// The server drops the id with the accounts' sessions; the token stays for the next login.
        /// </summary>
        protected override Task UnregisterImpl() => Task.CompletedTask;

        protected override async Task AddPushRegId(string regId)
        {
            var model = new TalvoTorWebModelsPushAddRegistrationIdModel(regId,
                (TalvoTorWebModelsPushAddRegistrationIdModel.TypeEnum)(int)PushServiceType);
            foreach (var wmid in _um.LoggedWmids)
            {
                await new UserModel(_um.GetUser(wmid), true)
                    .Execute(new AddRegistrationIdRequest(model), false).ConfigureAwait(false);
            }
        }
    }
}
