/*
 * Builds the Android notification settings page. When a power manager is detected, it shows intro
 * text naming this app and a button that opens the power-manager settings. Otherwise the page
 * shows only its title. Nothing is submitted.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using App.Droid.Services;
using Android.Content;
using App.ViewModels;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Settings;
using TelleTix.Pages;
using Xamarin.Essentials;

namespace TelleTix.ViewModels.Settings.Parts
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Notifications : FormViewModelBase
    {
        public Notifications()
        {
            Title = Resx.SR.Settings_Notifications_Title;

            if (PowersaverHelper.IsPowerManagerInstalled())
            {
                var context = Platform.AppContext;
                // The app's label, read from the package manager, is substituted into the
                // localized intro text with string.Format.
                var label = string.Format(Resx.SR.Settings_Notifications_Powermanager_Intro, context.ApplicationInfo.LoadLabel(context.PackageManager));
                AddField(new AlertHtmlTextOnlyField() { Label = label }, 0);

                AddField(new SubmitButton()
                {
                    Text = Resx.SR.Settings_Notifications_Powermanager_OpenSettings,
                    Command = new Xamarin.Forms.Command(() =>
                    {
                        PowersaverHelper.OpenSettings();
                    }),
                }, 0);
            }

            // Hides the main action, since the page has nothing to save.
            MainActionVisible = false;
        }

        protected override Task SubmitAction()
        {
            return Task.CompletedTask;
        }
    }
}
