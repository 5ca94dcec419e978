/*
 * Applies mass opt-in to a set of employee wrappers. Save picks the employees that are editable,
 * changed and allowed to opt in, sets each one's status, saves its wrapper and builds an opt-in
 * record for it. It then sends all records to the opt-in service in one Execute call and turns the
 * validation result into an OperationResult carrying a user message. The injected service is the
 * only shared state.
 */
using Autoenrolment.AppServices.Interfaces;
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autoenrolment.AppServices.Interfaces.DTOs;
using AECommon.Wrappers;
using Druid.MVVM.WPF.Wrappers;
using SDK.API.Interfaces.Enumerations;

namespace AE.UI
{
    /// <summary>
    /// Models the basic shape of mass-opt-in functionality that is shared between Jobholders and Eligible jobholders
    /// </summary>
    public class OptInHelper
    {
        protected readonly IAppServiceAE _aeService;

        internal OptInHelper(IAppServiceAE aeService)
        {
            _aeService = aeService;
        }

        private EmployeeWrapper EmployeeWrapperCreator(EmployeeDTO arg)
        {
            return new EmployeeWrapper(arg, _aeService);
        }

        #region Public Interface
        /// <summary>
        /// Employees lacking a request date or a pension scheme are skipped entirely; the rest are
        /// saved one by one before the service call, so their wrappers are saved whatever the
        /// service later reports.
        /// </summary>
        internal OperationResult Save(List<EmployeeWrapper> employees)
        {
            OperationResult _opResult = new OperationResult();

            var autoEnrolledEmployees = 0;
            var eligibleEmployees = 0;

            List<OptInDTO> optInDTOList = new List<OptInDTO>();
            List<int> changedEmployeesIDs = new List<int>();
            var employeesWhoMustChange = employees.Where(e => e.IsEditable && e.HasChanged && e.CanOptIn);
            foreach (EmployeeWrapper employee in employeesWhoMustChange)
            {
                //if its a valid employee for opting in and they have been selected to be opted in then save them. 
                if (employee.OptInRequestReceived != null && employee.PensionScheme != null)
                {
                    // Workers and jobholders are opted in and eligible jobholders join; any other
                    // type is still sent and saved, but gets no new status and is counted in
                    // neither total.
                    if (employee.AEType == JobHolderStatus.Worker || employee.AEType == JobHolderStatus.Jobholder)
                    {
                        employee.AEStatus = AutoEnrolmentStatus.Opt_In;
                        autoEnrolledEmployees++;
                    }
                    else if (employee.AEType == JobHolderStatus.Eligible)
                    {
                        eligibleEmployees++;
                        employee.AEStatus = AutoEnrolmentStatus.Joined;
                    }

                    changedEmployeesIDs.Add(employee.Reference);

                    // The cast of OptInRequestReceived cannot fail here because the enclosing
                    // check excludes null.
                    optInDTOList.Add(new OptInDTO
                    {
                        Employee = employee.UID,
                        PensionScheme = employee.PensionScheme.UID,
                        JobHolderStatus = employee.AEType,
                        OptInNoticeDate = (DateTime)employee.OptInRequestReceived,
                        OptionalDocumentationFilePaths = employee.OptInAttachmentPaths
                    });

                    employee.Save();
                }
            }

            // Called even when no employee qualified, in which case an empty list is sent.
            var optInResult = _aeService.OptInOperations.OptInEmployees(CommandOperation.Execute, optInDTOList);

            // Success means the result holds no validation entries.
            if (optInResult.Validation.Count == 0)
            {
                //OPT-IN SUCCESS MESSAGE
                StringBuilder bobUnderson = new StringBuilder();

                // The wording is chosen by the size of the whole list passed in, not by how many
                // were processed, and names the first employee in that list. For two processed
                // jobholders and one eligible employee the text reads "2 employees have been opted
                // in…" and "1 employees have joined…".
                if (employees.Count == 1)
                {
                    bobUnderson.AppendLine("The following change has now been successfully applied:\r\n");
                    bobUnderson.AppendLine(string.Format("{0} has been opted in to/joined a pension scheme.\r\n", employees.FirstOrDefault().DisplayName));
                    bobUnderson.AppendLine("Depending on the date entered, pension contributions will be deducted from the relevant pay period. You should remember to inform your employee that they’ve been opted in/joined a pension scheme.\r\n");
                    bobUnderson.AppendLine("To return to the Pension assessment window, click OK.");
                    bobUnderson.AppendLine();
                }

                else
                {
                    bobUnderson.AppendLine("The following change has now been successfully applied:\r\n");
                    bobUnderson.AppendLine(string.Format("{0} employees have been opted in to a qualifying pension scheme.", autoEnrolledEmployees));
                    bobUnderson.AppendLine(string.Format("{0} employees have joined a pension scheme.\r\n", eligibleEmployees));
                    bobUnderson.AppendLine("Depending on the date entered, pension contributions will be deducted from the relevant pay period. You should remember to inform your employee that they’ve been opted in/joined a pension scheme.\r\n");
                    bobUnderson.AppendLine("To return to the Pension assessment window, click OK.");
                    bobUnderson.AppendLine();
                }

                _opResult.Success = true;
                _opResult.Message = bobUnderson.ToString();
            }

            else
            {
                // On failure the message is the first validation description, and the full
                // collection is returned as well.
                _opResult.Success = false;
                _opResult.Message = optInResult.Validation.First().Description;
                _opResult.ValidationErrors = optInResult.Validation;
            }
            return _opResult;
        }
        #endregion
    }
}
