/*
 * Sends an edit of one donation link. The Guid and the edit model from the constructor are kept in
 * Id and Model and passed, in that order, to WmDonateEditLinkAsync. Its edit result becomes the
 * request's result.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Donate
{
    /// <summary>
    /// Отредактировать донейт.
    /// </summary>
    public class EditLinkRequest : ApiRequestContext<TalvoTorWebModelsWmDonateEditLinkResult, IWmDonateApi>
    {
        public EditLinkRequest(Guid id, TalvoTorWebModelsWmDonateEditLinkModel model)
        {
            Id = id;
            Model = model;
        }

        public Guid Id
        {
            get;
            set;
        }

        public TalvoTorWebModelsWmDonateEditLinkModel Model
        {
            get;
            set;
        }

        /// <summary>
        /// Id and Model are read only here, so changes made to either property after construction
        /// are what get sent.
        /// </summary>
        public override Task<TalvoTorWebModelsWmDonateEditLinkResult> Execute(IWmDonateApi api)
        {
            return api.WmDonateEditLinkAsync(Id, Model);
        }
    }
}
