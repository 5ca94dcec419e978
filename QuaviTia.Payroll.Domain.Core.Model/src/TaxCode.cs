/*
 * Splits a tax code string by regex into optional regime, prefix, number, suffix and W1/M1/X
 * parts, and rebuilds the string in ToString; each part is read-only once constructed.
 */
using System;
using System.Text.RegularExpressions;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class TaxCode
    {
        private const string TaxCodeRegex = @"^(?<taxregime>[SC])?(?<prefix>[A-Z]{1,2})?(?<number>[0-9]*)?(?<suffix>[LMNPTY])?(?<w1m1>W1|M1|X)?$";

        public TaxCode(string taxcode)
        {
            if (taxcode == null) throw new ArgumentNullException("taxcode");
            var reg = new Regex(TaxCodeRegex);
            // Input that fails the pattern, such as lowercase 1257l, leaves every group empty, so
            // all parts are empty strings and Number is null; no exception is thrown.
            var results = reg.Match(taxcode);

            TaxRegime = results.Groups["taxregime"]?.Value;
            Prefix = results.Groups["prefix"]?.Value;
            int number;
            // An empty number group, as in BR, fails TryParse and leaves Number null; S1257LW1
            // gives regime S, number 1257, suffix L and W1.
            if (int.TryParse(results.Groups["number"]?.Value, out number))
                Number = number;
            Suffix = results.Groups["suffix"]?.Value;
            W1M1 = results.Groups["w1m1"]?.Value;
        }

        public string TaxRegime { get;}
        public bool HasTaxRegime => !String.IsNullOrEmpty(TaxRegime);
        public string Prefix { get; }
        public bool HasPrefix => !String.IsNullOrEmpty(Prefix);
        public int? Number { get; }
        public bool HasNumber => Number.HasValue;
        public string Suffix { get; }
        public bool HasSuffix => !String.IsNullOrEmpty(Suffix);
        public string W1M1 { get; }
        public bool HasW1M1 => !String.IsNullOrEmpty(W1M1);

        public override string ToString()
        {
            // Number is printed without leading zeros, so K0475 comes back as K475.
            return $"{TaxRegime}{Prefix}{Number}{Suffix}{W1M1}";
        }
    }
}
