/*
 * Builds a filter over cached Person records and then lists or counts them. The public constructor
 * starts from the repository's full set, and each With method returns a new query that adds one
 * condition to the previous IQueryable, leaving the earlier object unchanged. Pay frequencies can
 * be given as enum values or as text. Text is turned into enum values through their Description
 * attributes before filtering.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using QuaviTia.Cache.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Cache.Domain.Logic.UseCases.Employees.Queries
{
    public class GetEmployeesListQuery : IBaseQuery
    {
        private readonly ICacheEmployeeRepository _repository;
        private readonly IQueryable<Person> _query;

        [ExcludeFromCodeCoverage]
        public GetEmployeesListQuery(ICacheEmployeeRepository repository)
        {
            _repository = repository;
            _query = _repository?.GetAll();
        }

        private GetEmployeesListQuery(ICacheEmployeeRepository repository, IQueryable<Person> query)
        {
            _repository = repository;
            _query = query;
        }

        public virtual GetEmployeesListQuery WithPayFrequencies(List<string> frequencies)
        {
            // Each enum member is matched by its description text, or by its name when it has
            // none. The comparison is exact and case-sensitive, and strings that match no member
            // are ignored. If nothing matches, the list is empty and the filter returns no people.
            var enumList = new List<EmployeePaymentPeriod>();
            foreach (EmployeePaymentPeriod frequency in Enum.GetValues(typeof(EmployeePaymentPeriod)))
            {
                if (frequencies.Contains(GetDescriptionFromEnumValue(frequency)))
                {
                    enumList.Add(frequency);
                }
            }
            return WithPayFrequencies(enumList);
        }

        public virtual GetEmployeesListQuery WithPayFrequencies(List<EmployeePaymentPeriod> frequencies)
        {
            // A person passes when at least one employment has a non-null frequency in the list.
            // People with no employments never pass.
            return new GetEmployeesListQuery(_repository, _query.Where(x => 
                    x.Employments.Any(e => e.PaymentFrequency != null && frequencies.Contains(e.PaymentFrequency.Value))));
        }

        public virtual GetEmployeesListQuery WithNullPayFrequency()
        {
            // Passes a person with any employment that lacks a frequency, even if their other
            // employments have one.
            return new GetEmployeesListQuery(_repository, _query.Where(x =>
                x.Employments.Any(e => e.PaymentFrequency == null)));
        }

        public virtual GetEmployeesListQuery WithStarterId()
        {
            return new GetEmployeesListQuery(_repository, _query.Where(s => s.StarterId != null && s.StarterId != Guid.Empty));
        }

        public virtual GetEmployeesListQuery WithEmployeeUpdateId()
        {
            return new GetEmployeesListQuery(_repository, _query.Where(s =>
                s.EmployeeUpdateId != null && s.EmployeeUpdateId != Guid.Empty));
        }

        public virtual GetEmployeesListQuery WithLastUpdatedSince(DateTime lastUpdate)
        {
            // Unlike the employee update query, this keeps records with no LastUpdated value. The
            // bound is inclusive.
            return new GetEmployeesListQuery(_repository, _query.Where(s => s.LastUpdated == null || s.LastUpdated >= lastUpdate));
        }

        public virtual GetEmployeesListQuery WithLeaverId()
        {
            return new GetEmployeesListQuery(_repository, _query.Where(s =>
                s.LeaverId != null && s.LeaverId != Guid.Empty));
        }

        public virtual IList<Person> Execute()
        {
            return _query?.ToList();
        }

        public virtual int Count()
        {
            return _query.Count();
        }

        /// <summary>
        /// Reads the DescriptionAttribute on the enum field named by the value, and falls back to
        /// the member name when there is none.
        /// </summary>
        private static string GetDescriptionFromEnumValue(Enum value)
        {
            var attribute = value.GetType()
                .GetField(value.ToString())
                .GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false)
                .SingleOrDefault() as System.ComponentModel.DescriptionAttribute;
            return attribute == null ? value.ToString() : attribute.Description;
        }
    }
}
