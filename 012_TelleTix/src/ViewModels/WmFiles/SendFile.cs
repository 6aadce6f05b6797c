/*
 * Shows a searchable correspondent list and sends one file to whichever entry the user confirms.
 * The file is identified either by a FileDetails object or by the separate FileId and FileName
 * properties, and File wins when it is set.
 */
using System;
using System.Threading.Tasks;
using TelleTix.Cells;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.WmFiles
{
    [RegisterViewAttribite(typeof(ListPage<TelleTixAvatarTwoRowTemplateSelector>))]
    public class SendFile : CorrSearchModel
    {
        private readonly Core.Model.QuaritroUserModel _user;
        public FileDetails File { get; set; }
        public string FileId { get; set; }
        public string FileName { get; set; }

        public SendFile(Core.Model.QuaritroUserModel user) : base(user, true)
        {
            _user = user;
            Title = Resx.SR.Files_SendFile_Title;
            SearchPlaceholder = Resx.SR.Messages_AddChat_SearchPlaceholder;
        }

        private string GetName()
        {
            // For example, with File null and FileName "a.txt", the result is "a.txt".
            return File?.FileName ?? FileName;
        }

        private string GetId()
        {
            return File?.WmFilesId ?? FileId;
        }

        protected override Command GetNavigateCommand(CorrListItem p)
        {
            return new Core.ApiCallCommand(async () =>
            {
                var name = p.Wmid.GetCorrText(p.Nick);
                // The prompt shows the file name and the correspondent's text. If the user
                // declines, nothing is sent and the page stays open.
                if (await Dialogs.Confirm(string.Format(Resx.SR.Files_SendFile_ConfirmTemplate, GetName(), name), null, null).ConfigureAwait(true))
                {
                    var id = GetId();
                    await _user.WmFiles.SendAndCheckForAuth(id, p.Wmid).ConfigureAwait(true);
                    Dialogs.Toast(Resx.SR.Files_SendFile_FileSent, 2000);
                    // Removes this page from navigation only after the send completes and the
                    // toast is shown.
                    await Navigation.RemoveAsync<SendFile>(this, true).ConfigureAwait(false);
                }
            });
        }
    }
}
