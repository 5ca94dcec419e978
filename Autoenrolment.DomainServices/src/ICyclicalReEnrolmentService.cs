using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.DomainServices.Projections;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DataProvision.Interfaces;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using LinqSpecs;
using SDK.CrossCutting;

namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// The numbers follow the order of the phases through a window, so values may be compared by
    /// size.
    /// </summary>
    public enum CyclicalReEnrolmentPhase
    {
        [System.ComponentModel.Description("Before the Information phas")]
        PreInfo = 0,
        [System.ComponentModel.Description("Information Phase")]
        Info = 1,
        [System.ComponentModel.Description("Critical Phase")]
        Critical = 2,
        [System.ComponentModel.Description("Post Critical Pahse during CR Window")]
        PostCriticalInCRWindow = 3,
        [System.ComponentModel.Description("Post Critical Phase after CR Window")]
        PostCriticalAfterCRWindow = 4
    }

    /// <summary>
    /// Phases are worked out relative to the cyclical re-enrolment (CR) date. History records are
    /// kept per company.
    /// </summary>
    public interface ICyclicalReEnrolmentService : IDomainService, IDisposable
    {
        /// <summary>
        /// Returns an enum (of CyclicalReEnrolmentPhase) for the current phase the company is in
        /// Used to determine which data can and can't be changed for the current company
        /// regarding classifying and reenrolment
        ///  1-3 months before the CR date --> Information Phase
        ///    - pre classify, leavers, joiners and ranges, no reenrol at all
        ///  days on which CR date falls --> Critical Phase
        /// - currently join/rejoinees allowed, no pre-classify
        ///  21 days after the CR (if a triggering event happens 20+ days after cr-critical period then full reenrolment would occur)
        ///  or 1 month and 21 days from CR date, will not know until the end
        ///  --> Post critical Phase
        ///  - no reenrol no pre classify but can add and edit people never download, change pension scheme?
        ///  
        /// </summary>
        /// <param name="company"></param>
        /// <param name="crDetails"></param>
        /// <param name="firstFreeDate"></param>
        /// <param name="employeeIds"></param>
        /// <returns></returns>
        CyclicalReEnrolmentPhase GetPhase(Company company, CyclicalReenrolmentDetailsHistory crDetails, DateTime firstFreeDate, List<int> employeeIds);

        /// <summary>
        /// Retrieves the first available CR date that has no history yet
        /// </summary>
        /// <param name="company"></param>
        /// <param name="windowStart"></param>
        /// <returns>CR date</returns>
        DateTime GetFirstFreeCyclicalDate(Company company, DateTime windowStart);

        /// <summary>
        /// Picks the employees to re-enrol at cyclicalDate. When excludeOptedOut is true, employees
        /// who opted out are left out.
        /// </summary>
        List<IEmployee> GetEmployeesForReEnrolment(ICollection<IEmployee> employees, DateTime cyclicalDate, DateTime processDate, bool excludeOptedOut);

        bool DoAnyEmployeesNeedAssessingForReenrolment(Company company, CyclicalReenrolmentDetailsHistory crDetails, List<int> employeeIds);

        bool ReenrolEmployees(Company company, ICollection<IEmployee> employees, DateTime cyclicalDate);

        bool CreateFirstCyclicalHistoryRecord(Company company, DateTime? stagingDate);

        void UpdateCyclicalHistoryRecord(Company company, DateTime? stagingDate, bool deleteCyclicalHistory);
      
        /// <summary>
        /// Both outputs are null when newCrDate is null.
        /// </summary>
        void GetCyclicalReenrolmentPeriod(DateTime? newCrDate, out DateTime? crPeriodStart, out DateTime? crPeriodEnd);

        DateTime GetCrPeriodStart(DateTime crDate);

        DateTime GetCrPeriodEnd(DateTime crDate);

        DateTime GetNextCrAnniversaryDate(DateTime crDate);
    }
}
