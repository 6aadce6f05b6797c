/*
 * Four requests over ISettingsApi read and save the user settings and the credit settings. The two
 * getters take no arguments and carry IRetriableRequest; the two savers do not and return no
 * value. Credit settings use the same model type for reading and for saving, so a model from
 * GetCreditSettingsRequest can be edited and passed to SaveCreditSettingsRequest.
 */
using System.Threading.Tasks;
using Api.Portable.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
    public class ChangeSettingsRequest : ApiRequestContext<ISettingsApi>
    {
        public UserPermissions Permissions { get; set; }

        public ChangeSettingsRequest(UserPermissions permissions)
        {
            Permissions = permissions;
        }

        public override Task ExecuteImpl(ISettingsApi api)
        {
            // Permissions is cast directly to the generated enum, so both enums must keep matching
            // numeric values, and the cast does not reject a value that has no matching member.
            // Only this one field of the save model is set.
            return api.SettingsSaveAsync(new TalvoTorWebModelsSettingsSaveSettingsModel()
            {
                NotCorrespondentPermissions = (TalvoTorWebModelsSettingsSaveSettingsModel.NotCorrespondentPermissionsEnum)Permissions
            });
        }
    }

    public class GetCreditSettingsRequest : ApiRequestContext<TalvoTorWebModelsSettingsCreditSettingsModel, ISettingsApi>, IRetriableRequest
    {
        public override Task<TalvoTorWebModelsSettingsCreditSettingsModel> Execute(ISettingsApi api)
        {
            return api.SettingsGetCreditSettingsAsync();
        }
    }

    public class GetSettingsRequest : ApiRequestContext<TalvoTorWebModelsSettingsSettingsModel, ISettingsApi>, IRetriableRequest
    {
        public override Task<TalvoTorWebModelsSettingsSettingsModel> Execute(ISettingsApi api)
        {
            return api.SettingsGetAsync();
        }
    }

    public class SaveCreditSettingsRequest : ApiRequestContext<ISettingsApi>
    {
        public TalvoTorWebModelsSettingsCreditSettingsModel Model { get; set; }

        public SaveCreditSettingsRequest(TalvoTorWebModelsSettingsCreditSettingsModel model)
        {
            Model = model;
        }

        public override Task ExecuteImpl(ISettingsApi api)
        {
            return api.SettingsSaveCreditSettingsAsync(Model);
        }
    }
}
