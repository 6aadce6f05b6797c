/*
 * Exposes the purses index view model under the name PursesRootType without adding members or
 * behaviour.
 */
using System;
using App.Core.DevicePlatform;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Core.Settings;

namespace TelleTix
{
    public class PursesRootType : ViewModels.Purses.Index
    {
        /// <summary>
        /// Passes all four dependencies to the base constructor unchanged and in order.
        /// </summary>
        public PursesRootType(QuaritroClientSettings cs, IDevicePlatform device, QuaritroUserModel user, BottomMenuHelper bm)
            : base(cs, device, user, bm)
        {
        }
    }
}
