/*
 * Supplies fixed, canned answers for the assessment service contract so that consumers can be
 * built and shown without a live back end. Each implemented query wraps a constant or freshly
 * built value in a DesignTimeResult. No state is kept between calls, so the order of calls makes
 * no difference. None of the implemented members reads its arguments, so results never vary with
 * references, dates or pending statuses.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace AECommon.DesignTime
{
    public class DesignTimeAssessmentOperations : IAssessmentOperations
    {
        public IResult<AssessmentDTO> AssessEmployee(CommandOperation operation, params int[] employeeReference)
        {
            throw new NotImplementedException();
        }

        public IResult<AssessmentDTO> AssessEmployees(CommandOperation operation)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reports false for any reference, so callers always take the path where no assessment is
        /// needed.
        /// </summary>
        public IResult<bool> CheckIfEmployeeNeedsAssessment(int employeeReference)
        {
            return new DesignTimeResult<bool> {Data = false};
        }

        /// <summary>
        /// Returns a new empty list on every call, whatever the start and end dates are. A caller
        /// can change the returned list without affecting what later calls return.
        /// </summary>
        public IResult<ICollection<AssessmentHistoryDTO>> GetAssessmentHistory(DateTime start,
                                                                               DateTime end)
        {
            return new DesignTimeResult<ICollection<AssessmentHistoryDTO>> {Data = new List<AssessmentHistoryDTO>()};
        }

        /// <summary>
        /// Returns a new empty list for any set of references, including when none are passed.
        /// </summary>
        public IResult<ICollection<NotificationDTO>> GetEmployeeAlertsAndReminders(params int[] employeeReference)
        {
            return new DesignTimeResult<ICollection<NotificationDTO>> {Data = new List<NotificationDTO>()};
        }

        /// <summary>
        /// Builds eight notifications, one for each related area. Group, Assessment, Pension and
        /// Employee are System notifications, and Provider, Export, Correspondence and Phasing are
        /// Desktop notifications, so a view gets examples of both types. The list is rebuilt on
        /// every call, so changes a caller makes are not carried into the next call.
        /// </summary>
        public IResult<ICollection<NotificationDTO>> GetSystemAlertsAndReminders()
        {
            var result = new DesignTimeResult<ICollection<NotificationDTO>>
                         {
                             Data = new List<NotificationDTO>
                                    {
                                        new NotificationDTO
                                        {
                                            Area = RelatedArea.Group,
                                            NotificationType = NotificationType.System
                                        },

                                        new NotificationDTO
                                        {
                                            Area = RelatedArea.Assessment,
                                            NotificationType = NotificationType.System
                                        },

                                        new NotificationDTO
                                        {
                                            Area = RelatedArea.Pension,
                                            NotificationType = NotificationType.System
                                        },

                                        new NotificationDTO
                                        {
                                            Area = RelatedArea.Employee,
                                            NotificationType = NotificationType.System
                                        },

                                        new NotificationDTO
                                        {
                                            Area = RelatedArea.Provider,
                                            NotificationType = NotificationType.Desktop
                                        },

                                        new NotificationDTO
                                        {
                                            Area = RelatedArea.Export,
                                            NotificationType = NotificationType.Desktop
                                        },

                                        new NotificationDTO
                                        {
                                            Area = RelatedArea.Correspondence,
                                            NotificationType = NotificationType.Desktop
                                        },

                                        new NotificationDTO
                                        {
                                            Area = RelatedArea.Phasing,
                                            NotificationType = NotificationType.Desktop
                                        }
                                    }
                         };
            return result;
        }

        public IResult<EmployeeLegislationDTO> GetEmployeeLegislationDetails(int employeeReference)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns 10 however many references are passed; a call with no arguments also gets 10.
        /// </summary>
        public IResult<int> GetActiveEmployeeCount(params int[] employeeReference)
        {
            return new DesignTimeResult<int>() {Data = 10};
        }

        public IResult<EmployeeStatusTextDTO> GetEmployeeStatus(int employeeReference,
                                                                JobHolderStatus? pendingJobHolderStatus = null,
                                                                AutoEnrolmentStatus? pendingAutoEnrolmentStatus = null)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Fills all three status texts with fixed placeholder strings. The identifier and both
        /// pending statuses are ignored, so passing or leaving out the nullable statuses gives the
        /// same output.
        /// </summary>
        public IResult<EmployeeStatusTextDTO> GetEmployeeStatus(IClientIdentifier employee,
                                                                JobHolderStatus? pendingJobHolderStatus = null,
                                                                AutoEnrolmentStatus? pendingAutoEnrolmentStatus = null)
        {
            var dto = new EmployeeStatusTextDTO
                      {
                          AutoEnrolmentStatusText = "AE Text",
                          JobholderStatusText = "JH Text",
                          NextStepsText = "Next step text"
                      };

            return new DesignTimeResult<EmployeeStatusTextDTO> {Data = dto};

        }

        public IResult<DateTime?> GetPostponementExpiry(int employeeReference)
        {
            throw new NotImplementedException();
        }
    }
}
