/*
 * Turns a string into a repeatable GUID-formatted text by SHA-1 hashing its UTF-8 bytes, so equal
 * inputs always give equal GUIDs.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
    public static class DataConditioning
    {
        internal static string ToGuid(this string src)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(src);
            var hasher = new SHA1CryptoServiceProvider();
            var hash = hasher.ComputeHash(bytes);
            // SHA-1 yields 20 bytes; the Guid constructor needs exactly 16, so the last four are
            // dropped.
            Array.Resize(ref hash, 16);
            return new Guid(hash).ToString();
        }
    }
}
