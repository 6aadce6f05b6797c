/*
 * Builds the settings home screen as one list of entries, each an ActionListItem typed by the
 * settings view model it stands for, with a resource-string label, an icon and a Group name
 * (application, security or system). The constructor only sets the title and grouping flags, and
 * LoadData assembles the whole list in one pass and replaces SourceItems with it. Two entries
 * depend on runtime checks and are null when those checks fail, so the list is filtered before it
 * is published. Two other entries pass a callback that receives the target instance and sets it
 * up.
 */
using App.Core.Settings;
using App.Droid.Services;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.Collections.Generic;
using DynamicData;
using System.Linq;

using TelleTix.Controls.Models.FormFields;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using TelleTix.Extensions;

using TelleTix.ViewModels.SelfInfo;
using TelleTix.ViewModels.TopupFromCard;
using TelleTix.ViewModels.UserDevices;
using TelleTix.ViewModels.Diagnostics;
using TelleTix.ViewModels.Messages;
using TelleTix.ViewModels.Settings.Parts;
using TelleTix.Views;
using Api.Core;

namespace TelleTix.ViewModels.Settings
{
    [RegisterViewAttribite(typeof(TelleTixTilePage))]
    public class ActionIndex : ActionsBase
    {
        /// <summary>
        /// Kept for LoadData, which reads DevMode from it on each load to decide whether the
        /// diagnostics entry is included.
        /// </summary>
        private readonly ICommonClientSettings _sett;

        public ActionIndex(ICommonClientSettings sett) : base(sett)
        {
            _sett = sett;

            Title = Resx.SR.Root_Settings_Title;

            ForceGrouping = true;
            GroupingEnabled = true;
            UpdateType = -1;
        }

        /// <summary>
        /// Builds the list synchronously from fixed entries plus two conditional ones and ignores
        /// the mode argument. Because the list is rebuilt from scratch on every call, a change in
        /// DevMode or in the power-manager check shows up on the next load.
        /// </summary>
        protected override Task LoadData(ApiRequestMode mode)
        {
            var list = new List<DetailsListItemBase>
            {
                new ActionListItem<Interface>(Resx.SR.Settings_Index_Interface)
                {
                    ImagePath = ImageHelper.Settings.Interface,
                    Group = Resx.SR.Settings_Index_Application
                    },
                new ActionListItem<Parts.Chat>(Resx.SR.Settings_Index_Chat)
                {
                    ImagePath = ImageHelper.Settings.Chat,
                    Group = Resx.SR.Settings_Index_Application
                    },
                new ActionListItem<TileMethodsActions>(Resx.SR.Settings_Index_MainMenu, (t, p) =>
                {
                    // The callback gets the TileMethodsActions instance as t, gives it the
                    // main-menu title and seeds its InitialItems with two nested entries, one for
                    // menu content and one for menu counters.
                    t.Title = Resx.SR.Settings_Index_MainMenu;
                    t.InitialItems.Add(new ActionListItem<MainMenuContent>(Resx.SR.Settings_Index_MainMenu_Content)
                    {
                        ImagePath = ImageHelper.Settings.MainMenu
                    });

                    t.InitialItems.Add(new ActionListItem<MainMenuCounters>(Resx.SR.Settings_Index_MainMenu_Counters)
                    {
                        ImagePath = ImageHelper.Actions.MenuCounters
                    });
                })
                {
                    ImagePath = ImageHelper.Settings.MainMenu,
                    Group = Resx.SR.Settings_Index_Application
                },
                new ActionListItem<AndroidWidget>(Resx.SR.Settings_Index_Widget)
                {
                    ImagePath = ImageHelper.Settings.AndroidWidget,
                    Group = Resx.SR.Settings_Index_Application
                },
                new ActionListItem<Storage>(Resx.SR.Settings_Storage_Title)
                {
                    ImagePath = ImageHelper.Actions.Storage,
                    Group = Resx.SR.Settings_Index_Application
                },
                PowersaverHelper.IsPowerManagerInstalled() ? new ActionListItem<Parts.Notifications>(
                    Resx.SR.Settings_Index_Notifications)
                {
                    ImagePath = ImageHelper.Actions.Notifications,
                    Group = Resx.SR.Settings_Index_Application
                } : null,
                _sett.DevMode ? new ActionListItem<DiagIndex>(Resx.SR.Root_Diagnostics_Title)
                {
                    ImagePath = ImageHelper.Actions.Diagnostics,
                    Group = Resx.SR.Settings_Index_Application
                } : null,
                new ActionListItem<AppLock>(Resx.SR.Settings_Index_AppLock)
                {
                    ImagePath = ImageHelper.Settings.AppLock,
                    Group = Resx.SR.Settings_Index_Security
                },
                new ActionListItem<SecurityState>(Resx.SR.Settings_Index_SecurityState)
                {
                    ImagePath = ImageHelper.Settings.SecurityState,
                    Group = Resx.SR.Settings_Index_Security
                },
                new ActionListItem<EmailNotifications>(Resx.SR.Settings_Security_EmailNotifications)
                {
                    ImagePath = ImageHelper.Settings.EmailNotifications,
                    Group = Resx.SR.Settings_Index_Security
                },
                new ActionListItem<UserDevices.List>(Resx.SR.Settings_Index_UserDevices)
                {
                    ImagePath = ImageHelper.Settings.UserDevices,
                    Group = Resx.SR.Settings_Index_Security
                },
                new ActionListItem<Parts.Confirmation>(Resx.SR.Settings_Index_TransactionConfirmation)
                {
                    ImagePath = ImageHelper.Settings.TransactionConfirmation,
                    Group = Resx.SR.Settings_Index_System
                },
                new ActionListItem<CorrPermissions>(Resx.SR.Settings_Index_CorrPermissions)
                {
                    ImagePath = ImageHelper.Settings.CorrPermissions,
                    Group = Resx.SR.Settings_Index_System
                },
                new ActionListItem<Parts.CheckIn>(Resx.SR.Settings_CheckIn_Title)
                {
                    ImagePath = ImageHelper.Actions.CheckIn,
                    Group = Resx.SR.Settings_Index_System
                },
                new ActionListItem<Parts.Credit>(Resx.SR.Settings_Index_Credit)
                {
                    ImagePath = ImageHelper.Settings.Credit,
                    Group = Resx.SR.Settings_Index_System
                },
                new ActionListItem<SbpIndex>(Resx.SR.Settings_SbpIndex_Title)
                {
                    ImagePath = ImageHelper.Actions.Sbp,
                    Group = Resx.SR.Settings_Index_System
                },
                new ActionListItem<ChatIndexType>(Resx.SR.Settings_Index_Support, (t, p) =>
                {
                    // The callback gives the ChatIndexType instance a data source built from a
                    // fixed literal string rather than from any setting.
                    t.DataSource = new ChatInitDataSource("123456789012");
                })
                {
                    ImagePath = ImageHelper.Actions.Support,
                    Group = Resx.SR.Settings_Index_System
                }
            };

            // The conditional entries above are null when the power manager is not installed or
            // DevMode is off, so nulls are dropped here. For example, with DevMode off and the
            // power manager present, the seventeen entries built shrink to sixteen.
            SourceItems.Update(list.Where(x => x != null).ToList());

            // Nothing is awaited, so a completed task meets the override's Task return type.
            return Task.CompletedTask;
        }
    }
}
