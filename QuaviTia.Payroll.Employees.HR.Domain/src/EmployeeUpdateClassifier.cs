/*
 * Sorts incoming Person records into Starter, Leaver and Update entries, each mapped to an
 * EmployeeUpdate through AutoMapper. ProcessUpdates loads the matching stored people in one
 * repository call, then tests each record in a fixed order: starter, leaver, field changes. A
 * record that matches none of these, or has no stored counterpart, yields no entry.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class EmployeeUpdateClassifier : IEmployeeUpdateClassifier
    {
        private readonly IPersonRepository _personRepository;
        private readonly IDifferenceGenerator<Person, PersonDifferences> _differenceGenerator;
        private readonly  IMapper _mapper;

        public EmployeeUpdateClassifier(IPersonRepository personRepository, IDifferenceGenerator<Person, PersonDifferences> differenceGenerator, IMapper mapper)
        {
            _personRepository = personRepository;
            _differenceGenerator = differenceGenerator;
            _mapper = mapper;
        }

        /// <summary>
        /// Returns an empty result for null or empty input; otherwise each record adds at most one
        /// entry, in input order.
        /// </summary>
        public virtual EmployeeUpdates ProcessUpdates(IList<Person> employeeUpdates, IList<Guid> existingEmployeeIds)
        {
            var employeeUpdateList = new List<EmployeeUpdate>();

            if (employeeUpdates == null || !employeeUpdates.Any())
            {
                return new EmployeeUpdates(employeeUpdateList);
            }

            var employeeUUIDs = employeeUpdates.Select(e => e.Id).ToList();

            if (!employeeUUIDs.Any())
            {
                return new EmployeeUpdates(employeeUpdateList);
            }

            var existingEmployees = _personRepository.GetAllWithUUID(employeeUUIDs).ToList();

            foreach (var employeeUpdate in employeeUpdates)
            {
                // Starter status is judged from the caller's existingEmployeeIds, not the
                // repository, and is tested first so a new person is never diffed.
                if (CheckIfStarter(employeeUpdate, employeeUpdateList, existingEmployeeIds))
                {
                    continue;
                }

                var existingEmployee = existingEmployees.FirstOrDefault(e => e.Id == employeeUpdate.Id);
                // An id listed in existingEmployeeIds but not returned by the repository is
                // skipped.
                if (existingEmployee == null)
                {
                    continue;
                }

                // A leaver is reported in place of an update even when other fields also changed.
                if (CheckIfLeaver(employeeUpdate, employeeUpdateList, existingEmployee))
                {
                    continue;
                }

                if (_differenceGenerator
                    .GetDifferences(existingEmployee.Id, existingEmployee, employeeUpdate).HasChanges(true))
                {
                    ClassifyAsUpdate(employeeUpdate, employeeUpdateList);
                }
            }

            return new EmployeeUpdates(employeeUpdateList);
        }

        private bool CheckIfStarter(Person employeeUpdate, IList<EmployeeUpdate> incomingUpdates, IList<Guid> existingEmployeeIds)
        {
            if (employeeUpdate == null)
            {
                return false;
            }

            if (!existingEmployeeIds.Contains(employeeUpdate.Id))
            {
                var starter = _mapper.Map<EmployeeUpdate>(employeeUpdate);
                starter.EmployeeUpdateType = EmployeeUpdateType.Starter;
                incomingUpdates.Add(starter);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Looks only at the first employment of each record, which both records must have. When
        /// the incoming one has an end date and the stored one has none, the stored person gets
        /// that end date and LeaverId in place and is itself mapped, so the Leaver entry carries
        /// stored values for all other fields. Example: incoming end date set and stored null gives
        /// a Leaver; both set returns false and falls through to the diff.
        /// </summary>
        private bool CheckIfLeaver(Person employeeUpdate, IList<EmployeeUpdate> leavers, Person existingPayrollEmployee)
        {
            var updateEmployeeEndDate = employeeUpdate.Employments.First().EndDate;
            var existingEmployeeEndDate = existingPayrollEmployee.Employments.First().EndDate;
            if (updateEmployeeEndDate.HasValue && !existingEmployeeEndDate.HasValue)
            {
                existingPayrollEmployee.Employments.First().EndDate = updateEmployeeEndDate;
                existingPayrollEmployee.LeaverId = employeeUpdate.LeaverId;
                var leaver = _mapper.Map<EmployeeUpdate>(existingPayrollEmployee);
                leaver.EmployeeUpdateType = EmployeeUpdateType.Leaver;
                leavers.Add(leaver);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps the incoming record, so the entry carries the new values.
        /// </summary>
        private void ClassifyAsUpdate(Person employeeUpdate, List<EmployeeUpdate> updates)
        {
            var update = _mapper.Map<EmployeeUpdate>(employeeUpdate);
            update.EmployeeUpdateType = EmployeeUpdateType.Update;
            updates.Add(update);
        }
    }

    /// <summary>
    /// The constructor turns a null list into an empty one, so Updates is never null after
    /// construction.
    /// </summary>
    public class EmployeeUpdates
    {
        public IList<EmployeeUpdate> Updates { get; private set; } = new List<EmployeeUpdate>();

        public EmployeeUpdates(IList<EmployeeUpdate> employeeUpdates)
        {
            Updates = employeeUpdates ??  new List<EmployeeUpdate>();    
        }
    }
}
