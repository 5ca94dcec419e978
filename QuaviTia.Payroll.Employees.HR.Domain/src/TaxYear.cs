/*
 * Holds an immutable tax-year id with its start and end years as integers, all set once by the
 * constructor.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class TaxYear
    {
        public string Id { get; }
        public int StartOfYear { get; }
        public int EndOfYear { get; }

        public TaxYear(string id, int startOfYear, int endOfYear)
        {
            Id = id;
            StartOfYear = startOfYear;
            EndOfYear = endOfYear;
        }

    }
}
