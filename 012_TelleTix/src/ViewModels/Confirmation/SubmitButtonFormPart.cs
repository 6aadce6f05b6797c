/*
 * Confirms by manual approval with no user input. Init only requests a ManualConfirm initiation
 * and stores the returned confirmation id.
 */
using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core.Exceptions;
using App.Core.VendorChecks;
using IO.Swagger.Model;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Attributes;
using TelleTix.Core.Dialogs;
using TelleTix.Core.EnumPush;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Core.Security;
using TelleTix.Core.Tracking;

namespace TelleTix.ViewModels.Confirmation
{
    [InputViewTypeAttribite(typeof(Controls.Views.CompositeFormPartView))]
    public class SubmitButtonFormPart : ConfirmationMethodFormPartBase
    {
        public SubmitButtonFormPart(ConfirmationActionSource ds) : base(ds, null)
        {
            Visible = false;
            // The answer field holds a fixed value and is not added with AddField, so it is never
            // shown.
            Answer = new InputField();
            Answer.Visible = false;
            Answer.Value = "12345";
        }

        public override async Task<bool> Init()
        {
            var r = await Initiate(ConfirmationMethods.ManualConfirm);
            ConfirmationId = r.ConfirmationId;
            return true;
        }
    }
}
