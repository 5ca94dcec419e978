/*
 * Immutable tax-year value: the constructor stores a string Id and integer start and end years as
 * given, exposed through get-only properties.
 */
namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class TaxYear
    {
        public string Id { get; }

        public int StartOfYear { get; }

        public int EndOfYear { get; }

        public TaxYear(string id, int startOfYear, int endOfYear)
        {
            this.Id = id;
            this.StartOfYear = startOfYear;
            this.EndOfYear = endOfYear;
        }
    }
}
