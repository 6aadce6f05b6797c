using Api.Core;
using App.Core.Security;
using App.Core.Settings;

namespace TelleTix.Push.Huawei
{
    /// <summary>
    /// Push registration through Huawei: the token the messaging service keeps, sent as a Huawei id.
    /// </summary>
    public class HmsPushService : PushService
    {
        public HmsPushService(ISettingsStorage settings, UserManager um)
            : base(PushTypes.Huawei, settings, um)
        {
        }
    }
}
