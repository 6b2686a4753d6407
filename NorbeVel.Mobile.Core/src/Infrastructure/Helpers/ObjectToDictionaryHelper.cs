using System.Collections.Generic;
using System.Reflection;

namespace NorbeVel.Mobile.Core.Infrastructure.Helpers
{
    public static class ObjectToDictionaryHelper
    {
        /// <summary>
        /// Maps each public property of type T to its value under the property's name; properties
        /// of other types are left out.
        /// </summary>
        public static Dictionary<string, T> ToDictionary<T>(object source)
        {
            var dictionary = new Dictionary<string, T>();
            foreach (var property in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length == 0 && typeof(T).IsAssignableFrom(property.PropertyType))
                {
                    dictionary[property.Name] = (T)property.GetValue(source);
                }
            }

            return dictionary;
        }
    }
}
