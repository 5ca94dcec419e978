/*
 * Builds lists of Reminder objects, each an AlertType with an optional message text, that tell a
 * payroll user about pension work that needs attention. GetSystemAlertsAndReminders covers the
 * whole company: it passes one shared list into a series of Get...Alerts and Get...Reminder
 * methods, and each of them appends zero or more entries and returns nothing.
 * GetEmployeeAlertsAndReminders first chooses which employees to examine. It then attaches one
 * navigation cache object, holding their pay values and postponements, to each of them. It runs
 * four employee checks and finally detaches the cache, so the checks must run between those two
 * steps. Small static helpers build the message strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Navigation;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using IEmployee = Autoenrolment.DomainServices.IEmployee;
using AEInformationGiven = SDK.DomainServices.Interfaces.AEInformationGiven;
using AutoEnrolmentStatus = SDK.DomainServices.Interfaces.AutoEnrolmentStatus;
using JobHolderStatus = SDK.DomainServices.Interfaces.JobHolderStatus;

namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// The class has no fields of its own. Each method either returns a new list or appends to the
    /// collection the caller passes in.
    /// </summary>
    public class NotificationService : 
        BaseDomainService,
        INotificationService
    {
        /// <summary>
        /// The order of the calls below fixes the order of reminders in the returned list. Transfer
        /// alerts come first, then pending letters, tailored letters, settings, TPR registration,
        /// legislation and the re-enrolment declaration. pendingDataTransferCount comes from the
        /// caller and only drives the TransferData alert.
        /// </summary>
        public List<Reminder> GetSystemAlertsAndReminders(Company company, int pendingDataTransferCount)
        {
            var notifications = new List<Reminder>();
            // Fetched once and shared by the settings alert and the TPR registration reminder.
            var aeSettings = company.Navigation.AutoEnrolmentSetting();
            // Holds the cyclical re-enrolment details nearest to the current process date. When it
            // is null, the declaration reminder adds nothing.
            CyclicalReenrolmentDetailsHistory crDetailHistory = company.Navigation.NearestCyclicalReenrolmentDetails(company.CurrentProcessDate);

            GetTransferPaymentsAlerts(company.GetNextDeadline(), notifications, pendingDataTransferCount);
            GetPendingLetterAlerts(company, notifications);
            GetTailoredLetterAlerts(CheckForTailoredLetters(company), notifications);
            GetPensionSettingsAlerts(aeSettings, notifications);
            GetTPRRegistrationReminder(aeSettings.TPRStagingDate, company.CurrentProcessDate, notifications);
            // The change date is fixed here. The reminder only appears during the year that starts
            // on that date, as tested in GetLegislationChangeDueReminder.
            GetLegislationChangeDueReminder(notifications, new DateTime(2019, 4, 6));
            GetCyclicalReenrolmentComplianceDeclarationDueReminder(crDetailHistory, notifications);

            return notifications;
        }

        /// <summary>
        /// Makes two independent checks, so it adds zero, one or two reminders. The payment alert
        /// starts seven days before nextDeadline and has no upper bound, so it stays on after the
        /// deadline too. Example: with a deadline on the 20th, the alert shows on the 13th because
        /// 13 &gt;= 13, but not on the 12th.
        /// </summary>
        public void GetTransferPaymentsAlerts(DateTime nextDeadline, ICollection<Reminder> notifications, int pendingDataTransferCount)
        {
            if (DateCalculator.Today >= (nextDeadline.AddDays(-7)))
            {
                notifications.Add(
                        new Reminder()
                        {
                            AlertType = AlertType.TransferPayment
                        }
                    );
            }

            // A zero or negative count adds nothing. TransferDataMessage would return an empty
            // string for those counts anyway.
            if (pendingDataTransferCount > 0)
            {
                notifications.Add(
                        new Reminder()
                        {
                            AlertType = AlertType.TransferData,
                            Message = TransferDataMessage(pendingDataTransferCount)
                        }
                    );
            }
        }

        /// <summary>
        /// Adds at most one reminder, and it counts only the letters that share the earliest due
        /// date. The &amp;&amp; chain checks CurrentProcessDate for null first, which skips the
        /// letter lookup and lets ShouldPendingLetterAlertBeActive safely read processDate.Value.
        /// </summary>
        public void GetPendingLetterAlerts(Company company, ICollection<Reminder> notifications)
        {
            var numberOfPendingLetters = 0;

            if (company.CurrentProcessDate != null
                && GetPendingLettersInformation(company, out numberOfPendingLetters, out DateTime deadline)
                && ShouldPendingLetterAlertBeActive(company.CurrentProcessDate, deadline))
            {
                notifications.Add(
                    new Reminder()
                    {
                        AlertType = AlertType.SendPendingEmployeeLetters,
                        Message = SendPendingEmployeeLettersMessage(numberOfPendingLetters, deadline)
                    }
                    );
            }
        }

        /// <summary>
        /// Returns true once the process date plus five days reaches the deadline, comparing dates
        /// only and ignoring time. Example: for a process date on the 10th, a deadline on the 15th
        /// gives 15 &gt;= 15, so true; a deadline on the 16th gives false. It also stays true after
        /// the deadline has passed. processDate must have a value, because .Value throws otherwise.
        /// </summary>
        private static bool ShouldPendingLetterAlertBeActive(DateTime? processDate, DateTime pendingLetterDeadline)
        {
            var furtherExtendedDeadline = processDate.Value.AddDays(5);

                if ((furtherExtendedDeadline.Date >= pendingLetterDeadline.Date))
                {
                    return true;
                }

                return false;
        }


        /// <summary>
        /// Adds one reminder per date, in the collection's order. A null or empty collection adds
        /// nothing. The dates come from CheckForTailoredLetters, which returns at most one.
        /// </summary>
        public void GetTailoredLetterAlerts(ICollection<DateTime> letterDates, ICollection<Reminder> notifications)
        {
            if (letterDates != null)
            {
                foreach (var letterDate in letterDates)
                {
                    notifications.Add(
                        new Reminder()
                        {
                            AlertType = AlertType.SendTailoredEmployeeLetters,
                            Message = SendTailoredEmployeeLettersMessage(letterDate)
                        }
                    );
                }
            }
        }


        /// <summary>
        /// Alerts only when settings exist but GetDefaultPensionScheme returns null. Null settings
        /// add nothing.
        /// </summary>
        public void GetPensionSettingsAlerts(IAutoEnrolmentSettings aeSettings, ICollection<Reminder> notifications)
        {
            if (aeSettings != null && aeSettings.GetDefaultPensionScheme() == null)
            {
                notifications.Add(
                        new Reminder()
                        {
                            AlertType = AlertType.SettingsAlert,
                            Message = "You must select your default automatic enrolment pension schemes.  Please go to Settings to configure your pension choices."
                        }
                    );
            }
        }

        /// <summary>
        /// The reminder shows only while the registration date is still strictly after the process
        /// date.
        /// </summary>
        public void GetTPRRegistrationReminder(
            DateTime? registrationDate, 
            DateTime? processDate, 
            ICollection<Reminder> notifications)
        {
            // A null date becomes DateTime.MaxValue, which the last test below then excludes. So a
            // null date and a MaxValue date both add nothing, and so does a null processDate.
            // Example: registration on 1 March with a process date of 1 February adds a reminder;
            // equal dates add none.
            if (registrationDate == null)
            {
                registrationDate = DateTime.MaxValue;
            }

            if (processDate != null && registrationDate > processDate.Value && registrationDate != DateTime.MaxValue)
            {
                notifications.Add(
                        new Reminder()
                        {
                            AlertType = AlertType.TprRegistration,
                            Message = TPRRegistrationMessage(registrationDate.Value)
                        }
                    );
            }
        }

        /// <summary>
        /// Shows from the change date until just before its first anniversary. Today must be on or
        /// after the date, and today minus one year must still be before it.
        /// </summary>
        public void GetLegislationChangeDueReminder(ICollection<Reminder> notifications, DateTime legislationChangeDate)
        {
            if (DateCalculator.Today >= legislationChangeDate)
            {
                // Example: for a change on day D, on day D the value D minus one year is before D,
                // so the reminder is added. On D plus one year the value equals D, the test fails,
                // and the reminder stops.
                if (DateCalculator.Today.AddYears(-1) < legislationChangeDate)
                {
                    notifications.Add(
                            new Reminder()
                            {
                                AlertType = AlertType.LegislationDueToChange,
                                Message = string.Format("Important – The minimum contribution for qualifying schemes is changing from {0}.  You should review the impact this has to employee and employer payments.", legislationChangeDate.ToString("dd MMMM yyyy"))
                            }
                        );
                }
            }
        }

        /// <summary>
        /// Adds a reminder only for details that have a CRDate and confirmed settings. Today must
        /// lie from CRDate up to five months after the anniversary date of the details' identifier,
        /// with both ends inclusive. The message quotes that five-month date as the deadline.
        /// </summary>
        public void GetCyclicalReenrolmentComplianceDeclarationDueReminder(CyclicalReenrolmentDetailsHistory crDetails, ICollection<Reminder> notifications)
        {
            if (crDetails != null)
            {
                if (crDetails.CRDate != null)
                {
                    DateTime today = DateCalculator.Today;
                    // AddMonths clamps to the month's last day. Example: an anniversary on 31
                    // January gives 30 June, or 31 August gives 31 January.
                    DateTime fiveMonthsLaterOfUIDAnniversary = crDetails.TypedUID.AnniversaryDate.Date.AddMonths(5);
                    if (today >= crDetails.CRDate.Value && today <= fiveMonthsLaterOfUIDAnniversary)
                    {
                        if (crDetails.CRSettingsConfirmed)
                        {
                            notifications.Add(
                                new Reminder()
                                {
                                    AlertType = AlertType.SendCyclicalReenrolmentComplianceDeclaration,
                                    Message = string.Format("You must submit your Re-declaration of Compliance with The Pensions Regulator by {0}",
                                        fiveMonthsLaterOfUIDAnniversary.Date.ToString("dd/MM/yyyy"))
                                }
                                );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Examines the requested employees plus everyone still employed, along with leavers whose
        /// end date falls in their current tax period. It then runs four checks and turns their
        /// results into reminders.
        /// </summary>
        public List<Reminder> GetEmployeeAlertsAndReminders(int[] employeeReference, Company company)
        {
            var notifications = new List<Reminder>();
            var employeesWeAreInterestedIn = new List<int>();
            // A null array means no employees are explicitly requested. Current employees and
            // recent leavers are still picked up by the loop below.
            if (employeeReference != null)
            {
                employeesWeAreInterestedIn.AddRange(employeeReference);
            }

            List<IEmployee> allEmployees = new List<IEmployee>(employeesWeAreInterestedIn.Count);

            if (employeesWeAreInterestedIn != null)
            {
                // One calculator for the current tax year is reused for every leaver in the loop.
                AETaxPeriodCalculator calculator = AETaxPeriodCalculator.GetInstance(company.StartOfCurrentTaxYear());

                foreach (var employee in company.Navigation.Employees())
                {
                    // Requested references are included whatever their end date, and other
                    // employees are kept while they have no end date.
                    if (employeesWeAreInterestedIn.Contains(employee.TypedUID.Reference))
                    {
                        allEmployees.Add(employee);
                    }
                    else if (employee.EndDateOfEmployment == null)
                    {
                        allEmployees.Add(employee);
                    }
                    else
                    {
                        //TFSID1535 The ending employees is required for some notifications Jobholder Opt Ins
                        DateTime startOfTaxPeriod = DateTime.MinValue;
                        DateTime endOfTaxPeriod = DateTime.MinValue;
                        // Reads company.CurrentProcessDate.Value, which throws if there is no
                        // process date. When no period is found for the pay frequency, the leaver
                        // is left out.
                        if (calculator.FindTaxPeriod(employee.PayFrequency(), company.CurrentProcessDate.Value, ref startOfTaxPeriod, ref endOfTaxPeriod))
                        {
                            // Keeps a leaver whose employment ended on or after the start of the
                            // pay period containing the process date.
                            if (employee.EndDateOfEmployment >= startOfTaxPeriod)
                            {
                                allEmployees.Add(employee);
                            }
                        }
                    }
                }
            }

            // The projection is deferred and runs when ToArray is called below.
            IEnumerable<EmployeeIdentifier> enumerable = allEmployees.Select(emp => emp.TypedUID);
            if (enumerable == null)
            {
                return notifications;
            }

            // Materialised once so the same identifier array feeds both bulk navigation lookups.
            EmployeeIdentifier[] referencesToStore = enumerable.ToArray();

            // Pay values and postponements for every selected employee are fetched in two bulk
            // calls and held in one object.
            EmployeeNavigationCacheObject pensionCache = new EmployeeNavigationCacheObject
            {
                AEPayCollection = company.Navigation.EmployeesPayValues(referencesToStore),
                PostponementCollection = company.Navigation.EmployeePostponements(referencesToStore),
                ReturnEmptyCollectionOnNotFound = true
            };

            //Set the cacheobject for all employees
            foreach (var employee in allEmployees)
            {
                // Every selected employee points at the same cache instance. It must be attached
                // before the checks below run and is removed again after them.
                employee.Navigation.CacheObject = pensionCache;
            }

            // Name-based checks add one reminder per employee. The two reference-list checks
            // further down add a single summary reminder with a count.
            List<string> nejhToEw = GetNEJHChangeToEW(company, allEmployees);
            if (nejhToEw != null && nejhToEw.Count > 0)
            {
                foreach (var employee in nejhToEw)
                {
                    notifications.Add(new Reminder
                    {
                        AlertType = AlertType.NEJHChange,
                        Message = NEJHChangeMessage(employee)
                    });
                }
            }

            List<string> ewOIA = GetEWOptInActioned(company, allEmployees);
            if (ewOIA != null && ewOIA.Count > 0)
            {
                foreach (var employee in ewOIA)
                {
                    notifications.Add(new Reminder
                    {
                        AlertType = AlertType.EWPreviouslyRequestedOptIn,
                        Message = EWPreviouslyRequestedOptInMessage(employee)
                    });
                }
            }

            // Adds one reminder for all employees turning 22, whatever their number, with the
            // count taken from the list.
            List<int> turning22 = GetEmployeesTurningTwentyTwoInCurrentPRP(company, allEmployees);
            if (turning22 != null && turning22.Count > 0)
            {
                notifications.Add(new Reminder
                {
                    AlertType = AlertType.EligibilityAge,
                    Message = EligibilityAgeMessage(turning22)
                });
            }

            // Passes the process date and the tax year start through to each employee's own
            // postponement check.
            List<int> ending = GetPostponementExpiryInPRP(company.CurrentProcessDate, company.StartOfCurrentTaxYear(), allEmployees);
            if (ending != null && ending.Count > 0)
            {
                notifications.Add(new Reminder
                {
                    AlertType = AlertType.PostponementExpiry,
                    Message = PostponementExpiryMessage(ending)
                });
            }

            //clear the cache object
            foreach (var employee in allEmployees)
            {
                // Detaches the shared cache once all four checks have run.
                employee.Navigation.CacheObject = null;
            }

            return notifications;
        }

        /// <summary>
        /// Uses singular wording for one file and plural for more, and returns an empty string for
        /// zero or negative counts. The second placeholder is filled with a fixed tail that
        /// contains line breaks and a menu path.
        /// </summary>
        public string TransferDataMessage(int pendingFileCount)
        {
            if (pendingFileCount == 1)
            {
                return string.Format("You've {0} CSV file that has been exported from the Pensions module but hasn't {1}", pendingFileCount, "been marked as accepted.\n\nIf you've successfully uploaded a file to the pension provider portal and it's been accepted, Payroll > Send Pension Data > Confirm previous.");
            }
            else if (pendingFileCount > 1)
            {
                return string.Format("You've {0} CSV files that have been exported from the Pensions module but haven't {1}", pendingFileCount, "been marked as accepted.\n\nIf you've successfully uploaded a file to the pension provider portal and it's been accepted, Payroll > Send Pension Data > Confirm previous.");
            }

            return string.Empty;
        }

        private static string TPRRegistrationMessage(DateTime registrationDueDate)
        {
            // The "d" format gives the current culture's short date pattern.
            return string.Format("Have you registered with The Pensions Regulator?  You must do this by {0}",
                    registrationDueDate.ToString("d")
                );
        }

        private static string SendPendingEmployeeLettersMessage(int numberOfLetters, DateTime deadline)
        {
            return string.Format("You’ve {0} letters that are due to be sent to your employees by {1}.",
                numberOfLetters,
                deadline.ToString("d")
                );
        }

        private static string SendTailoredEmployeeLettersMessage(DateTime workerPostponementStagingDate)
        {
            // The parameter is filled with the worker postponement StagingDate chosen by
            // CheckForTailoredLetters.
            return string.Format("You have previously applied worker postponement at your original duty start date.  You must send letters to your eligible jobholders again within one month of your postponement period expiry.  Your postponement is due to expire on {0}",
                workerPostponementStagingDate.ToString("d")
                );
        }

        private static string PostponementExpiryMessage(List<int> employeeReferences)
        {
            // Zero gives an empty string, although GetEmployeeAlertsAndReminders only calls this
            // with a non-empty list.
            if (employeeReferences.Count == 0)
            {
                return string.Empty;
            }
            else if (employeeReferences.Count == 1)
            {
                return "The postponement period is ending for  1 employee.  The employee has been re-assessed and opted in if eligible.";
            }

            return string.Format("The postponement period is ending for  {0} employees.  The employees have been re-assessed and opted in if eligible.", employeeReferences.Count);
        }

        private static string EligibilityAgeMessage(List<int> employeeReferences)
        {
            // Only the count is used, not the references themselves.
            if (employeeReferences.Count == 0)
            {
                return "You have no employees in the current period who turns 22.";
            }
            else if (employeeReferences.Count == 1)
            {
                return "You have 1 employee in the current period who turns 22.  The employee has been re-assessed and opted in if eligible.";
            }

            return string.Format("You have {0} employees in the current period who turns 22.  The employees have been re-assessed and opted in if eligible.", employeeReferences.Count);
        }

        private static string EWPreviouslyRequestedOptInMessage(string employeeName)
        {
            return string.Format("A previous opt in request was rejected for {0}.  We have now assessed your worker to be a Jobholder and the previous request will be honoured and automatically enrolled into a qualifying pension scheme.", employeeName);
        }

        private static string NEJHChangeMessage(string employeeName)
        {
            return string.Format("The worker category for {0} has changed from jobholder to entitled worker. This means you can’t opt them in to an automatic enrolment pension scheme at this time.  Their category will be checked each pay period until they become eligible again.", employeeName);
        }

        /// <summary>
        /// Returns true when at least one letter is pending. The count and deadline describe only
        /// the letters sharing the earliest DateDue. Example: due dates on the 5th, 5th and 9th
        /// give deadline 5th and count 2, and the loop breaks at the 9th. With no letters, or a
        /// null collection, the deadline stays DateTime.MaxValue and the result is false.
        /// </summary>
        public bool GetPendingLettersInformation(Company company, out int numberOfPendingLetters, out DateTime deadline)
        {
            deadline = DateTime.MaxValue;
            numberOfPendingLetters = 0;

            var pendingLetters = company.Navigation.EmployeeWorkerNoticesPending();
            if (pendingLetters != null && pendingLetters.Count > 0)
            {
                //Sort the letters in ascending date order, and count the number with the same nearest deadline
                foreach (var letter in pendingLetters.OrderBy(x => x.DateDue))
                {
                    // MaxValue marks that no deadline has been taken yet, so the first, earliest
                    // letter sets it.
                    if (deadline == DateTime.MaxValue)
                    {
                        //ACAPT-2601 Set the first deadline found as the closest
                        deadline = letter.DateDue;
                    }

                    //ACAPT-2601 Only count the rest if they have the same deadline
                    if (letter.DateDue != deadline) break;

                    numberOfPendingLetters++;
                }
            }

            return numberOfPendingLetters != 0;
        }

        /// <summary>
        /// Narrows the pending notices to worker postponement notices only. A null or empty result
        /// gives false.
        /// </summary>
        public bool AreWorkerPostponementLettersPending(Company company)
        {
            //Check number of worker postponement auto notices pending
            var pendingAutoLetters = company.Navigation.EmployeeWorkerNoticesPending(AEInformationGiven.WorkerPostponement);
            if (pendingAutoLetters != null && pendingAutoLetters.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns "Forename Surname" for each enrolled jobholder whose UpdateLast record has
        /// status EntitledWorker. Their last auto-enrolment record must also be logged before their
        /// current pay period, with the join date for that record's scheme exactly equal to the
        /// period start.
        /// </summary>
        public List<string> GetEWOptInActioned(Company company, ICollection<IEmployee> employees)
        {
            var result = new List<string>();

            //Only if they qualify.
            Company co = company;
            // One calculator for the current tax year serves every employee in the loop.
            AETaxPeriodCalculator calculator = AETaxPeriodCalculator.GetInstance(co.StartOfCurrentTaxYear());

            //We need to find the employees that are Jobholders now
                foreach (var employee in employees)
                {
                    AutoEnrolmentStatus status;
                    JobHolderStatus jobHolderStatus;
                    // Reads the employee's current status and jobholder status. These come after
                    // the navigation cache set up in GetEmployeeAlertsAndReminders.
                    employee.GetPayValues(out status, out jobHolderStatus);

                if (status == AutoEnrolmentStatus.Enrolled &&
                    (jobHolderStatus == JobHolderStatus.Jobholder_PostPRP ||
                             jobHolderStatus == JobHolderStatus.Jobholder_InPRP))
                    {
                        //We want the date the newest update with OriginalWorkerCategory of EntitledWorker
                        UpdateHistory newestACWEntitled = employee.Navigation.UpdateLast();
                        if (newestACWEntitled != null && newestACWEntitled.JobHolderStatus == JobHolderStatus.EntitledWorker)
                        {
                            EmployeeAE ae = employee.Navigation.AutoenrolmentLast();
                            if (ae != null)
                            {
                        //Find the Tax Period Start for the employee's process date                      
                        DateTime startOfTaxPeriod = DateTime.MaxValue;
                        DateTime endOfTaxPeriod = DateTime.MaxValue;

                                if (ae != null)
                                {
                                    if (co.CurrentProcessDate.HasValue)
                                    {
                            // Finds the pay period, for this employee's pay frequency, that
                            // contains the company process date. If none is found, the employee is
                            // skipped.
                            if (calculator.FindTaxPeriod(employee.PayFrequency(), co.CurrentProcessDate.Value, ref startOfTaxPeriod, ref endOfTaxPeriod))
                            {
                                //So we need the date the Entitled Worker notice was acted on, which we are saying is the joined the scheme
                                                if (ae.TypedUID.DateLogged < startOfTaxPeriod)
                                {
                                                    EmployeePension joined = employee.Navigation.EmployeePension(ae.TypedUID.PensionScheme);
                                    // The join date must equal startOfTaxPeriod exactly, including
                                    // time of day. Any other date, or no pension record, excludes
                                    // the employee.
                                    if (joined != null && joined.TypedUID.JoinedScheme == startOfTaxPeriod)
                                {
                                    //They joined a qualifying scheme, so they will be enrolled, and are in the right period to qualify
                                    result.Add(employee.Forename + " " + employee.Surname);
                                }
                            }
                        }
                    }   }   }   }   }   }

            return result;
        }

        /// <summary>
        /// Returns "Forename Surname" for each enrolled employee whose status is now
        /// EntitledWorker. Their last auto-enrolment record must be logged before their current pay
        /// period, and their join date for that scheme must fall after that period ends.
        /// </summary>
        public List<string> GetNEJHChangeToEW(Company company, ICollection<IEmployee> employees)
        {
            var result = new List<string>();

            //Only if they qualify.
            Company co = company;
            // One calculator for the current tax year serves every employee in the loop.
            AETaxPeriodCalculator calculator = AETaxPeriodCalculator.GetInstance(co.StartOfCurrentTaxYear());

            //We need to find the employees that are Entitled Workers now
            foreach (var employee in employees)
            {
                AutoEnrolmentStatus status;
                JobHolderStatus jobHolderStatus;
                employee.GetPayValues(out status, out jobHolderStatus);

                if (status == AutoEnrolmentStatus.Enrolled
                    && jobHolderStatus == JobHolderStatus.EntitledWorker)
                {
                    //So we need to check whether they would have actually been a Jobholder for the period, Firstly we need the date they joined the scheme
                    EmployeeAE ae = employee.Navigation.AutoenrolmentLast();

                    if (ae != null)
                    {
                        //Find the Tax Period Start for the employee's process date                      
                        DateTime startOfTaxPeriod = DateTime.MaxValue;
                        DateTime endOfTaxPeriod = DateTime.MaxValue;

                        if (ae != null)
                        {
                            if (co.CurrentProcessDate.HasValue)
                            {
							    //We are going to say that from the start of the tax period in which they were observed, we change the date back to which tax period the date they were admitted to the scheme observing the last acted on auto enrolment for the employee
							    if (calculator.FindTaxPeriod(employee.PayFrequency(), co.CurrentProcessDate.Value, ref startOfTaxPeriod, ref endOfTaxPeriod))
							    {
                                    if (ae.TypedUID.DateLogged < startOfTaxPeriod)
                                    {
                                        EmployeePension joined = employee.Navigation.EmployeePension(ae.TypedUID.PensionScheme);
                                        // The test is strictly after the period end, so a join
                                        // date on or before endOfTaxPeriod excludes the employee.
                                        if (joined != null && joined.TypedUID.JoinedScheme > endOfTaxPeriod)
                                        {
                                            //They joined a qualifying scheme, but outside the tax period they actually may well qualify for enrolment
                                            result.Add(employee.Forename + " " + employee.Surname);
                                        }
                                    }
                                }
                            }   
                        }   
                    }   
                    }     }

            return result;
        }

        /// <summary>
        /// Returns the references of employees whose 22nd birthday falls within their current pay
        /// period, with both ends inclusive. Example: someone born on 15 March is included when
        /// their period that year runs from 10 to 16 March. Both CurrentProcessDate and DateOfBirth
        /// are read with .Value, which throws if either is null.
        /// </summary>
        public List<int> GetEmployeesTurningTwentyTwoInCurrentPRP(Company company, ICollection<IEmployee> employees)
        {
            var result = new List<int>();

            AETaxPeriodCalculator calculator = AETaxPeriodCalculator.GetInstance(company.StartOfCurrentTaxYear());

            foreach (var employee in employees)
            {
                //Find the Tax Period Start for the employee's process date                      
                DateTime startOfTaxPeriod = DateTime.MinValue;
                DateTime endOfTaxPeriod = DateTime.MinValue;
                if (calculator.FindTaxPeriod(employee.PayFrequency(), company.CurrentProcessDate.Value, ref startOfTaxPeriod, ref endOfTaxPeriod))
                {
                    //ACAPT-1973 [UKAE] † Add a reminder of employees turning 22 in the current PRP

                    DateTime date22 = employee.DateOfBirth.Value.AddYears(22);
                    if (date22 >= startOfTaxPeriod && date22 <= endOfTaxPeriod)
                    {
                        result.Add(employee.TypedUID.Reference);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Each employee decides for itself through its own GetPostponementExpiryInPRP. This method
        /// only collects the references of those that return true.
        /// </summary>
        public List<int> GetPostponementExpiryInPRP(DateTime? processDate, DateTime startOfCurrentTaxYear, ICollection<IEmployee> employees)
        {
            var result = new List<int>();

            foreach (var employee in employees)
            {
                EmployeeIdentifier emp = employee.UID as EmployeeIdentifier;
                if (employee.GetPostponementExpiryInPRP(processDate, startOfCurrentTaxYear))
                {
                    result.Add(emp.Reference);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns at most one date: the worker postponement StagingDate. Worker postponement
        /// notices must be pending, both staging dates must be set and differ, and today must be
        /// before the StagingDate. The StagingDate must also be on or before the window end given
        /// by GetFourOrSixWeekWindow.
        /// </summary>
        public List<DateTime> CheckForTailoredLetters(Company company)
        {
            var result = new List<DateTime>();
            var aeSettings = company.Navigation.AutoEnrolmentSetting();

            DateTime? wPostponementDate = aeSettings.StagingDate;
            DateTime? overallPostponement = aeSettings.TPRStagingDate;

            if (AreWorkerPostponementLettersPending(company) && wPostponementDate != null && overallPostponement != null)
            {
                if (wPostponementDate != overallPostponement)
                {
                    //Have we postponed them again?
                    var fourOrSixWeeks = company.GetFourOrSixWeekWindow(DateCalculator.Today);

                    // Both nullable dates were checked for null above, so these lifted comparisons
                    // cannot hit a null. Example: a staging date of 20 May, today on 1 May and a
                    // window ending 29 May adds 20 May.
                    if (DateTime.Today < wPostponementDate && fourOrSixWeeks >= wPostponementDate)
                    {
                        result.Add(wPostponementDate.Value);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Carries one alert to the caller. TransferPayment reminders set only AlertType, so their
        /// Message stays null.
        /// </summary>
        public class Reminder
        {
            public AlertType AlertType { get; set; }

            public string Message { get; set; }
        }

        /// <summary>
        /// Values are explicit. Unknown is 0, the default, so a Reminder whose AlertType is never
        /// set reports Unknown.
        /// </summary>
        public enum AlertType
        {
            Unknown = 0,
            TransferPayment = 1,
            SendPendingEmployeeLetters = 2,
            SendTailoredEmployeeLetters = 3,
            SettingsAlert = 4,
            TprRegistration = 5,
            LegislationDueToChange = 6,
            TransferData = 7,
            SendCyclicalReenrolmentComplianceDeclaration = 8,
            NEJHChange = 9,
            EWPreviouslyRequestedOptIn = 10,
            EligibilityAge = 11,
            PostponementExpiry = 12
        }
    }
}
