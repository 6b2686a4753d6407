using System;
using LanguageExt;

namespace NorbeVel.Mobile.Core.Infrastructure.Helpers
{
    /// <summary>
    /// Reads an enum member from its name, ignoring case; anything else, numbers included, is None.
    /// </summary>
    public class EnumParser<T> where T : struct
    {
        private readonly string _value;

        public EnumParser(string value)
        {
            _value = value;
        }

        public Option<T> Parse()
        {
            if (Enum.TryParse(_value, true, out T result) && Enum.IsDefined(typeof(T), result)
                && !int.TryParse(_value, out _))
            {
                return result;
            }

            return Option<T>.None;
        }
    }
}
