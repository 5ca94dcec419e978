using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The member of <typeparamref name="T"/> that the text names, by the member's name or the
        /// name the API gives it, ignoring case, spaces, hyphens and underscores: "Four Weekly"
        /// and "FOUR_WEEKLY" both give FourWeekly. Null when no member matches.
        /// </summary>
        public static T? ToEnum<T>(this string value) where T : struct
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            var wanted = Normalise(value);
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var apiName = field.GetCustomAttribute<EnumMemberAttribute>()?.Value;
                if (Normalise(field.Name) == wanted || (apiName != null && Normalise(apiName) == wanted))
                {
                    return (T)field.GetValue(null);
                }
            }

            return null;
        }

        private static string Normalise(string value)
        {
            return new string(value.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
        }
    }
}
