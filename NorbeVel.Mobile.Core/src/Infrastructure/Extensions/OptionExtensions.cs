using System.Threading.Tasks;
using LanguageExt;

namespace NorbeVel.Mobile.Core.Infrastructure.Extensions
{
    public static class OptionExtensions
    {
        /// <summary>
        /// The value, or default(T) when there is none.
        /// </summary>
        public static async Task<T> UnwrapOrDefaultAsync<T>(this Task<Option<T>> optionTask)
        {
            var option = await optionTask;
            return option.MatchUnsafe(value => value, () => default(T));
        }
    }
}
