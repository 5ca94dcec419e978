/*
 * One NI contribution row for a P60, keyed by table letter, using nullable decimals where the P60
 * itself uses doubles.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class OnlineP60NIContribution : IEntity
    {
        public Guid Id { get; set; }

        public decimal? ContributionsDueAbovePt { get; set; }

        public decimal? EarningsAboveLel { get; set; }

        public decimal? EarningsAbovePtIncUel { get; set; }

        public decimal? EarningsAtLel { get; set; }

        public string NiTableLetter { get; set; }
    }
}
