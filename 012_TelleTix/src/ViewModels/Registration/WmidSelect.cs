using Api.Core;
using App.Utils.Extensions;
using IO.Swagger.Model;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Extensions;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Registration
{
    /// <summary>
    /// Picker item that adds a formatted description string for a registered account ID.
    /// </summary>
    public class RegisteredUserPickerListItem : PickerListItem
    {
        /// <summary>
        /// The account's nick (its ID when it has none) over its ID and levels; it is found by
        /// either, and tapping it hands on the ID.
        /// </summary>
        public RegisteredUserPickerListItem(TalvoTorWebModelsRegistrationRegistrationUser user, System.Action<string> onSelect)
            : base(user.Nick, user.Wmid, user.Wmid, new[] { user.Nick?.ToUpperInvariant(), user.Wmid }, null, onSelect)
        {
            FormattedTextFunc = user.GetCorrListItemTitle;
            WmidDescriptionFormatted = new FormattedString().AddSpan(user.Wmid + "  ", TelleTixSpanStyles.Details);
            WmidDescriptionFormatted.Spans.Add(user.GetCorrLevelsSpan(TelleTixSpanStyles.Details, true));
        }

        FormattedString _wmidDescriptionFormatted;

        public FormattedString WmidDescriptionFormatted
        {
            get => _wmidDescriptionFormatted;
            set => SetProperty(ref _wmidDescriptionFormatted, value);
        }
    }

    /// <summary>
    /// Behaviour comes entirely from PickerPageModel; only the view mapping to the list page and
    /// template selector is set here.
    /// </summary>
    [RegisterViewAttribite(typeof(ListPage<WmidSelectTemplateSelector>))]
    public class WmidSelect : PickerPageModel
    {
    }
}
