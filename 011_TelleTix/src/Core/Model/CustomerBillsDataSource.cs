/*
 * Holds a cached list of customer bills, passing LoadableData.ListValidity and a true flag to the
 * base constructor. Hide awaits the hide request and then invalidates, and the override sets
 * UpdateTimes before the base invalidation.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using App.Core.Model;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TalvoTor.Api.Requests.Telepay;
using Xamarin.Forms;

namespace TelleTix.Core.Model
{
    public class CustomerBillsDataSource : CacheableListDataSource<TalvoTorWebModelsTelepayCustomerBill>
    {
        public CustomerBillsDataSource(IAsyncCache cache, QuaritroUserModel user)
            : base(cache, user, (a, m) => a.Execute(new GetCustomerBillsRequest(), false), LoadableData.ListValidity, true)
        {
        }

        /// <summary>
        /// The unsubscribe flag defaults to false and is set on the request through its
        /// initializer. A request that throws skips the invalidation.
        /// </summary>
        public async Task Hide(int id, bool unsubscribe = false)
        {
            await User.Execute(new HideCustomerBillRequest(id) { Unsubscribe = unsubscribe }, false)
                .ConfigureAwait(false);
            InvalidateCache();
        }

        public override void InvalidateCache()
        {
			UpdateTimes.SetTime(400);
            base.InvalidateCache();
        }
    }
}
