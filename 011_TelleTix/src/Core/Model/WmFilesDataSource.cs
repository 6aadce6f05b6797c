/*
 * Gives one user access to the WmFiles API. File and folder listings are served as cached sources
 * keyed by their arguments, while sending, session and read-marking calls go straight to the user
 * model. SendFiles also refreshes recent messages and the chat history with the recipient. The
 * public MarkRead overload decides whether a file needs marking, runs the request on the thread
 * pool, and clears the file's unread flag and its cache only after success.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using App.Core.Model;
using Api.Core;
using IO.Swagger.Model;
using TalvoTor.Api.Core.WmFiles;
using TalvoTor.Api.Requests.WmFiles;
using TelleTix.Core.Caching;
using TelleTix.Core.Http;
using Api.Core.Requests.WmFiles;

namespace TelleTix.Core.Model
{
    public class WmFilesDataSource
    {
        private readonly QuaritroUserModel _user;
        private readonly DataSourceBag _dsBag;

        public CacheableItemDataSource<TalvoTorWebModelsWmFilesFolderContentModel> GetFile(string id, int src = 0, bool read = false)
        {
            // The key holds id and src only, so calls that differ only in read map to the same
            // key. The long MonthValidity entry is cleared by MarkRead for src 0.
            return _dsBag.GetItemDs<TalvoTorWebModelsWmFilesFolderContentModel>($"GetFile_{id}_{src}",
                (a, m) => a.Execute(new GetFileRequest(id){Src = src, Read = read}),
                LoadableData.MonthValidity);
        }

        public CacheableItemDataSource<TalvoTorWebModelsWmFilesFolderModel> CorrTopFiles(string wmid, int count, FileTypeFilters filter)
        {
            // Always requests page 1; the filter goes into the key as its integer value.
            return _dsBag.GetItemDs<TalvoTorWebModelsWmFilesFolderModel>($"CorrTopFiles_{wmid}_{count}_{(int)filter}",
                (a, m) => a.Execute(new GetFolderRequest(1, count) { Id = wmid, FileTypeFilter = filter }),
                LoadableData.PerRequestValidity);
        }

        public CacheableItemDataSource<TalvoTorWebModelsWmFilesFolderModel> FolderFirstPage(string folder, int count, GetFolderRequest.Statuses statuses, FileTypeFilters filter, FolderSortOrders o, SortDirs sort)
        {
            // All six arguments go into the key, so any change in sort, order, status or filter
            // gives a separate entry.
            return _dsBag.GetItemDs<TalvoTorWebModelsWmFilesFolderModel>($"FolderFirstPage_{folder}_{count}_{(int)statuses}_{(int)filter}_{(int)o}_{(int)sort}",
                (a, m) => a.Execute(new GetFolderRequest(1, count) { Id = folder, Status = statuses, FileTypeFilter = filter, Order = o, Dir = sort }),
                LoadableData.PerRequestValidity);
        }

        public WmFilesSessionSource SessionSource { get; }

        public WmFilesDataSource(QuaritroUserModel user, IAsyncCache userCache, IAsyncCache commonCache)
        {
            _user = user;
            _dsBag = new DataSourceBag(userCache, user);
            // One session source is made per data source and kept for its lifetime.
            SessionSource = new WmFilesSessionSource(user);
        }

        public Task<TalvoTorWebModelsMessageCreateResult> SendFile(string id, string wmid)
        {
            return _user.Execute(new SendFileRequest(id, wmid));
        }

        /// <summary>
        /// Отправить несколько файлов
        /// </summary>
        /// <param name="ids">Идентификаторы отправляемых файлов</param>
        /// <param name="wmid">Получатель файлов</param>
        /// <returns></returns>
        public async Task SendFiles(List<string> ids, string wmid)
        {
            await _user.Execute(new SendFilesRequest(ids, wmid)).ConfigureAwait(false);
            // Started without being awaited, so SendFiles does not wait for the recent list to
            // reload.
            _user.RecentMessages.StartBackgroundLoad();
            // Обновить список истории переписки с получателем файлов (чтобы отобразилось в "недавних)
            await _user.Chats.GetHistoryModel(wmid).OnNewItem().ConfigureAwait(false);
        }

        public Task<string> GetSessionId()
        {
            return _user.Execute(new GetSessionIdRequest());
        }

        private async Task MarkRead(string[] ids)
        {
            await _user.Execute(new MarkAsReadRequest(ids)).ConfigureAwait(false);
            foreach (var id in ids)
            {
                // GetFile is called with the default src 0, so only the "GetFile_{id}_0" entry is
                // invalidated; entries for other src values stay.
                GetFile(id).InvalidateCache();
            }
        }

        public void MarkRead(TalvoTorWebModelsWmFilesFolderContentModel f, int src)
        {
            // Marks only unread files viewed with src 0, matching the only cache entry the private
            // overload clears.
            if (f.Unread && src == 0)
            {
                // A file with no sender counts as from someone else and is marked too.
                if (f.Sender?.Wmid != _user.UserName)
                {
                    // Runs in the background and returns at once. Any exception is swallowed, so a
                    // failed request leaves Unread true and a later call tries again.
                    ThreadPool.QueueUserWorkItem(async s =>
                    {
                        try
                        {
                            await MarkRead(new [] { f.Id }).ConfigureAwait(false);
                            // Set only after the request succeeds, on the same model object the
                            // caller passed in.
                            f.Unread = false;
                        }
                        catch (Exception) { }
                    });
                }
            }
        }
    }
}
