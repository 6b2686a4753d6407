using System.Threading;
using System.Threading.Tasks;

namespace NorbeVel.Mobile.Core.Infrastructure.Navigation
{
    /// <summary>
    /// A view model that loads its data once its page is shown; NavigationDecorator runs
    /// InitializeAsync while IsInitialized is false.
    /// </summary>
    public interface IInitializationRequiringViewModel
    {
        bool IsInitialized { get; }

        Task<bool> InitializeAsync(CancellationToken cancellationToken);
    }
}
