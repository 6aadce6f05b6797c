/*
 * Chat message view model for a message carrying a single file. The attachment is created from the
 * file id at once, and its details are loaded on a thread-pool thread and applied on the main
 * thread.
 */
namespace TelleTix.ViewModels.Messages
{
  using System;
  using System.Threading;
  using System.Threading.Tasks;
  using IO.Swagger.Model;
  using global::App.Core.Model;
  using TelleTix.ViewModels.WmFiles;
  using TelleTix.Core.Model;
  using TelleTix.Core.WmFiles;
  using Xamarin.Forms;
  using Xamarin.Forms.Internals;
  using TelleTix.Core.Chat;
  using global::App.Extensions;
  using TelleTix.Extensions;
  using TelleTix.Controls;
  using Resx;

  public class SingleFileChatMessage : ChatItem
  {
    /// <summary>
    /// Opens the send-file page with this file's name and id when the loaded details allow
    /// forwarding. If the details are missing or disallow it, the base forwarding runs.
    /// </summary>
    protected override Task Forward()
    {
      if (Attachement.Item?.CanForward ?? false)
      {
        return Navigation.PushAsync<SendFile>((v, p) =>
        {
          v.FileName = Attachement.Item.FileName;
          v.FileId = Attachement.Item.WmFilesId;
        });
      }


      return base.Forward();
    }

    public FileAttachement Attachement { get; set; }
    public SingleFileChatMessage(TalvoTorWebModelsMessagesMessage m, Chat vm, QuaritroUserModel user, FileMatch file, double fs) : base(m, user, fs)
    {
      Attachement = new FileAttachement(file.Id, m.CorrWmid, file.Src);
      Text = null;
      AddMsgContextActions(vm, m, false);
      // Captures the attachment once, so the later main-thread updates target that instance.
      ThreadPool.QueueUserWorkItem(async x =>
        {
          var attch = Attachement;
          if (attch == null)
            return;
          try
          {
            var ds = user.WmFiles.GetFile(attch.Id, attch.Src, true);
            await ds.Load().ConfigureAwait(false);
            Device.BeginInvokeOnMainThread(() =>
            {
              // The description becomes the message text only when it is non-empty and not just
              // the id. Fill is then told to skip it, so the attachment clears its own
              // Description.
              if (!string.IsNullOrEmpty(ds.Data.Description) && ds.Data.Description != ds.Data.Id)
                Text = ds.Data.Description;
              attch.Fill(new FileDetails(ds.Data, attch.Src), skipDescription: true);
            });
          }
          catch (Exception)
          {
            // On a load failure, the attachment is hidden rather than left in its loading state.
            Device.BeginInvokeOnMainThread(() =>
            {
              attch.Visible = false;
            });

          }

        });



    }
  }

}
