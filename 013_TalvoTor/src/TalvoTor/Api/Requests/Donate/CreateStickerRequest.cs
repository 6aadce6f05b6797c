/*
 * Holds a link Guid. When it runs against the donate API, it passes that Guid to
 * WmDonateCreateStickerAsync and returns the sticker result. Id has a public setter, so a value
 * assigned after construction is the one sent.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Donate
{
    /// <summary>
    /// Создать ссылку для печати на случай, если стикера нет.
    /// </summary>
    public class CreateStickerRequest : ApiRequestContext<TalvoTorWebModelsWmDonateCreateStickerResult, IWmDonateApi>
    {
        public CreateStickerRequest(Guid id)
        {
            Id = id;
        }

        public Guid Id
        {
            get;
            set;
        }


        public override Task<TalvoTorWebModelsWmDonateCreateStickerResult> Execute(IWmDonateApi api)
        {
            return api.WmDonateCreateStickerAsync(Id);
        }
    }
}
