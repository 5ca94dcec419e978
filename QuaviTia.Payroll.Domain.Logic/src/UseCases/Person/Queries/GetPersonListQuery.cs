/*
 * Builds person lists through chained filters. It also checks whether a batch of people to import
 * mixes annual and non-annual pay frequencies in a way the stored people allow.
 * WithActiveEmployment and WithInvalidNiCategory add a Where to the current query.
 * WithPayFrequencies and both WithUuids overloads start again from a repository query and drop
 * earlier filters, so call them first. ValidatePaymentFrequencies compares the batch with the
 * frequencies found in the current query.
 */
namespace QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;

    public class GetPersonListQuery : IBaseQuery
    {
        private readonly IQueryable<Core.Model.Person> _query;
        private readonly IPersonRepository _repository;

        public GetPersonListQuery(IPersonRepository repository)
        {
            _repository = repository;
            _query = _repository?.GetAll();
        }

        private GetPersonListQuery(IPersonRepository repository, IQueryable<Core.Model.Person> query)
        {
            _repository = repository;
            _query = query;
        }

        public virtual GetPersonListQuery WithPayFrequencies(List<EmployeePaymentPeriod> frequencies)
        {
            return new GetPersonListQuery(_repository, _repository.GetAllWithPayFrequencies(frequencies));
        }

        public virtual GetPersonListQuery WithActiveEmployment(DateTime? startTaxYear)
        {
            return new GetPersonListQuery(_repository,
                _query.Where(x => x.Employments.Any(e => e.EndDate == null || e.EndDate >= startTaxYear)));
        }

        public virtual GetPersonListQuery WithUuids(List<string> uuids)
        {
            // Every string must parse as a Guid; a malformed one throws here before the repository
            // is called.
            var parsedUuids = uuids.Select(u => new Guid(u)).ToList();
            return new GetPersonListQuery(_repository, _repository.GetAllWithUUID(parsedUuids));
        }

        public virtual GetPersonListQuery WithUuids(List<Guid> uuids)
        {
            return new GetPersonListQuery(_repository, _repository.GetAllWithUUID(uuids));
        }

        public virtual GetPersonListQuery WithInvalidNiCategory(DateTime processDate)
        {
            return new GetPersonListQuery(_repository,
                _query.Where(e => e.DateOfBirth != null && !NiCategoryHelper.IsValidForAge(e.NiCategory, (DateTime)e.DateOfBirth, e.Gender.Value, e.Apprenticeship, processDate)));
        }
        
        public virtual PaymentFrequencyValidationStatus ValidatePaymentFrequencies(IList<Core.Model.Person> employeesToImport)
        {
            // A null or empty batch counts as valid.
            if (employeesToImport == null || !employeesToImport.Any()) return PaymentFrequencyValidationStatus.Valid;

            // Only each person's first employment counts, and people without one or without a
            // frequency are skipped. pps is deferred, so Contains, Count and the loop each
            // evaluate it again.
            var pps = employeesToImport.Where(e => e.Employments?.FirstOrDefault() != null && e.Employments.FirstOrDefault().PaymentFrequency.HasValue).Select(e => e.Employments.First().PaymentFrequency.Value).Distinct();
            // A batch holding Annually plus any other frequency is rejected here before stored
            // people are read.
            if (pps.Contains(EmployeePaymentPeriod.Annually) && pps.Count() > 1) return PaymentFrequencyValidationStatus.AttemptToImportAnnualAndNonAnnual;

            // This loads the whole current query into memory.
            var allowedPp = GetAllowedPaymentFrequencies();
            foreach (var pp in pps)
            {
                // The first frequency that is not allowed decides the status:
                // AttemptToImportAnnual if it is Annually, otherwise AttemptToImportNonAnnual.
                if (!allowedPp.Contains(pp)) return pp == EmployeePaymentPeriod.Annually ? PaymentFrequencyValidationStatus.AttemptToImportAnnual : PaymentFrequencyValidationStatus.AttemptToImportNonAnnual;
            }

            return PaymentFrequencyValidationStatus.Valid;
        }

        public virtual IList<Core.Model.Person> Execute()
        {
            return _query?.ToList();
        }

        private IList<EmployeePaymentPeriod> GetAllowedPaymentFrequencies()
        {
            var payFrequencies = new List<EmployeePaymentPeriod>();
            // ToList reads every person in the current query; the filtering after it runs in
            // memory.
            var pps = _query.ToList().Where(e => e.Employments?.FirstOrDefault() != null && e.Employments.FirstOrDefault().PaymentFrequency.HasValue).Select(p => p.Employments.First().PaymentFrequency.Value).Distinct();

            // If stored people have no frequencies, or already mix annual with others, every enum
            // value is allowed.
            if (!pps.Any() || (pps.Contains(EmployeePaymentPeriod.Annually) && pps.Count() > 1))
            {
                foreach (EmployeePaymentPeriod pp in Enum.GetValues(typeof(EmployeePaymentPeriod)))
                {
                    payFrequencies.Add(pp);
                }
                return payFrequencies;
            }
            
            // From here pps is non-empty and not mixed, so exactly one branch applies. For
            // example, if stored people are all Annually and the batch is only non-annual, only
            // Annually is allowed and validation returns AttemptToImportNonAnnual.
            if (pps.All(e => e.Equals(EmployeePaymentPeriod.Annually)))
            {
                payFrequencies.Add(EmployeePaymentPeriod.Annually);
            }
            else if (pps.All(e => !e.Equals(EmployeePaymentPeriod.Annually)))
            {
                foreach (EmployeePaymentPeriod pp in Enum.GetValues(typeof(EmployeePaymentPeriod)))
                {
                    if (pp != EmployeePaymentPeriod.Annually)
                    {
                        payFrequencies.Add(pp);
                    }
                }
            }

            return payFrequencies;
        }
    }
}
