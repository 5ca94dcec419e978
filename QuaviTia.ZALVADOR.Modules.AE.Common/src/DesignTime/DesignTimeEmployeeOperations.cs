/*
 * Stands in for the employee service contract with a roster of 4000 generated employees, built on
 * demand. GetAllEmployees creates and caches the roster on its first call. GetEmployees and
 * GetEmployeesWithPayId both go through it and return new lists that hold the same DTO objects.
 * GetAllActiveHillValleyEmployees builds its own separate cached list of 4000. The date queries
 * return the current time, and the pay-period query returns an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace AECommon.DesignTime
{
    public class DesignTimeEmployeeOperations : IEmployeeOperations
    {
        /// <summary>
        /// Cached roster, null until GetAllEmployees first runs. Every employee lookup below reads
        /// from this list.
        /// </summary>
        private ICollection<EmployeeDTO> _employees;
        /// <summary>
        /// Separate cache for the HillValleyEmployeeDTO list; it is not shared with _employees.
        /// </summary>
        private ICollection<HillValleyEmployeeDTO> _hillValleyEmployees;

        public IResult<ICollection<EmployeeDTO>> GetAllEmployees()
        {
            if (_employees == null)
            {
                _employees = new List<EmployeeDTO>();
                // Reference runs from 0 to 3999, and the surname and payroll id are formatted from
                // the same index. For example, i = 42 gives "Test Employee 42" and "ID42".
                for (var i = 0; i < 4000; i++)
                {
                    var e = new EmployeeDTO
                    {
                        Reference = i,
                        Surname = string.Format("Test Employee {0}", i),
                        PayrollId = string.Format("ID{0}", i)
                    };
                    _employees.Add(e);
                }
            }

            // Hands out the cached list itself. A caller that adds or removes items changes what
            // later calls and both filter methods see.
            return new DesignTimeResult<ICollection<EmployeeDTO>> {Data = _employees};
        }

        public IResult<ICollection<EmployeeDTO>> GetEmployees(params int[] employeeReference)
        {
            // Goes through GetAllEmployees so the roster is built on demand, even when this is the
            // first call on the instance.
            var result = GetAllEmployees();
            // Keeps roster employees whose Reference appears in the arguments. The output follows
            // roster order, not argument order, and duplicates in the arguments give no duplicate
            // results. For example, (5, 2, 5, 9000) returns employees 2 and then 5, because 9000
            // is outside 0–3999. A call with no arguments returns an empty list.
            var resultList =
                result.Data.Where(e => employeeReference.Contains(e.Reference))
                      .ToList();
            return new DesignTimeResult<ICollection<EmployeeDTO>> {Data = resultList};
        }

        public IResult<ICollection<EmployeeDTO>> GetEmployeesWithPayId(int maxLength,
                                                                       params string[] payrollId)
        {
          var result = GetAllEmployees();
          // Matches on the whole payroll id with default string equality, which is case-sensitive.
          // "ID7" finds employee 7, while "id7" or "7" find nothing.
          var resultList =
            result.Data.Where(e => payrollId.Contains(e.PayrollId))
                  .ToList();
          return new DesignTimeResult<ICollection<EmployeeDTO>>() {Data = resultList};
        }

        public IResult<EmployeeDTO> GetEmployee(params int[] employeeReference)
        {
            throw new NotImplementedException();
        }

        public IResult DeleteAutoEnrolmentRecord(CommandOperation operation,
                                                 int pensionScheme,
                                                 int enrolmentType,
                                                 bool forceDelete,
                                                 params int[] employeReference)
        {
            throw new NotImplementedException();
        }

        public IResult MarkSchemeForAutoEnrolment(CommandOperation operation,
                                                  int schemeRef,
                                                  params int[] employeeReference)
        {
            throw new NotImplementedException();
        }

        public IResult MarkSchemeForOptIn(CommandOperation operation,
                                          int schemeRef,
                                          params int[] employeeReference)
        {
            throw new NotImplementedException();
        }

        public IResult<int> GetEmployeeLatestEnrolmentType(int empRef, int pensionRef)
        {
            throw new NotImplementedException();
        }

        public IResult UpdateNonUKWorkerStatus(CommandOperation operation,
                                               ICollection<EmployeeNonUKWorkerDTO> employees)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<EmployeeNonUKWorkerDTO>> GetEmployeeNonUKWorkerDetails()
        {
            throw new NotImplementedException();
        }

        public IResult<DateTime?> GetActiveMembershipAchieved(int employeeRef, int schemeRef)
        {
            throw new NotImplementedException();
        }

        public IResult SetActiveMembershipAchieved(CommandOperation operation,
                                                   DateTime? activeMembershipAchieved,
                                                   int employeeRef,
                                                   int schemeRef)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<EmployeeNonUKWorkerDTO>> GetEmployeeNonUKWorkerDetails(bool includeHistoricLeavers = false,
                                                                                          params int[] employeeReferences)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<EmployeeNonUKWorkerDTO>> GetEmployeeNonUKWorkerDetails(bool includeHistoricLeavers = false)
        {
            throw new NotImplementedException();
        }

        public IResult<DateTime?> GetPRPEndDateForPostponedEmployee(int employeeReference, DateTime? applicableDate)
        {
            // Returns the current time whatever reference or applicable date is passed.
            return new DesignTimeResult<DateTime?>() {Data = DateTime.Now};
        }

        public IResult<DateTime?> GetPRPEndDateForDate(
          EmployeePaymentPeriod employeeReference, DateTime? applicableDate)
        {
            // Also returns the current time, ignoring both the payment period and the date.
            return new DesignTimeResult<DateTime?>() {Data = DateTime.Now};
        }

        public IResult SetHillValleyEmployeesAEStatus(CommandOperation operation, ICollection<HillValleyEmployeeDTO> dtos)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<HillValleyEmployeeDTO>> GetAllActiveHillValleyEmployees()
        {
            // Built once per instance with 4000 entries that have the same references and surnames
            // as the main roster, but no payroll id.
            if (_hillValleyEmployees == null)
            {
                _hillValleyEmployees = new List<HillValleyEmployeeDTO>();
                for (var i = 0; i < 4000; i++)
                {
                    var e = new HillValleyEmployeeDTO
                    {
                        Reference = i,
                        Surname = string.Format("Test Employee {0}", i)
                    };
                    _hillValleyEmployees.Add(e);
                }
            }

            return new DesignTimeResult<ICollection<HillValleyEmployeeDTO>> {Data = _hillValleyEmployees};
        }

        public IResult<ICollection<HillValleyEmployeeDTO>> GetAllHillValleyEmployees()
        {
            throw new NotImplementedException();
        }

        public IResult<IDictionary<int, RelationToPRPType>> GetHowDateRelatesToStagingDatePRP(
            DateTime date)
        {
            throw new NotImplementedException();
        }

        public IResult<Dictionary<int, List<PensionSchemeDTO>>> GetCompanySchemesAssignedToEmployees(params int[] employees)
        {
            throw new NotImplementedException();
        }

		public IResult<List<EmployeePensionDTO>> GetEmployeePensionSchemes(int empRef)
        {
            throw new NotImplementedException();
        }

        public IResult<PDXOptOutDTO> GetMaxRefundAmounts(PDXOptOutDTO pdxOptOutDto)
        {
            throw new NotImplementedException();
        }

        public IResult<List<EmployeePaymentPeriod>> GetEmployeePayPeriods(params int[] employeeReference)
        {
            // Returns a new empty list on every call, for any references.
            return new DesignTimeResult<List<EmployeePaymentPeriod>>() { Data = new List<EmployeePaymentPeriod>() };
        }
    }
}
