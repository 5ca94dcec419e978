/*
 * Postpones a batch of employee wrappers. It takes the editable employees, skips any already
 * postponed and unchanged, and for each one who can postpone and has an end date, adds a Worker
 * postponement record keyed by Reference, marks the wrapper Postponed and saves it. The list is
 * sent to the service in one Execute call. An empty validation list means success, and the message
 * depends on whether one employee or several were passed in.
 */
using Autoenrolment.AppServices.Interfaces;
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces.Enumerations;
using AECommon.Wrappers;

namespace AE.UI
{
    internal class PostponementHelper
    {
        /// <summary>
        /// Set once in the constructor and used only for the PostponeEmployees commit.
        /// </summary>
        protected readonly IAppServiceAE _aeService;

        internal PostponementHelper(IAppServiceAE aeService)
        {
            _aeService = aeService;
        }

        #region Public interface
        /// <summary>
        /// Postpones editable employees to their PostponementEnd as a manual postponement,
        /// committed in one call.
        /// </summary>
        internal OperationResult Save(List<EmployeeWrapper> employees)
        {
            OperationResult _opResult = new OperationResult();
            List<PostponementDTO> postponementDTOList = new List<PostponementDTO>();

            var postponedEmployeesCount = 0;
            // A deferred filter on IsEditable alone; the remaining checks happen inside the loop.
            var employeesWhoMustChange = employees.Where(e => e.IsEditable);

            foreach (EmployeeWrapper employee in employeesWhoMustChange)
            {
                // Employees already postponed and unchanged are skipped and not counted.
                if ((employee.AEStatus == AutoEnrolmentStatus.Postponed) && !(employee.HasChanged))
                    continue;

                // Employees who cannot postpone or have no end date are left out without any
                // change to their status.
                if (employee.CanPostpone)
                {
                    if (employee.PostponementEnd != null)
                    {
                        // Only employees submitted for postponement are counted.
                        postponedEmployeesCount++;
                        postponementDTOList.Add(new PostponementDTO
                        {
                            Employee = employee.Reference,
                            PostponementType = AEPostponementType.Worker,
                            DateTo = (DateTime)employee.PostponementEnd
                        });

                        // The wrapper is saved before the service call, so a validation failure
                        // does not roll it back.
                        employee.AEStatus = AutoEnrolmentStatus.Postponed;
                        employee.Save();

                    }
                }
            }
            // The call is made even when no records were collected.
            var postponeEmployeesResult = _aeService.PostponementOperations.PostponeEmployees(CommandOperation.Execute, postponementDTOList);

            // Any validation entry, warnings included, counts as failure.
            if (postponeEmployeesResult.Validation.Count == 0)
            {
                StringBuilder bobUnderson = new StringBuilder();

                //Postponement success message
                if (employees.Count == 1)
                {
                    // For a one-element list, the message uses the date of the first and only
                    // submitted record.
                    var employee = employees.FirstOrDefault();
                    if (employee != null)
                    {
                        // With no submitted postponement the success message is empty.
                        if (employee.PostponementEnd != null && postponementDTOList.Count > 0)
                            bobUnderson.AppendLine(string.Format("The following change has been successfully applied:\r\n\r\n{0}’s automatic enrolment has been postponed until {1}, and will be reassessed when the postponement ends.\r\n\r\nNote: The employee can still decide to opt in or join a pension scheme during the postponement period.To return to the Pension assessment window, click OK.", employee.FullName, postponementDTOList[0].DateTo.ToString("d")));
                    }
                    
                } 
                else
                {
                    // The count here equals the number of records sent to the service.
                    bobUnderson.AppendLine(string.Format("The following changes were successfully applied:\r\n\r\n{0} employees’ automatic enrolment has been postponed, and they’ll be reassessed when postponement ends.\r\n\r\nNote: The employee can still decide to opt in or join a pension scheme during the postponement period.\r\n\r\nTo return to the Pension assessment window, click OK.", postponedEmployeesCount));
                }
                _opResult.Success = true;
                _opResult.Message = bobUnderson.ToString();

            }

            else
            {
                _opResult.Success = false;
                // The first entry's description becomes the message, and the full list is
                // attached.
                _opResult.Message = postponeEmployeesResult.Validation.First().Description;
                _opResult.ValidationErrors = postponeEmployeesResult.Validation;
            }

            return _opResult;
        }
        #endregion


    }
}
