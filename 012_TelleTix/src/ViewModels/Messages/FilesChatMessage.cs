/*
 * Builds a chat message item whose attachments are file links taken from the message. The first
 * constructor finds file ids in the message HTML with two patterns, while the second takes
 * ready-made matches. Both keep one entry per file id and add a FileAttachement for each to
 * Attachements. Each attachment's details then load on a thread-pool thread and are applied on the
 * main thread. Context actions are added last.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Controls;
using TelleTix.Core.Model;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
    public class FilesChatMessage : ChatItem
    {
        public ObservableCollection<RepeaterViewCellBase> Attachements { get; } = new ObservableCollection<RepeaterViewCellBase>();

        public bool HasAttachedFiles { get; set; } = false;

        public FilesChatMessage(TalvoTorWebModelsMessagesMessage m, Chat vm, QuaritroUserModel user, double fs) : base(m, user, fs, null, null)
        {
            var files = TelleTix.Core.WmFileFileLinkHandler.Link.Matches(m.HtmlUnsafeText);
            var wmfileLinks = TelleTix.Core.WmFileFileLinkHandler.DownloadRuLink.Matches(m.HtmlUnsafeText);
            // If neither pattern matches, HasAttachedFiles stays false and Attachements stays
            // empty; only the context actions are added.
            if (files.Count > 0 || wmfileLinks.Count > 0)
            {
                HasAttachedFiles = true;
                // Group 4 of each match is the file id. Link matches are listed before
                // DownloadRuLink matches, so when an id appears in both, the first item in its
                // group, from Link, supplies Src.
                var l = new List<FileAttachement>(files.Select(x => new FileMatch(x.Groups[4].Value, 0))
                            .Union(wmfileLinks.Select(x => new FileMatch(x.Groups[4].Value, 1)))
                            .ToList()
                            .GroupBy(x => x.Id)
                            .Select(x =>
                            {
                                var fr = x.First();
                                return new FileAttachement(x.Key, m.CorrWmid, fr.Src);
                            })
                            .ToList());
                Attachements.AddRange(l);
                foreach (var x in l)
                {
                    // Loads are queued rather than awaited, so the constructor returns at once and
                    // attachments fill in as they arrive.
                    ThreadPool.QueueUserWorkItem(async s =>
                    {
                        try
                        {
                            var ds = user.WmFiles.GetFile(x.Id, x.Src);
                            await ds
                                .Load()
                                .ConfigureAwait(false);

                            // Fill and Visible change UI-bound state, so they are set on the main
                            // thread rather than the pool thread.
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                x.Fill(new FileDetails(ds.Data, x.Src), null);
                            });

                        }
                        catch (Exception)
                        {
                            // If the lookup or load fails, the attachment is hidden instead of
                            // being left unfilled.
                            Device.BeginInvokeOnMainThread(() => x.Visible = false);
                        }
                    });
                }
            }

            AddMsgContextActions(vm, m);
        }

        public FilesChatMessage(TalvoTorWebModelsMessagesMessage m, Chat vm, QuaritroUserModel user, List<FileMatch> files, double fs) : base(m, user, fs, null, null)
        {
            HasAttachedFiles = true;

            bool image = true;

            // With exactly one file and a quote that has an image, no attachment is built and
            // image stays true. A null Quote makes the condition true, so attachments are built.
            if (files.Count != 1 || !(Quote?.HasImage ?? false))
            {
                image = false;

                var l = new List<FileAttachement>(
                            files
                            .GroupBy(x => x.Id)
                            .Select(x =>
                            {
                                var fr = x.First();
                                return new FileAttachement(x.Key, m.CorrWmid, fr.Src);
                            })
                            .ToList());

                Attachements.AddRange(l);

                foreach (var x in l)
                {
                    ThreadPool.QueueUserWorkItem(async s =>
                    {
                        try
                        {
                            var ds = user.WmFiles.GetFile(x.Id, x.Src);
                            await ds
                                .Load()
                                .ConfigureAwait(false);

                            Device.BeginInvokeOnMainThread(() =>
                            {
                                x.Fill(new FileDetails(ds.Data, x.Src), null);
                            });

                        }
                        catch (Exception)
                        {
                            Device.BeginInvokeOnMainThread(() => x.Visible = false);
                        }
                    });
                }
            }

            // image tells AddMsgContextActions whether the message was shown as a quoted image.
            AddMsgContextActions(vm, m, image);
        }
    }

}
