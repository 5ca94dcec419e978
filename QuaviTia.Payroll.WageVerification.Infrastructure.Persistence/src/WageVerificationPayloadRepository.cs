using AutoMapper;
using AutoMapper.QueryableExtensions;
using LinqBuilder;
using LinqBuilder.Core;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.WageVerification.Domain;
using QuaviTia.Payroll.WageVerification.Persistence.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

using EmployeeUpdateStatus = QuaviTia.Payroll.WageVerification.Domain.EmployeeUpdateStatus;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Persistence
{
    /// <summary>
    /// Provides the ability to get data from the Payroll Database based on a series of specifications.
    /// <example>This example demonstrates how the repository should be used.
    /// <code>
    /// var employeePayloads = new WageVerificationPayloadRepository(_mapper, _dbContext)
    ///     .WithEmployeeReference(employee.Reference)
    ///     .WithPayDate(payDate);
    /// </code>
    /// </example>
    /// </summary>
    /// <seealso cref="IReadRepository{EmployeePayload, Guid}"/>
    public class WageVerificationPayloadRepository : IWageVerificationPayloadRepository
    {
        /// <summary>
        /// Used to map from <see cref="SgtblUpdateStatus"/> to <see cref="EmployeePayload"/>
        /// </summary>
        private readonly IMapper _mapper;

        private readonly ModelContext _dbContext;

        /// <summary>
        /// Cached specifications, allows us to specify multiple specifications.
        /// </summary>        
        private readonly ISpecification<SgtblUpdateStatus> _specification;

        public WageVerificationPayloadRepository(IMapper mapper, ModelContext context)
        {            
            _mapper = mapper;
            _dbContext = context;
        }

        /// <summary>
        /// The field is always null when this runs, so the else branch never runs; any combining is
        /// already done by BuildSpecification.
        /// </summary>
        private WageVerificationPayloadRepository(IMapper mapper, ModelContext context, ISpecification<SgtblUpdateStatus> specification)
        {            
            _mapper = mapper;
            _dbContext = context;
            
            if (_specification == null)
                _specification = specification;
            else
                _specification = _specification.And(specification);
        }        
        
        /// <summary>
        /// Concatenates additional specifications or if one is not specified then just return it.
        /// </summary>
        private ISpecification<SgtblUpdateStatus> BuildSpecification(ISpecification<SgtblUpdateStatus> specification)
        {
            // Each With method ANDs the new filter onto the current one and returns a new
            // repository, so this instance is never changed and can be reused.
            return _specification == null ? specification : _specification.And(specification);                   
        }
         
        /// <summary>
        /// Gets all the queried payloads.
        /// </summary>
        public IQueryable<EmployeePayload> GetAll()
        {
            // The pay history include must stay, because the projection and the pay date filters
            // read SgtblPayValuesHistory.
            var tempUS = _dbContext
                .SgtblUpdateStatus
                .Include(x => x.SgtblPayValuesHistory)
                .AsNoTracking();


            // Perform the filtering.
            if (_specification != null)
                tempUS = tempUS.ExeSpec(_specification);

            // The query runs here, so every GetAll call hits the database, and any later LINQ on
            // the result runs in memory.
            var employeePayLoads = tempUS                
                .ProjectTo<Domain.EmployeePayload>(_mapper.ConfigurationProvider)
                .ToList();

            //THIS CODE HAS BEEN ADDED TO FIX NET PAY . IF THIS CODE IS REMOVED THEN THE NET PAY FIGURES ARE NEGATIVE FOR EMPLOYEES WITH SALARY SACRIFICE DEDUCTIONS
            EmployeePayloadHelper.MoveSalarySacrificeDeductions(employeePayLoads);

            // The helper changes the in-memory payloads, so the returned set differs from the raw
            // projection for employees with salary sacrifice deductions.
            return employeePayLoads.AsQueryable();
        }

        /// <summary>
        /// Applies an employee's reference number to the data set.
        /// </summary>
        /// <returns><see cref="IWageVerificationPayloadRepository"/></returns>
        public IWageVerificationPayloadRepository WithEmployeeReference(int reference)
        {       
            // The filter goes through ReferenceNavigation, unlike the update-status repository,
            // which matches the foreign key column.
            return new WageVerificationPayloadRepository(_mapper, _dbContext, 
                BuildSpecification(new Specification<SgtblUpdateStatus>(x => x.ReferenceNavigation.Reference == reference)));
        }

        public IWageVerificationPayloadRepository WithEmployeeReferences(IList<int> references)
        {
            // An empty list gives a filter that matches no rows, not an unfiltered result.
            return new WageVerificationPayloadRepository(_mapper, _dbContext,
                BuildSpecification(new Specification<SgtblUpdateStatus>(x => references.Contains(x.ReferenceNavigation.Reference))));
        }

        /// <summary>
        /// Applies a pay period history to the data set.
        /// </summary>
        /// <returns><see cref="IWageVerificationPayloadRepository"/></returns>
        public IWageVerificationPayloadRepository WithPayDate(DateTime payDate)
        {
            // Matches ProcessDate exactly, including time, so a payDate that carries a time part
            // matches nothing unless the stored value has the same time.
            return new WageVerificationPayloadRepository(_mapper, _dbContext,
                BuildSpecification(new Specification<SgtblUpdateStatus>(x => x.SgtblPayValuesHistory.ProcessDate == payDate)));          
        }

        /// <summary>
        /// Applies a and pay date range to the data set.
        /// </summary>
        /// <returns><see cref="IWageVerificationPayloadRepository"/></returns>
        public IWageVerificationPayloadRepository WithinPayRange(DateTime start, DateTime end)
        {
            // Both ends are inclusive; for example, start 1 April and end 30 April keeps process
            // dates on both of those days.
            return new WageVerificationPayloadRepository(_mapper, _dbContext,
                BuildSpecification(new Specification<SgtblUpdateStatus>(x => x.SgtblPayValuesHistory.ProcessDate >= start && x.SgtblPayValuesHistory.ProcessDate <= end)));
        }

        /// <summary>
        /// Gets the payload based by employee reference.
        /// </summary>
        public EmployeePayload Get(Guid id)
        {
            // The Uuid is compared in braced and plain form, so either stored format matches.
            // SingleOrDefault throws when more than one payload matches, for example one employee
            // with several pay periods.
            return new WageVerificationPayloadRepository(_mapper, _dbContext, BuildSpecification(new Specification<SgtblUpdateStatus>(x => x.ReferenceNavigation.Uuid == id.ToString("B") || x.ReferenceNavigation.Uuid == id.ToString("D"))))
                .GetAll()
                .SingleOrDefault();
        }

        /// <summary>
        /// Gets the payload based by employee reference.
        /// </summary>
        public System.Threading.Tasks.Task<EmployeePayload> GetAsync(Guid id)
        {
            // Runs synchronously and wraps the result, so the caller's thread blocks on the query.
            return System.Threading.Tasks.Task.FromResult(new WageVerificationPayloadRepository(_mapper, _dbContext, BuildSpecification(new Specification<SgtblUpdateStatus>(x => x.ReferenceNavigation.Uuid == id.ToString("B") || x.ReferenceNavigation.Uuid == id.ToString("D"))))
                .GetAll()
                .SingleOrDefault());
        }
    }
}
