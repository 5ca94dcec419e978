using System;
using System.ComponentModel;
using System.Reflection;

namespace ExportDocuments.AppServices.Mappers
{
    public static class ISOCountryCodeHelper
    {
        /// <summary>
        /// Matches the input as a case-insensitive prefix of each code's Description, or of its
        /// name when no Description exists; the first match in enum order wins, so "united" returns
        /// whichever matching code is declared first.
        /// </summary>
        public static string GetCountryCodeFromCountry(this string country)
        {
            var values = Enum.GetValues(typeof(ISOCountryCodes));
            try
            {
                // Null or empty input returns GB without searching.
                if (string.IsNullOrEmpty(country))
                {
                    return ISOCountryCodes.GB.ToString();
                }
                // comparing both strings in lower cases and use of StartsWith method to do an startswith
                var response = Array.Find((ISOCountryCodes[])values, e => ISOCountryCodeHelper.GetDescriptionFromValue(e).ToLower().StartsWith(country.ToLower()));

                // A match on the enum's default member cannot be told apart from no match, so both
                // return GB.
                return response == default(ISOCountryCodes) ? ISOCountryCodes.GB.ToString() : response.ToString();
            }
            catch (Exception)
            {
            }
            // Reached only after an exception in the lookup, which is swallowed and also gives GB.
            return ISOCountryCodes.GB.ToString();
        }

        /// <summary>
        /// Reads the DescriptionAttribute of an enum member, falling back to the member name.
        /// </summary>
        private static string GetDescriptionFromValue<T>(T value) where T : Enum
        {
            var memberInfos = value.GetType().GetField(value.ToString());
            var attributes = Attribute.GetCustomAttribute(memberInfos, typeof(DescriptionAttribute)) as DescriptionAttribute;
            return attributes == null ? value.ToString() : attributes.Description;
        }
    }
}
