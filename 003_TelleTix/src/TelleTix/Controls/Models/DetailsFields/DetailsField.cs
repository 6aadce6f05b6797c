/*
 * Defines the row models for a details screen. Each DetailsField holds a label, a formatted value,
 * icon flags and the context menu items that its constructor builds. The copy and share actions
 * resolve the clipboard or share service through Resolver only when they run, so construction does
 * not depend on those services. LabelFormats reflects the actions that were added, and
 * NavigateCommand falls back to the share command. The subclasses only forward their arguments,
 * except UriDetailsField, which also adds URL copying and a tap command that opens the link.
 */
using System;
using App.Core.AppScheme;
using App.Core.DevicePlatform;
using App.Core.IncomingEvents;
using App.Core.Share;
using Resx;
using System.Windows.Input;
using TelleTix;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.DetailsFields
{


    public class DetailsField : ContextActionItem, IHaveNavigateCommand
    {

        /// <summary>
        /// Assigned only when the field is built shareable; it also serves as the fallback for
        /// NavigateCommand.
        /// </summary>
        readonly ICommand _shareCommand;
        LabelFormatIcons _labelFormats;
        ICommand _navigateCommand;


        /// <summary>
        /// Leaves the flags at zero and adds no context actions; QrCodeField and
        /// ImageCollectionField are built through this constructor.
        /// </summary>
        public DetailsField() { }


        public DetailsField(string label, FormattedString value, bool isCopyable = true, bool isShareable = false)
        {
            // The flags are or-ed in, so a field that is both copyable and shareable ends with
            // Copy|Share = 1|2 = 3.
            LabelFormats |= (isCopyable ? LabelFormatIcons.Copy : 0);
            LabelFormats |= (isShareable ? LabelFormatIcons.Share : 0);
            Label = label;
            Value = value;
            if (isCopyable)
            {
                MenuItem mi = new MenuItem();
                mi.Text = SR.TextCell_Copy;
                mi.Command = new Command(() =>
                {
                    var clipboard = Resolver.Resolve<IClipboardService>();
                    // A non-null CopyValue overrides what is copied; otherwise the string form of
                    // Value is copied when the menu item runs.
                    clipboard.CopyToClipboard(CopyValue ?? Value.ToString());
                });
                mi.IconImageSource = CommonImageHelper.Toolbar.Copy;
                AddContextAction(mi);

            }
            if (isShareable)
            {
                _shareCommand = new Command(async () =>
                {
                    var share = Resolver.Resolve<IShare>();
                    await share.Share(GetShareMessage()).ConfigureAwait(false);
                });
                AddContextAction(new MenuItem { Text = SR.Share, Command = _shareCommand, IconImageSource = CommonImageHelper.Toolbar.Share });
            }
        }


        /// <summary>
        /// Virtual so that a subclass can build a different message; this version sends ShareValue,
        /// or Value's string form when ShareValue is null.
        /// </summary>
        protected virtual ShareMessage GetShareMessage()
        {
            return new ShareMessage
            {
                Text = ShareValue ?? Value.ToString()
            };
        }

        string label;

        public string Label
        {
            get { return label; }
            set { SetProperty(ref label, value, "Label"); }
        }


        protected FormattedString val;
        public FormattedString Value
        {
            get { return val; } set { SetProperty(ref val, value, "Value"); }
        }


        /// <summary>
        /// Plain property with no change notification; it is read only when the copy action runs,
        /// so it can still be set after construction.
        /// </summary>
        public string CopyValue
        {
            get;
            set;
        }


        public string ShareValue
        {
            get;
            set;
        }


        void CopyValueExecute()
        {
            var clipboard = Resolver.Resolve<IClipboardService>();
            clipboard.CopyToClipboard(CopyValue ?? Value.ToString());
        }



        async void ShareValueExecute()
        {
            var share = Resolver.Resolve<IShare>();
            await share.Share(GetShareMessage()).ConfigureAwait(false);
        }


        [Flags]
        public enum LabelFormatIcons
        {

            Copy = 1,
            Share = 2,
            Tabbaple = 4,
            Url = 8,
            Edit = 16,
        }


        public LabelFormatIcons LabelFormats
        {
            get
            {
                // The getter writes Tabbaple into the stored flags whenever a navigate command
                // exists, so the bit stays even if the command later becomes null; for example,
                // Copy (1) plus a command gives 5.
                if (NavigateCommand != null)
                {
                    _labelFormats = _labelFormats | LabelFormatIcons.Tabbaple;
                }
                return _labelFormats;
            }
            set { _labelFormats = value; }
        }

        public ICommand NavigateCommand
        {
            // A shareable field with no explicit command shares when tapped, and this fallback
            // also makes LabelFormats report Tabbaple.
            get { return _navigateCommand ?? _shareCommand; }
            set { SetProperty(ref _navigateCommand, value, "NavigateCommand"); }
        }
    }

    public class DetailsFieldWithMarkup : DetailsField
    {
        public DetailsFieldWithMarkup() { }
        public DetailsFieldWithMarkup(string label, FormattedString value, bool isCopyable = false)
            : base(label, value, isCopyable)
        {
        }
    }

    public class DetailsFieldWithHtml : DetailsField
    {

        public DetailsFieldWithHtml() { }
        /// <summary>
        /// The string reaches the base FormattedString parameter through Xamarin.Forms' implicit
        /// conversion; this field is never shareable.
        /// </summary>
        public DetailsFieldWithHtml(string label, string value, bool isCopyable = false)
            : base(label, value, isCopyable)
        {

        }
    }


    public class UriDetailsField : DetailsField
    {
        public string Url { get; set; }

        /// <summary>
        /// When isCopyable is true, the base class also adds its generic copy item, so the row
        /// shows both a copy-value item and a copy-URL item.
        /// </summary>
        public UriDetailsField(string label, FormattedString value, string url, bool isCopyable = false, bool isShareable = false) : base(label, value, isCopyable, isShareable)
        {
            Url = url;
            var mi = new MenuItem();
            mi.Text = SR.Card_Details_CopyUrl;
            mi.Command = new Command(() =>
            {
                var clipboard = Resolver.Resolve<IClipboardService>();
                clipboard.CopyToClipboard(Url);
            });
            // Copy and Url are set regardless of isCopyable, giving 1|8 = 9; Tabbaple (4) joins
            // once NavigateCommand is assigned below, for a total of 13.
            LabelFormats |= LabelFormatIcons.Copy;
            LabelFormats |= LabelFormatIcons.Url;

            AddContextAction(mi);

            NavigateCommand = new Command(async () =>
            {
                var linkHelper = Resolver.Resolve<IAppLinkHelper>();
                // The link is first handed to OpenWithAuth, marked as built-in; only when that
                // call reports the link as not handled is the URL passed to the device platform.
                var linkHandled = await linkHelper.OpenWithAuth(new LinkData(Url, EventSource.BuiltIn));
                if (!linkHandled)
                {
                    var devicePlatform = Resolver.Resolve<IDevicePlatform>();
                    devicePlatform.OpenUri(Url);
                }
            });
        }
    }

}
