using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;

namespace QuaviTia.Payroll.WageVerification.Application
{
    /// <summary>
    /// Fingerprints the details last sent to the service, so a later upload can tell whether they
    /// have changed: the MD5 of the record's serialised fields, as hex text.
    /// </summary>
    public class HashGenerator
    {
        public virtual string GenerateMD5Hash(object details)
        {
            if (details == null)
            {
                return null;
            }

            using (var stream = new MemoryStream())
            using (var md5 = MD5.Create())
            {
                new BinaryFormatter().Serialize(stream, details);
                return BitConverter.ToString(md5.ComputeHash(stream.ToArray())).Replace("-", string.Empty);
            }
        }
    }
}
