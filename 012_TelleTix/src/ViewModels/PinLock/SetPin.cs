using System;
using System.Threading.Tasks;
using Api.Core;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Logging;
using TelleTix.Core.Security;
using TelleTix.Pages;

namespace TelleTix.ViewModels.PinLock
{
    /// <summary>
    /// Asked right after the first login, while no PIN is set: the same steps as PinLock.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class SetPin : Settings.Parts.PinLock
    {
        public SetPin(PinLockManager pinLock) : base(pinLock)
        {
            Title = SR.Login_SetPin_Title;
        }
    }
}
