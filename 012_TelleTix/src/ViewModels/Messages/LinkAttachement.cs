/*
 * Builds a tappable link preview for a repeater cell from one of three sources: a chat link model,
 * a share view model or a bare URL string. Each constructor sets the same members. It makes the
 * item visible, assigns the inherited Command to open the URL through the resolved IAppInfo, fills
 * the text fields and picks an initial Preview image. It also supplies ImageLoadingErrorCommand,
 * which swaps Preview for a fallback icon. Every property writes through SetProperty, so later
 * changes such as that fallback swap go through the same setter as the initial values.
 */
using System.Windows.Input;
using App.Core.DevicePlatform;
using IO.Swagger.Model;
using TelleTix.Controls;
using TelleTix.Core.Ioc;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
    public class LinkAttachement : RepeaterViewCellBase
    {
        public ICommand ImageLoadingErrorCommand
        {
            get { return imageLoadingErrorCommand; }
            set => SetProperty(ref imageLoadingErrorCommand, value);
        }

        public string Title
        {
            get { return title; }
            set => SetProperty(ref title, value);
        }

        public string Url
        {
            get { return url; }
            set => SetProperty(ref url, value);
        }

        public string Description
        {
            get { return description; }
            set => SetProperty(ref description, value);
        }

        public bool Visible
        {
            get { return visible; }
            set => SetProperty(ref visible, value);
        }

        private ICommand imageLoadingErrorCommand;
        private string title;
        private string url;
        private string description;
        private bool visible;
        
        public LinkAttachement(TalvoTorWebModelsMessagesChatLinkModel item)
        {
            Visible = true;
            Command = new Command(() =>
            {
                // The lambda captures item, so the URL opened is read from item.Url when the
                // command runs, not from this object's Url property.
                Resolver.Resolve<IAppInfo>().OpenUri(item.Url);
            });
            Title = item.GetTitle();
            Url = item.Url;
            Preview = item.GetIcon();
            // When invoked, this replaces the first icon from GetIcon with the model's default
            // icon. Preview's setter runs again with the new image.
            ImageLoadingErrorCommand = new Command(() =>
            {
                Preview = item.GetDefaultIcon();
            });
        }

        public LinkAttachement(TalvoTorWebModelsCaldeTorShareViewModel item)
        {
            Visible = true;
            Command = new Command(() =>
            {
                Resolver.Resolve<IAppInfo>().OpenUri(item.Url);
            });
            Title = item.GetTitle();
            Url = item.Url;
            // Only the share source supplies a Description; the other two constructors leave it
            // null.
            Description = item.Desc;
            Preview = item.GetIcon();
            ImageLoadingErrorCommand = new Command(() =>
            {
                Preview = item.GetDefaultIcon();
            });
        }

        /// <summary>
        /// A bare link has no title or description, so both stay null, and only Url and Preview are
        /// filled.
        /// </summary>
        public LinkAttachement(string link)
        {
            Visible = true;
            Command = new Command(() =>
            {
                Resolver.Resolve<IAppInfo>().OpenUri(link);
            });
            Url = link;
            Preview = link.GetDefaultUrlIcon();
            ImageLoadingErrorCommand = new Command(() =>
            {
                // The fallback is the same GetDefaultUrlIcon call used for the first preview, so
                // on error the preview is recomputed from the same link.
                Preview = link.GetDefaultUrlIcon();
            });
        }

        public ImageSource Preview
        {
            get => preview;
            set => SetProperty(ref preview, value);
        }
        private ImageSource preview;
    }
}
