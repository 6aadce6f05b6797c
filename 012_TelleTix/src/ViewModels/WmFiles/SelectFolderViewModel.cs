using System;
using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Cells;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Core.WmFiles;
using TelleTix.Pages;

namespace TelleTix.ViewModels.WmFiles
{
	/// <summary>
	/// Picks a folder of the user's files: only folders are listed, a tap goes into one, and the
	/// main action hands the folder shown to OnOk and closes the picker.
	/// </summary>
	[RegisterViewAttribite(typeof(InfiniteScrollListPage<TelleTixAvatarTwoRowTemplateSelector>))]
	public class SelectFolderViewModel : FolderViewModel
	{
		public Func<string, Task> OnOk { get; set; }

		public SelectFolderViewModel(QuaritroUserModel user, IFileUploader uploader)
			: base(user, uploader)
		{
			FolderOnly = true;
			Title = Resx.SR.Files_Index_FolderSelectorTitle;
			AddMainAction(Resx.SR.Files_Index_FolderSelectorTitle, CommonImageHelper.Fab.Ok, new ApiCallCommand(async () =>
			{
				await Navigation.RemoveOfType<SelectFolderViewModel>().ConfigureAwait(true);
				if (OnOk != null)
					await OnOk(FolderId).ConfigureAwait(false);
			}));
		}

		protected override ListItem CreateItem(TalvoTorWebModelsWmFilesFolderContentModel x)
		{
			return new ListItem(Model, x, i => Navigation.PushAsync<SelectFolderViewModel>((v, page) =>
			{
				v.FolderId = x.Id;
				v.FolderName = x.Name;
				v.OnOk = OnOk;
			}));
		}
	}
}
