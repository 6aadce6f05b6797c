using System.Linq;
using System.Threading.Tasks;
using Resx;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Settings;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Settings.Parts
{
    /// <summary>
    /// Check-in for the signed-in account: periodic location tracking and the location sent with
    /// the account's events. Each switch adds or removes the account's WMID in the client
    /// settings' list that the check-in manager reads.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class CheckIn : FormViewModelBase
    {
        public CheckIn(QuaritroUserModel user, QuaritroClientSettings cs)
        {
            Title = SR.Settings_CheckIn_Title;
            var wmid = user.UserName;

            var periodic = new SwitchField { Label = SR.Settings_CheckIn_EnableHint, Value = cs.EnablePeriodicCheckInWmids.Contains(wmid) };
            periodic.Changed += (s, a) =>
            {
                cs.EnablePeriodicCheckInWmids = Toggle(cs.EnablePeriodicCheckInWmids, wmid, periodic.Value);
                Dialogs.Toast(periodic.Value ? SR.Settings_CheckIn_Enabled : SR.Settings_CheckIn_Disabled, 2000);
            };
            AddField(periodic);

            var events = new SwitchField { Label = SR.Settings_CheckIn_EnableEventLocationTrackingHint, Value = cs.EnableEventCheckInWmids.Contains(wmid) };
            events.Changed += (s, a) =>
            {
                cs.EnableEventCheckInWmids = Toggle(cs.EnableEventCheckInWmids, wmid, events.Value);
                Dialogs.Toast(events.Value ? SR.Settings_CheckInEventLocationTracking_Enabled : SR.Settings_CheckInEventLocationTracking_Disabled, 2000);
            };
            AddField(events);

            // Each switch is saved as it changes, so there is nothing to submit.
            MainActionVisible = false;
        }

        private static string[] Toggle(string[] wmids, string wmid, bool on) =>
            on ? wmids.Union(new[] { wmid }).ToArray() : wmids.Where(x => x != wmid).ToArray();

        protected override Task SubmitAction()
        {
            return Task.CompletedTask;
        }
    }
}
