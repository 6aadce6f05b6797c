/*
 * Builds the fixed menu of six file-area tiles for a tile page by filling SourceItems once in the
 * constructor. Each tile is typed by the view model it leads to. Four tiles carry a callback that
 * writes a folder id and a localized folder name into the FolderViewModel they receive. The
 * personal and by-contacts tiles pass no callback.
 */
using System.Collections.Generic;
using Api.Core.Requests.WmFiles;
using App.Core.Settings;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using static TelleTix.ImageHelper;
using TelleTix.Pages;
using TelleTix.ViewModels.Messages;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.ViewModels.WmFiles
{
	[RegisterViewAttribite(typeof(TelleTixTilePage))]
	public class Index : ActionsBase
	{
		public Index(ICommonClientSettings sett)
			: base(sett)
		{
			Title = Resx.SR.Files_Index_Title;

			// The personal tile gets no callback, so its FolderViewModel keeps whatever FolderId
			// and FolderName it starts with.
			var items = new List<DetailsListItemBase>
				{
					new ActionListItem<FolderViewModel>(Resx.SR.Files_Index_Personal)
					{
						ImagePath = Files.Folder_Personal
					},
					new ActionListItem<ContactsViewModel>(Resx.SR.Files_Index_ByContacts)
					{
						ImagePath = Files.Folder_ByContacs
					},
					new ActionListItem<FolderViewModel>(Resx.SR.Files_Index_Incoming, (vm, p) =>
						{
							// The folder id here is a fixed lowercase key, not one read from a
							// listing. Outgoing, public and shared follow the same pattern with
							// their own keys.
							vm.FolderId = "incoming";
							vm.FolderName = Resx.SR.Files_Index_Incoming;
						})
					{
						ImagePath = Files.Folder_Incoming,
					},
					new ActionListItem<FolderViewModel>(Resx.SR.Files_Index_Outgoing, (vm, p) =>
						{
							vm.FolderId = "outgoing";
							vm.FolderName = Resx.SR.Files_Index_Outgoing;
						})
					{
						ImagePath = Files.Folder_Outgoing
					},
					new ActionListItem<FolderViewModel>(Resx.SR.Files_Index_Public, (vm, p) =>
						{
							vm.FolderId = "public";
							vm.FolderName = Resx.SR.Files_Index_Public;
						})
					{
						ImagePath = Files.Folder_Public
					},
					new ActionListItem<FolderViewModel>(Resx.SR.Files_Index_Shared, (vm, p) =>
						{
							vm.FolderId = "shared";
							vm.FolderName = Resx.SR.Files_Index_Shared;
						})
					{
						ImagePath = Files.Folder_Shared
					},
				};

			SourceItems.AddRange(items);
		}
	}
}
