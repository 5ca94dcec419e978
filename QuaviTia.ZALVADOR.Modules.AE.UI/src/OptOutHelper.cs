/*
 * Builds one batch of opt-out records from a list of employee wrappers, marking each included
 * wrapper Opt_Out and saving it, then sends the whole batch to the service's opt-out operation in
 * a single Execute call. The validation entries returned by the service decide the outcome: only
 * Error entries make the save fail, and the remaining entries are also scanned to count opt-outs
 * for the message shown to the user. The helper keeps nothing between calls except the service it
 * was built with.
 */
using Autoenrolment.AppServices.Interfaces;
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Wrappers;
using SDK.API.Interfaces.Enumerations;
using AECommon.Wrappers;

namespace AE.UI
{
    /// <summary>
    /// Models the basic shape of mass-optout functionality that is shared between Eligibles and jobholders.
    /// </summary>
    class OptOutHelper
    {
        /// <summary>
        /// Set once in the constructor and used only for the single opt-out commit in Save.
        /// </summary>
        protected readonly IAppServiceAE _aeService;

        internal OptOutHelper(IAppServiceAE aeService)
        {
            _aeService = aeService;
        }


        #region Public Interface
        /// <summary>
        /// Opts out each editable, changed employee who can leave and has both a request date and a
        /// scheme, then commits them together.
        /// </summary>
        internal OperationResult Save(List<EmployeeWrapper> employees)
        {
            OperationResult _opResult = new OperationResult();
            // Both counters are filled only on the success path when more than one employee was
            // passed; otherwise they stay zero.
            var optedOutEmployees = 0;
            var eligibleEmployees = 0;

            var isEditableEmployees = new List<EmployeeWrapper>();
            // The batch sent to the service; its count is also the base from which the leaver
            // count is derived.
            var employeesToChange = new List<OptOutDTO>();

            foreach (var employee in employees)
            {
                if (employee.IsEditable)
                {
                    // Every editable employee is collected, changed or not.
                    isEditableEmployees.Add(employee);
                    // Unchanged employees, or those who cannot leave, are kept out of the batch
                    // and their status is not touched.
                    if (employee.HasChanged && employee.CanLeave)
                    {
                        // This null check is what makes the DateTime cast of OptOutRequestReceived
                        // below valid.
                        if (employee.OptOutRequestReceived != null && employee.PensionScheme != null)
                        {
                            // The status is set before the record is built, so the
                            // AutoEnrolmentStatus sent in each record is Opt_Out.
                            employee.AEStatus = AutoEnrolmentStatus.Opt_Out;

                            // Refund amounts are rounded to two decimal places and a null is
                            // passed through as null; for example 12.346 becomes 12.35.
                            employeesToChange.Add(new OptOutDTO
                            {
                                Employee = employee.UID,
                                PensionScheme = employee.PensionScheme.UID,
                                JobHolderStatus = employee.AEType,
                                AutoEnrolmentStatus = employee.AEStatus,
                                OptOutNoticeReceived = (DateTime)employee.OptOutRequestReceived,
                                Extended = employee.OptOutEnding,
                                RefundContribution = employee.OptOutRefundFromEmployer,
                                EmployeeRefundAmount = (employee.OptOutRefund == null) ? employee.OptOutRefund : Math.Round((double)employee.OptOutRefund, 2),
                                EmployerRefundAmount = (employee.EmployerRefund == null) ? employee.EmployerRefund : Math.Round((double)employee.EmployerRefund, 2),
                                RefundPaidDirectlyByProvider = employee.OptOutRefundFromProvider,
                                OptionalDocumentationFilePaths = employee.OptOutAttachmentPaths
                            });

                            // Each wrapper is saved before the service commits, so a later Error
                            // result does not undo these saves.
                            employee.Save();
                        }
                    }
                }
            }

            // The call is made even when the batch is empty.
            var optOutResult = _aeService.OptOutOperations.OptOutEmployees(CommandOperation.Execute, employeesToChange);

            // Only entries of type Error fail the save. Other entries are kept, because the
            // message reads them.
            if (optOutResult.Validation.Where(e => e.ResultType == ValidationResultType.Error).Count() == 0)
            {
                //OPT-OUT SUCCESS MESSAGE
                StringBuilder bobUnderson = new StringBuilder();
                // The single-employee message depends on the size of the input list, not on how
                // many records were actually submitted.
                if (employees.Count == 1)
                {
                    var employee = employees.FirstOrDefault();
                    bobUnderson.AppendLine("The following change has been successfully applied:\r\n");
                    // The service reports each opt-out as an entry whose description names a status
                    // of the same value as Opt_Out (any of its aliases); without one the employee is
                    // described as having left.
                    if (optOutResult.Validation.Where(r => Enum.TryParse(r.Description, out AutoEnrolmentStatus status) && status == AutoEnrolmentStatus.Opt_Out).Count() > 0)
                    {
                        bobUnderson.AppendLine(string.Format("{0} has been opted out of the pension scheme.\r\n", employee.DisplayName));
                    }
                    else
                    {
                        bobUnderson.AppendLine(string.Format("{0} has left the pension scheme.\r\n", employee.DisplayName));
                    }
                    bobUnderson.AppendLine("Any refund due from the employer will be paid this pay period. Correspondence should now be sent to the pension provider to confirm this change.\r\n");
                    bobUnderson.AppendLine("To return to the Pension assessment window, click OK.");
                    bobUnderson.AppendLine();
                }

                else
                {
                    bobUnderson.AppendLine("The following changes have now been successfully applied:\r\n");
                    // Counts the entries whose description parses as the Opt_Out status.
                    optedOutEmployees = optOutResult.Validation.Where(r => Enum.TryParse(r.Description, out AutoEnrolmentStatus status) && status == AutoEnrolmentStatus.Opt_Out).Count();
                    // Leavers are the employees sent to the service minus opt-outs. For example, 5
                    // editable of whom 3 changed, with 2 opt-outs, gives 1.
                    eligibleEmployees = (employeesToChange.Count - optedOutEmployees);

                    bobUnderson.AppendLine(string.Format("{0} employees have been opted out of their qualifying pension scheme and may be entitled to a refund.\r\n", optedOutEmployees));
                    bobUnderson.AppendLine(string.Format("{0} employees have ceased membership of their pension scheme and are not entitled to a refund.\r\n", eligibleEmployees));
                    bobUnderson.AppendLine("Any refund due by the employer will be paid in the next pay period. Correspondence should now be sent to the pension providers to confirm these changes.\r\n");
                    bobUnderson.AppendLine("To return to the Pension assessment window, click OK.");
                    bobUnderson.AppendLine();
                }

                _opResult.Success = true;
                _opResult.Message = bobUnderson.ToString();
            }

            else
            {
                _opResult.Success = false;
                // The message is the description of the first entry in the list, whatever its
                // type; the full list is attached as well.
                _opResult.Message = optOutResult.Validation.First().Description;
                _opResult.ValidationErrors = optOutResult.Validation;
            }

            // Callers read Success first and then show Message, with ValidationErrors available on
            // failure.
            return _opResult;

        }
        #endregion
    }
}
