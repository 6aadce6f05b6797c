// Stand-in for Rg.Plugins.Popup (Contracts, Services): the popup stack. Pages pushed here get
// their Appearing and Disappearing as they enter and leave the stack.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }

        Task PushAsync(PopupPage page, bool animate = true);

        Task PopAsync(bool animate = true);

        Task PopAllAsync(bool animate = true);

        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    using System;
    using Rg.Plugins.Popup.Contracts;

    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupStackNavigation();

        private sealed class PopupStackNavigation : IPopupNavigation
        {
            private readonly List<PopupPage> _stack = new List<PopupPage>();

            public IReadOnlyList<PopupPage> PopupStack
            {
                get { lock (_stack) return _stack.ToArray(); }
            }

            public Task PushAsync(PopupPage page, bool animate = true)
            {
                lock (_stack)
                {
                    if (_stack.Contains(page))
                        throw new InvalidOperationException("The page has been pushed already.");
                    _stack.Add(page);
                }
                page.SendAppearing();
                return Task.CompletedTask;
            }

            public Task PopAsync(bool animate = true)
            {
                PopupPage top;
                lock (_stack)
                {
                    if (_stack.Count == 0)
                        throw new IndexOutOfRangeException("No page in the popup stack.");
                    top = _stack[_stack.Count - 1];
                }
                return RemovePageAsync(top, animate);
            }

            public async Task PopAllAsync(bool animate = true)
            {
                if (PopupStack.Count == 0)
                    throw new IndexOutOfRangeException("No page in the popup stack.");
                foreach (var page in PopupStack)
                    await RemovePageAsync(page, animate).ConfigureAwait(false);
            }

            public Task RemovePageAsync(PopupPage page, bool animate = true)
            {
                if (page == null)
                    throw new ArgumentNullException(nameof(page));
                lock (_stack)
                {
                    if (!_stack.Remove(page))
                        throw new InvalidOperationException("The page is not in the popup stack.");
                }
                page.SendDisappearing();
                return Task.CompletedTask;
            }
        }
    }
}
