/*
 * Loads Telepay payment history for the From..To range together with the short contractor list,
 * and passes the payments to the observable Payments list that consumers connect to.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DynamicData;
using Api.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using IO.Swagger.Model;
using TalvoTor.Api.Core.Telepay;

namespace TelleTix.Models.Telepay
{
    public class HistoryModel: Model
    {
        private readonly QuaritroUserModel _user;
        public SourceList<TalvoTorWebModelsTelepayPayment> Payments { get; } = new SourceList<TalvoTorWebModelsTelepayPayment>();
        public List<ShortContractor> Contractors { get; private set; }

        public DateTime To { get; set; }
        public DateTime From { get; set; }

        public HistoryModel(QuaritroUserModel user)
        {
            _user = user;
        }

        /// <summary>
        /// History for the From..To range. Contractors honour CacheOnly but otherwise are always
        /// requested in Default mode, whatever mode is passed in.
        /// </summary>
        public override async Task Load(ApiRequestMode mode)
        {
            // From and To are read here, when the data source is created, so they must be set
            // before Load.
            var ds = _user.Telepay.GetHistory(From, To);
            var contractorTask = _user.Telepay.ShortContractors.Load(mode == ApiRequestMode.CacheOnly ? mode : ApiRequestMode.Default);
            // The history and contractor loads run concurrently. With ConfigureAwait(true), the
            // rest of the method resumes on the captured context before it touches Contractors and
            // Payments.
            await Task.WhenAll(ds.Load(mode), contractorTask).ConfigureAwait(true);
            Contractors = _user.Telepay.ShortContractors.ToList();
            Payments.Update(ds.ToList());
        }
    }
}
