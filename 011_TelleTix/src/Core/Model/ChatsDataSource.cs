/*
 * Supplies chat screens with one user's data: per-counterpart model objects, plus direct fetches
 * of messages, invoices and transactions. GetHistoryModel and GetTypingState get their objects
 * from a DataSourceBag, keyed by the method name and the wmid. Every other method builds a request
 * object and passes it to the user model's Execute, with the expected result type and the API
 * interface as type arguments. The constructor creates the bag and the text storage from the same
 * cache that each history model later receives.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Requests;
using TalvoTor.Api.Requests.Transactions;
using App.Core.Model;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TelleTix.Core.Chat;

namespace TelleTix.Core.Model
{
    public class ChatsDataSource
    {
        /// <summary>
        /// The same cache is handed to the bag, to the text storage and to every history model
        /// built here.
        /// </summary>
        private readonly IAsyncCache _userCache;
        private readonly QuaritroUserModel _user;
        private readonly DataSourceBag _dsBag;
        private readonly IQuaritroPlatform _quaritro;


        /// <summary>
        /// Created once in the constructor from the user cache; it has no setter, so it stays the
        /// same object for the life of this source.
        /// </summary>
        public ChatTextStorage TextStorage { get; }


        public ChatHistoryModel GetHistoryModel(string wmid)
        {
            // The key joins the method name and the wmid. For example, wmid "A" gives
            // "GetHistoryModel_A" here and "GetTypingState_A" below, so the two kinds of object
            // for one wmid never share a key.
            return _dsBag.GetOrCreate($"GetHistoryModel_{wmid}", () =>
            {
                return new ChatHistoryModel(wmid, _userCache, _user, _quaritro);
            });
        }


        public WmSignalTypingState GetTypingState(string wmid)
        {
            return _dsBag.GetOrCreate($"GetTypingState_{wmid}", () =>
            {
                // The typing state is bound to whatever _user.Notifications.WmSignal holds at the
                // moment the factory runs.
                return new WmSignalTypingState(wmid, _user.Notifications.WmSignal);
            });
        }


        public Task<List<TalvoTorWebModelsMessagesMessage>> GetChatHistory(string wmid, long id, int count)
        {
            // Older messages are requested by message id and count, while the invoice and
            // transaction histories below go by date and count.
            return _user.Execute<List<TalvoTorWebModelsMessagesMessage>, IO.Swagger.Api.IMessagesApi>(
                new GetChatHistoryRequest(wmid, id, count));
        }


        public Task<List<TalvoTorWebModelsInvoice>> GetInInvoiceHistory(string wmid, DateTime date, int count)
        {
            // Incoming and outgoing invoice requests share the class name
            // GetInvoicesBeforeRequest, so the namespace is written out. The wmid is set as a
            // property after construction, not passed to the constructor.
            return _user.Execute<List<TalvoTorWebModelsInvoice>, IO.Swagger.Api.IIncomingInvoicesApi>(
                new TalvoTor.Api.Requests.IncomingInvoices.GetInvoicesBeforeRequest(date, count) { Wmid = wmid });
        }


        public Task<List<TalvoTorWebModelsTransactionsTransaction>> GetTransHistory(string wmid, DateTime date, int count)
        {
            return _user.Execute<List<TalvoTorWebModelsTransactionsTransaction>, IO.Swagger.Api.ITransactionsApi>(
                new GetTransactionsBeforeRequest(date, count) { Wmid = wmid });
        }


        public Task<List<TalvoTorWebModelsInvoice>> GetOutInvoiceHistory(string wmid, DateTime date, int count)
        {
            return _user.Execute<List<TalvoTorWebModelsInvoice>, IO.Swagger.Api.IOutgoingInvoicesApi>(
                new TalvoTor.Api.Requests.OutgoingInvoices.GetInvoicesBeforeRequest(date, count) { Wmid = wmid });
        }


        /// <summary>
        /// New messages are asked for after a message id, while new invoices and transactions below
        /// take a list of chat state models instead.
        /// </summary>
        public Task<List<TalvoTorWebModelsMessagesMessage>> GetNewChatMessages(string wmid, long id)
        {
            return _user.Execute<List<TalvoTorWebModelsMessagesMessage>, IO.Swagger.Api.IMessagesApi>(
                new GetNewChatMessagesRequest(wmid, id));
        }


        public Task<List<TalvoTorWebModelsInvoice>> GetNewInInvoices(string wmid, List<TalvoTorWebModelsChatChatStateModel> items)
        {
            // The state list goes to the request unchanged; no check for null or empty is made
            // here.
            return _user.Execute<List<TalvoTorWebModelsInvoice>, IO.Swagger.Api.IIncomingInvoicesApi>(
                new TalvoTor.Api.Requests.IncomingInvoices.GetNewRequest(wmid, items));
        }


        public Task<List<TalvoTorWebModelsTransactionsTransaction>> GetNewTrans(string wmid, List<TalvoTorWebModelsChatChatStateModel> items)
        {
            return _user.Execute<List<TalvoTorWebModelsTransactionsTransaction>, IO.Swagger.Api.ITransactionsApi>(
                new GetNewRequest(wmid, items));
        }


        public Task<List<TalvoTorWebModelsInvoice>> GetNewOutInvoices(string wmid, List<TalvoTorWebModelsChatChatStateModel> items)
        {
            return _user.Execute<List<TalvoTorWebModelsInvoice>, IO.Swagger.Api.IOutgoingInvoicesApi>(
                new TalvoTor.Api.Requests.OutgoingInvoices.GetNewRequest(wmid, items));
        }


        public ChatsDataSource(IQuaritroPlatform quaritro, IAsyncCache userCache, QuaritroUserModel user)
        {
            _userCache = userCache;
            _user = user;
            _quaritro = quaritro;
            // The bag receives both the cache and the user, so it has the same user as the Execute
            // calls above.
            _dsBag = new DataSourceBag(userCache, user);
            TextStorage = new ChatTextStorage(userCache);
        }
    }
}
