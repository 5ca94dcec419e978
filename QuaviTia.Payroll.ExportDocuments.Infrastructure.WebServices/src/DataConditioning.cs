/*
 * Extension helpers that turn nullable doubles into rounded nullable decimals and derive a
 * repeatable GUID string from text. The mapping code uses them to condition values before they are
 * sent.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices;

public static class DataConditioning
{
    /// <summary>
    /// Null stays null. Otherwise the value is rounded to two places with midpoints away from zero,
    /// so 0.125 becomes 0.13. The double-to-decimal cast throws for NaN or for values beyond
    /// decimal range.
    /// </summary>
    internal static decimal? RoundDecimal(this double? value)
    {
        if (value != null)
            value = Math.Round(value.Value, 2, MidpointRounding.AwayFromZero);

        return (decimal?)value;
    }

    internal static decimal? RoundDecimal(this double? value, int significantNumbers)
    {
        if (value != null)
            value = Math.Round(value.Value, significantNumbers, MidpointRounding.AwayFromZero);

        return (decimal?)value;
    }

    internal static string ToGuid(this string src)
    {
        var hashable = Encoding.UTF8.GetBytes(src);
        var hasher = new SHA1CryptoServiceProvider();
        var hashed = hasher.ComputeHash(hashable);
        // SHA-1 yields 20 bytes, and only the first 16 are kept to fill a Guid. Equal input text
        // therefore always gives the same identifier.
        Array.Resize(ref hashed, 16);
        return new Guid(hashed).ToString();
    }
}
