/*
 * Compares every local employee with the Ids the service already holds and with the MD5 hashes
 * kept as watermarks. The watermark repository is opened for this read and closed in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model.Enums;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    /// <summary>
    /// Splits local employees into ones to patch (known to the service and changed) and ones to
    /// post (not known to the service).
    /// </summary>
    public class EmployeeUploadQuery : WatermarkUseCase, IBaseQuery
    {
        /// <summary>
        /// Number of days after an employment end date during which a leaver not yet on the service
        /// is still posted.
        /// </summary>
        private const uint EmploymentEndDateRetentionCutOffDays = 98;

        private readonly IOnlineServiceEmployeeRepository _onlineServiceEmployeeRepository;
        private readonly HashGenerator _hashGenerator;

        public EmployeeUploadQuery(ISessionSettings settings, IWageVerificationWatermarkRepository repository, IOnlineServiceEmployeeRepository onlineServiceEmployeeRepository, HashGenerator hashGenerator) : base(settings, repository)
        {
            _onlineServiceEmployeeRepository = onlineServiceEmployeeRepository;
            _hashGenerator = hashGenerator;
        }

        /// <summary>
        /// serviceEmployees is compared with sanitised Ids, so its entries must be in the same
        /// form.
        /// </summary>
        public virtual Dictionary<HttpMethod, List<ServiceEmployeeDetails>> Execute(List<string> serviceEmployees, DateTime processDate)
        {
            var results = new Dictionary<HttpMethod, List<ServiceEmployeeDetails>>()
            {
                { HttpMethod.POST, new List<ServiceEmployeeDetails>() },
                { HttpMethod.PATCH, new List<ServiceEmployeeDetails>() }
            };

            try
            {
                var employees = _onlineServiceEmployeeRepository.GetAll();
                var employeeWatermarks = OpenWatermarkRepository().GetEmployees();

                foreach (var employee in employees)
                {
                    // The sanitised Id is stored back on the employee, so the service lookup, the
                    // watermark match and the returned employee all carry the same form.
                    employee.Id = employee.Id.SanitiseId();

                    if (serviceEmployees.Contains(employee.Id))
                    {
                        // A known employee is patched only when its current hash differs from its
                        // watermark; unchanged employees are left out of both lists.
                        if (!MatchingHash(employee, employeeWatermarks))
                        {
                            results[HttpMethod.PATCH].Add(employee);
                        }
                    }
                    else if (EmployeeHasValidEmploymentEndDate(employee, processDate))
                    {
                        results[HttpMethod.POST].Add(employee);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs even if reading fails, so the repository opened above is closed.
                CloseWatermarkRepository();
            }

            return results;
        }

        private static bool EmployeeHasValidEmploymentEndDate(ServiceEmployeeDetails employee, DateTime processDate)
        {
            // The cut-off is inclusive. Taking processDate as day zero, an end date 98 days
            // earlier still passes and one 99 days earlier fails; a null end date always passes.
            return employee.EmploymentEndDate == null || employee.EmploymentEndDate >= processDate.AddDays(-EmploymentEndDateRetentionCutOffDays);
        }

        private bool MatchingHash(ServiceEmployeeDetails employee, List<WatermarkEmployee> employeeWatermarks)
        {
            var watermark = employeeWatermarks.Find(w => w.Uuid == employee.Id);
            // No watermark counts as a mismatch, so an employee without one is always patched.
            return watermark != null && watermark.Hash == _hashGenerator.GenerateMD5Hash(employee);
        }
    }
}
