/*
 * Holds NI contribution figures for an online P60 as nullable decimals with their NI table letter,
 * keyed by a Guid as an IEntity.
 */
using System;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Employees.HR.Domain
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
