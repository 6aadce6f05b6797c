/*
 * Wraps the base list load for purses so that, after every load, it recomputes whether a show/hide
 * toggle for zero-amount purses makes sense.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core;
using App.Core.Model;
using TalvoTor.Api.Core;

namespace TelleTix.Core.Model
{
    public class CommonPursesDataSource : ListDataSource<CommonPurse>
    {
        private bool _canHideEmpty;

        public CommonPursesDataSource(QuaritroUserModel user, Func<UserModel, ApiRequestMode, Task<List<CommonPurse>>> func)
            : base(user, func)
        {
        }

        /// <summary>
        /// Есть ли смысл предоставить пользователю опцию показывать/скрывать нулевые кошельки
        /// </summary>
        public bool CanHideEmpty { get => _canHideEmpty; set => SetProperty(ref _canHideEmpty, value); }

        public override async Task Load(ApiRequestMode mode = ApiRequestMode.Default)
        {
            await base.Load(mode).ConfigureAwait(false);
            // True only when zero and non-zero amounts both occur: amounts {0, 5} give true, while
            // {0, 0}, {3, 5} or an empty list give false.
            CanHideEmpty = Items.Any(x => x.Amount == 0) && Items.Any(x => x.Amount != 0);
        }
    }
}
