using System;
using System.Collections.Generic;
using System.Linq;

namespace NorbeVel.Mobile.Core.Infrastructure.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The items followed by one more.
        /// </summary>
        public static IEnumerable<T> AppendOne<T>(this IEnumerable<T> items, T item)
        {
            foreach (var each in items)
            {
                yield return each;
            }

            yield return item;
        }

        /// <summary>
        /// True for a null sequence or one without items.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> items)
        {
            return items == null || !items.Any();
        }

        /// <summary>
        /// The items changed by apply when the condition holds, else as they are.
        /// </summary>
        public static IEnumerable<T> ApplyIf<T>(this IEnumerable<T> items, bool condition, Func<IEnumerable<T>, IEnumerable<T>> apply)
        {
            return condition ? apply(items) : items;
        }

        /// <summary>
        /// The value under the key, or default when the key is missing.
        /// </summary>
        public static TValue SafeGet<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dictionary, TKey key)
        {
            return dictionary.TryGetValue(key, out var value) ? value : default(TValue);
        }
    }
}
