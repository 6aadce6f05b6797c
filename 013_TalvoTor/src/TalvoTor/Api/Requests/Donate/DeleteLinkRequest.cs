/*
 * Deletes the donation link named by Id through WmDonateDeleteLinkAsync. The call returns no
 * value, so ExecuteImpl is overridden instead of Execute. The request is marked IRetriableRequest,
 * unlike CreateLinkRequest.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Donate
{
    /// <summary>
    /// Удалить донейт
    /// </summary>
    public class DeleteLinkRequest : ApiRequestContext<IWmDonateApi>, IRetriableRequest
    {
        public DeleteLinkRequest(Guid id)
        {
            Id = id;
        }

        public Guid Id
        {
            get;
            set;
        }

        public override Task ExecuteImpl(IWmDonateApi api)
        {
            return api.WmDonateDeleteLinkAsync(Id);
        }
    }
}
