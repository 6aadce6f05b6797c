/*
 * Declares three thin subclasses of existing view models; none adds members, and each constructor
 * passes its arguments straight to the base constructor. Each class carries a
 * RegisterViewAttribite naming the page type it is paired with, so only these attributes and the
 * new type names differ from the base classes.
 */
using System;
using App.Core.DevicePlatform;
using App.Core.Model;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Pages;
using TelleTix.Pages.Correspondents;
using TelleTix.ViewModels.Correspondents.Details;
using TelleTix.ViewModels.Messages;
using TelleTix.ViewModels.WmFiles;
using TelleTix.Views.Messages;

namespace TelleTix
{
    [RegisterViewAttribite(typeof(Pages.Correspondents.Profile))]
    public class CorrDetailsIndex : ProfileV2
    {
        /// <summary>
        /// The second parameter, named quaritro, is the device platform passed on as the base
        /// constructor's second argument.
        /// </summary>
        public CorrDetailsIndex(QuaritroUserModel model, IDevicePlatform quaritro) : base(model, quaritro)
        {
        }
    }

    [RegisterViewAttribite(typeof(IndexListPage))]
    public class MesagesIndexType : ViewModels.Messages.Index
    {
        public MesagesIndexType(AppModel model, QuaritroUserModel user, BottomMenuHelper bm, IDevicePlatform device)
            : base(model, user, bm, device)
        {
        }
    }

    [RegisterViewAttribite(typeof(CarouselImageListViewPage))]
    public class FileViewModelType : CarouselImageListViewModel
    {
        public FileViewModelType(TelleTix.Core.WmFiles.IFileDownloader downloader, QuaritroUserModel user, global::App.Core.Share.IShare share) : base(downloader, user, share)
        {
        }
    }
}
