/*
 * Option bag for the complex confirmation page that Confirm(ConfirmConfig) pushes. Every property
 * starts at its type default, except CloseWhenBackgroundIsClicked, which starts true.
 */
using System.IO;

namespace TelleTix.Core.Popup
{
    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string HtmlTitle { get; set; }
        public bool CheckBox { get; set; }
        public bool CloseWhenBackgroundIsClicked { get; set; } = true;
        public Stream Image { get; set; }
        public bool Input { get; set; }
        public string InputLabel { get; set; }
        public string CbLabel { get; set; }
        public string YesLabel { get; set; }
        public string NoLabel { get; set; }

    }
}
