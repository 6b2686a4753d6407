/*
 * Wraps a Xamarin.Forms INavigation so that a view model loads its data only after its page is on
 * screen. Each push or pop first awaits the wrapped navigation, then hands the page now on top to
 * InitializeAsync. InitializeAsync unwraps a NavigationPage to its current page and runs the view
 * model's InitializeAsync while IsInitialized is false. The decorator keeps no state of its own:
 * the stacks it reads belong to the wrapped navigation.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.Infrastructure.Navigation
{
    /// <summary>
    /// Passes every call on to the wrapped navigation and, once a page has become the visible one,
    /// initializes its view model if that needs it and has not been initialized yet.
    /// </summary>
    public class NavigationDecorator : INavigation
    {
        private readonly INavigation _navigation;

        public NavigationDecorator(INavigation navigation)
        {
            _navigation = navigation;
        }

        public IReadOnlyList<Page> NavigationStack => _navigation.NavigationStack;

        public IReadOnlyList<Page> ModalStack => _navigation.ModalStack;

        /// <summary>
        /// Initializes the page already on top of the wrapped stack.
        /// </summary>
        public Task InitializeNavigationAsync() => InitializeVisiblePageAsync();

        public void InsertPageBefore(Page page, Page before) => _navigation.InsertPageBefore(page, before);

        public void RemovePage(Page page) => _navigation.RemovePage(page);

        public Task<Page> PopAsync() => PopAsync(true);

        public async Task<Page> PopAsync(bool animated)
        {
            var page = await _navigation.PopAsync(animated);
            await InitializeVisiblePageAsync();
            return page;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public async Task<Page> PopModalAsync(bool animated)
        {
            var page = await _navigation.PopModalAsync(animated);
            await InitializeVisiblePageAsync();
            return page;
        }

        public Task PopToRootAsync() => PopToRootAsync(true);

        public async Task PopToRootAsync(bool animated)
        {
            await _navigation.PopToRootAsync(animated);
            await InitializeVisiblePageAsync();
        }

        public Task PushAsync(Page page) => PushAsync(page, true);

        public async Task PushAsync(Page page, bool animated)
        {
            await _navigation.PushAsync(page, animated);
            await InitializeAsync(page);
        }

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        public async Task PushModalAsync(Page page, bool animated)
        {
            await _navigation.PushModalAsync(page, animated);
            await InitializeAsync(page);
        }

        /// <summary>
        /// The top modal page wins over the navigation stack, so with a modal open, popping the
        /// navigation stack initializes the modal page. With both stacks empty, the page is null
        /// and nothing runs.
        /// </summary>
        private Task InitializeVisiblePageAsync() =>
            InitializeAsync(ModalStack.LastOrDefault() ?? NavigationStack.LastOrDefault());

        private static async Task InitializeAsync(Page page)
        {
            // A NavigationPage holds a stack of its own, so its current page carries the view
            // model to check.
            if (page is NavigationPage navigationPage)
            {
                page = navigationPage.CurrentPage;
            }

            if (page?.BindingContext is IInitializationRequiringViewModel viewModel && !viewModel.IsInitialized)
            {
                // The bool result is ignored and nothing can cancel the call; the push or pop task
                // completes only once initialization does.
                await viewModel.InitializeAsync(CancellationToken.None);
            }
        }
    }
}
