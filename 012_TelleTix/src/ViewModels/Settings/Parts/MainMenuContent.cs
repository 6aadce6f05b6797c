/*
 * Builds the menu settings page during LoadData, once the user's available features are known.
 * Each menu item available for those features gets one switch, grouped under a header. Toggling
 * any switch saves the tags of every switched-on item to the client settings at once. The save
 * button is hidden, and SubmitAction does nothing.
 */
using Api.Core;
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.AppMenu;
using TelleTix.Core.Model;
using TelleTix.Core.Settings;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Settings.Parts
{
    //
    // Summary:
    //  Allows to turn off some menu items.
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class MainMenuContent : FormViewModelBase
    {
        private readonly QuaritroClientSettings _sett;
        private readonly QuaritroUserModel _user;

        private readonly List<SwitchField> _items = new List<SwitchField>();


        public MainMenuContent(QuaritroClientSettings sett, QuaritroUserModel user)
        {
            _sett = sett;
            _user = user;

            Title = Resx.SR.Settings_MainMenu_Title;

            SubmitButtonText = Resx.SR.Settings_Permissions_Save;
            MainActionVisible = false;

            DisableForm();
        }

        /// <summary>
        /// Rebuilds the whole list from every switch rather than applying a single change. With
        /// three switches where the first and third are on, two tags are stored.
        /// </summary>
        private void SaveMenu(object sender, EventArgs e)
        {
            var menu = _items.Where(x => x.Value).Select(x => x.Tag).ToArray();

            _sett.EnabledMenuItems = menu;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel af = await _user.AvailableFeatures.Get(mode);

            AddField(
                new SectionHeaderField()
                {
                    Label = Resx.SR.Settings_MainMenu_Content,
                }, 0);

            // The left padding indents the switches under the section header.
            var group = new CompositeFormPart() {  Padding = new Xamarin.Forms.Thickness(10, 0, 0, 0) };

            var current = _sett.EnabledMenuItems;

            foreach (AppMenuItem item in AppMenuHelper.GetAvailable(af))
            {
                // The starting state comes from the stored list and the features. Items that are
                // always enabled are shown but can't be toggled.
                var field = new SwitchField()
                {
                    Label = item.Name,
                    Value = item.IsEnabled(current, af),
                    Tag = item.Tag,
                    ReadOnly = item.IsAlwaysEnabled,
                };

                // Attached after the initializer has set Value, so the initial state is assigned
                // before any handler is subscribed.
                field.Changed += SaveMenu;

                group.AddField(field);
                _items.Add(field);
            }

            AddField(group, 0);
            EnableForm();
        }

        protected override Task SubmitAction()
        {
            return Task.CompletedTask;
        }
    }
}
