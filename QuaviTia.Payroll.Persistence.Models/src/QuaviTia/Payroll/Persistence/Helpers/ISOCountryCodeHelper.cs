/*
 * Converts a country description to the name of its ISO code, and returns GB for empty input, for
 * no match and for any exception.
 */
using System;
using QuaviTia.Payroll.Domain.Core.Model.Enums;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Persistence.Helpers
{
    public static class ISOCountryCodeHelper
    {

        public static string GetCountryCodeFromString(string country)
        {
            Array values = Enum.GetValues(typeof(ISOCountryCodes));
            if (!string.IsNullOrEmpty(country))
            {
                try
                {
                    // Matching compares the description, not the enum name, and ignores case.
                    var result = Array.Find((ISOCountryCodes[])values, e => EnumHelper.GetDescriptionFromValue(e).ToLower() == country.ToLower());
                    // Array.Find returns default when nothing matches, so the enum's default value
                    // counts as no match and yields GB.
                    if (result != default(ISOCountryCodes))
                    {
                        return result.ToString();
                    }
                    else
                    {
                        return ISOCountryCodes.GB.ToString();
                    }
                }
                catch (Exception)
                {
                    //Intentionally left blank
                }

            }
            return ISOCountryCodes.GB.ToString();
        }

    }
}
