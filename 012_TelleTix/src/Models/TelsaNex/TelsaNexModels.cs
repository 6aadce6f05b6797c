/*
 * Models for the TelsaNex exchange screens. Each Load starts the data-source loads it needs from
 * the user's TelsaNex object, awaits them together, then copies the results into SourceList
 * properties that views observe. Id, CounterId, QueryId, PurseFilter and OnlyActive must be set
 * before Load, because they are read only while Load builds its data sources. Several models also
 * fill Tools with exchange types, and three of them throw ViewModelInitException when the loaded
 * queries are missing.
 */
using TelleTix.Core.Model;
using TelleTix.Extensions;
using App.Core.Exceptions;
using Api.Core;
using System.Linq;
using System.Threading.Tasks;
using DynamicData;
using App.Core.Model;
using Xamarin.Forms;
using System;
using System.Collections.Generic;

using md = IO.Swagger.Model;

namespace TelleTix.Models.TelsaNex
{
    public class MyCounterQueriesModel : Model
    {
        private readonly QuaritroUserModel _user;
        public SourceList<md.TalvoTorWebModelsTelsaNexMyCounterQueryModel> Queries { get; } = new SourceList<md.TalvoTorWebModelsTelsaNexMyCounterQueryModel>();
        public SourceList<md.TalvoTorWebModelsTelsaNexExchangeTypeModel> Tools { get; } = new SourceList<md.TalvoTorWebModelsTelsaNexExchangeTypeModel>();

        public MyCounterQueriesModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            // Both loads run at the same time, and Tools is read only after both have finished.
            var queriesTask = _user.TelsaNex.MyCounterQueries.Load(mode);
            var toolsTask = _user.TelsaNex.Tools.Load(mode);

            await Task.WhenAll(queriesTask, toolsTask).ConfigureAwait(true);

            var data = _user.TelsaNex.MyCounterQueries.Data;
            // A null result or a null Queries list stops Load before either list is touched, so
            // their previous contents stay in place.
            if (data?.Queries == null)
                throw new ViewModelInitException(null);

            Tools.Update(_user.TelsaNex.Tools.ToList());
            Queries.Update(data.Queries);
        }
    }

    public class MyQueriesModel : Model
    {
        private readonly QuaritroUserModel _user;
        public SourceList<md.TalvoTorWebModelsTelsaNexMyQueryModel> Queries { get; } = new SourceList<md.TalvoTorWebModelsTelsaNexMyQueryModel>();
        public SourceList<md.TalvoTorWebModelsTelsaNexExchangeTypeModel> Tools { get; } = new SourceList<md.TalvoTorWebModelsTelsaNexExchangeTypeModel>();
        /// <summary>
        /// Null or empty means no purse filter; any other value must parse as an int.
        /// </summary>
        public string PurseFilter { get; set; } = null;
        public bool OnlyActive { get; set; }

        public MyQueriesModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            var type = OnlyActive ? TalvoTor.Api.Core.TelsaNex.QueryTypes.PaidButNotRedeemed : TalvoTor.Api.Core.TelsaNex.QueryTypes.All;
            // For example, "12" gives 12, while "" or null gives no filter; int.Parse throws on
            // non-numeric text.
            int? id = !string.IsNullOrEmpty(PurseFilter) ? int.Parse(PurseFilter) : (int?)null;
            var ds = _user.TelsaNex.GetMyQueries(id, type);

            // Tools are fetched only while the list is still empty. Once filled, they are kept
            // across later loads, so a reload does not refresh them.
            var updateTools = Tools.Count == 0;
            var toolsTask = updateTools
                ? _user.TelsaNex.Tools.Load(mode)
                : Task.CompletedTask;

            await Task.WhenAll(ds.Load(mode), toolsTask).ConfigureAwait(true);

            var data = ds.Data;
            if (data?.Queries == null)
                throw new ViewModelInitException(null);

            if (updateTools)
                Tools.Update(_user.TelsaNex.Tools.ToList());

            Queries.Update(data.Queries);
        }
    }

    public class QueryRowModel : BindableObject
    {
        /// <summary>
        /// Either side may be null when the two query lists differ in length.
        /// </summary>
        public md.TalvoTorWebModelsTelsaNexQueryModel Query { get; set; }
        public md.TalvoTorWebModelsTelsaNexQueryModel CounterQuery { get; set; }

        public QueryRowModel(md.TalvoTorWebModelsTelsaNexQueryModel q, md.TalvoTorWebModelsTelsaNexQueryModel cq)
        {
            Query = q;
            CounterQuery = cq;
        }
    }

    public class QueriesSingleModel : Model
    {
        private readonly QuaritroUserModel _user;
        /// <summary>
        /// Holds the same entries as Queries.Queries, exposed as an observable list.
        /// </summary>
        public SourceList<md.TalvoTorWebModelsTelsaNexQueryModel> Items { get; } = new SourceList<md.TalvoTorWebModelsTelsaNexQueryModel>();

        public QueriesSingleModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public int Id { get; set; }
        public md.TalvoTorWebModelsTelsaNexQueriesModel Queries { get; set; }

        public override async Task Load(ApiRequestMode mode)
        {
            var toolDs = _user.TelsaNex.GetQueries(Id);

            await toolDs
                .Load(mode).ConfigureAwait(true);

            this.Queries = toolDs.Data;
            // A null Data makes this line throw a NullReferenceException.
            Items.Update(toolDs.Data.Queries);
        }
    }

    public class QueriesModel : Model
    {
        private readonly QuaritroUserModel _user;
        public SourceList<QueryRowModel> Items { get; } = new SourceList<QueryRowModel>();

        public QueriesModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public int Id { get; set; }
        public int CounterId { get; set; }

        public override async Task Load(ApiRequestMode mode)
        {
            // Both sides load at the same time with the same mode, and neither result is checked
            // for null.
            var toolDs = _user.TelsaNex.GetQueries(Id);
            var cToolDs = _user.TelsaNex.GetQueries(CounterId);


            await Task
                .WhenAll(toolDs.Load(mode), cToolDs.Load(mode)).ConfigureAwait(true);

            var qs = toolDs.Data.Queries.ToList();
            var cqs = cToolDs.Data.Queries.ToList();

            // Rows are paired by index. With 3 queries and 1 counter query, count is 3, and rows 1
            // and 2 get a null CounterQuery.
            int count = Math.Max(qs.Count, cqs.Count);
            var arr = new List<QueryRowModel>(count);
            for (int i = 0; i < count; ++i)
            {
                var row = new QueryRowModel(i < qs.Count ? qs[i] : null, i < cqs.Count ? cqs[i] : null);
                arr.Add(row);
            }
            Items.Update(arr);
        }
    }


    public class QueryCounterQueriesModel : Model
    {
        private readonly QuaritroUserModel _user;
        public SourceList<md.TalvoTorWebModelsTelsaNexCounterQueryModel> Queries { get; } = new SourceList<md.TalvoTorWebModelsTelsaNexCounterQueryModel>();
        public SourceList<md.TalvoTorWebModelsTelsaNexExchangeTypeModel> Tools { get; } = new SourceList<md.TalvoTorWebModelsTelsaNexExchangeTypeModel>();
        public QueryCounterQueriesModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public int QueryId { get; set; }

        public override async Task Load(ApiRequestMode mode)
        {
            // queriesTask holds the data source, not a task. Its Load call is made inside WhenAll
            // below, so it runs alongside the tools load.
            var queriesTask = _user.TelsaNex.GetCounterQueries(QueryId);
            var toolsTask = _user.TelsaNex.Tools.Load(mode);

            await Task.WhenAll(queriesTask.Load(mode), toolsTask).ConfigureAwait(true);

            var data = queriesTask.Data;
            if (data?.Queries == null)
                throw new ViewModelInitException(null);

            // Tools are reloaded on every Load here, unlike MyQueriesModel, which loads them only
            // once.
            Tools.Update(_user.TelsaNex.Tools.ToList());
            Queries.Update(data.Queries);
        }
    }
}
