/*
 * Loads and updates employee payroll data for mailbox processing. GetEmployeeByNiNumber narrows
 * the GetAll query to one NI number and the leavers of a tax year. Update loads one employee with
 * its personal, cumulative and tax code history records. It overwrites the personal and loan
 * fields and merges the tax code history through MapFromTaxCodeHistory. It then upserts the
 * cumulative row for the given end of tax year, can reset recalculation for every employee, and
 * commits everything in one SaveChanges. MapToTaxCodeHistory turns database history rows into
 * domain items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.ComplianceReporting.Persistence
{
    public partial class MailboxEmployeeRepository : IMailboxEmployeeRepository
    {
        private readonly ModelContext _context;

        public MailboxEmployeeRepository(ModelContext context)
        {
            _context = context;
        }

        public IQueryable<MailboxEmployee> GetEmployeeByNiNumber(string niNumber, DateTime startOfTaxYear, DateTime endOfTaxYear)
        {
            // Keeps employees with this NI number who either have no end date or ended within
            // startOfTaxYear..endOfTaxYear, inclusive at both ends. An employee who left the day
            // before startOfTaxYear is excluded.
            return GetAll(endOfTaxYear).Where(ee => ee.NiNumber.Equals(niNumber) && (!ee.EndDate.HasValue || (ee.EndDate.HasValue && ee.EndDate.Value >= startOfTaxYear && ee.EndDate <=endOfTaxYear)));
        }

        public bool Update(MailboxEmployee mailboxEmployee, DateTime endOfTaxYear, bool forceRecalc = false)
        {
            // The Includes load the three navigations before they are read or changed below.
            // SingleOrDefault throws if more than one row shares the reference.
            var eeDetails = _context.SgtblEmployeeDetails
                .Include(x => x.SgtblEmployeePersonal)
                .Include(x => x.SgtblEmployeeCumulative)
                .Include(x => x.SgtblTaxCodeHistory)
                .SingleOrDefault(e => e.Reference == mailboxEmployee.Reference);
            if (eeDetails == null) { return false; } //No record found to update

            // This requires the personal record to exist. If the SgtblEmployeePersonal navigation
            // is null, this line throws.
            eeDetails.SgtblEmployeePersonal.Surname = mailboxEmployee.Surname;
            eeDetails.SgtblEmployeePersonal.Forename = mailboxEmployee.Forename;
            eeDetails.SgtblEmployeePersonal.Title = mailboxEmployee.Title;
            eeDetails.SgtblEmployeePersonal.Ninumber = mailboxEmployee.NiNumber;
            eeDetails.SgtblEmployeePersonal.WorksNumber = mailboxEmployee.WorksNumber;
            eeDetails.SgtblEmployeePersonal.WorkStartDate = mailboxEmployee.StartDate;

            // When a loan object is null, its block is skipped and the stored loan columns keep
            // their values rather than being cleared.
            if (mailboxEmployee.StudentLoan != null)
            {
                eeDetails.SlrfromDate = mailboxEmployee.StudentLoan.StartDate;
                eeDetails.SlrtoDate = mailboxEmployee.StudentLoan.EndDate;
                eeDetails.Slrpriority = mailboxEmployee.StudentLoan.Priority;
                eeDetails.SlrprotEarnings = mailboxEmployee.StudentLoan.ProtectedEarnings;
                eeDetails.StudentLoanPlanType = (int?) mailboxEmployee.StudentLoan.PlanTypes; 
            }

            if (mailboxEmployee.PostGraduateLoan != null)
            {
                eeDetails.PglrfromDate = mailboxEmployee.PostGraduateLoan.StartDate;
                eeDetails.PglrtoDate = mailboxEmployee.PostGraduateLoan.EndDate;
                // The postgraduate priority is narrowed to short here, while the student loan
                // priority above is assigned as is.
                eeDetails.Pglrpriority = (short)mailboxEmployee.PostGraduateLoan.Priority;
                eeDetails.PglrprotEarnings = mailboxEmployee.PostGraduateLoan.ProtectedEarnings;
            }

            // Incoming history entries are updated or added. Stored entries missing from the
            // incoming list are left untouched.
            MapFromTaxCodeHistory(mailboxEmployee.TaxCodeHistory, eeDetails);

            ////Cumulative  -- the cumulative item for the EoTY
            if (eeDetails.SgtblEmployeeCumulative != null)
            {
                // There is one cumulative row per end of tax year. It is updated in place if
                // found, otherwise created and added to the tracked collection, which EF inserts
                // on save.
                var newCumulative = eeDetails.SgtblEmployeeCumulative.FirstOrDefault(x => x.EndOfTaxYear == endOfTaxYear);
                var newItem = false;
                if (newCumulative == null)
                {
                    newCumulative = new SgtblEmployeeCumulative();
                    newItem = true;
                }

                newCumulative.EndOfTaxYear = endOfTaxYear;
                newCumulative.P45Gross = mailboxEmployee.PreviousPay;
                newCumulative.P45Tax = mailboxEmployee.PreviousTax;
                newCumulative.TotalGrossTd = mailboxEmployee.TotalGrossPayTD;
                newCumulative.TotalTaxTd = mailboxEmployee.TotalTaxTD;
                newCumulative.TaxGrossTd = mailboxEmployee.TotalTaxablePayTD;
                newCumulative.ForeignTaxCreditTd = mailboxEmployee.ForeignTaxCreditTD;

                if (newItem) { eeDetails.SgtblEmployeeCumulative.Add(newCumulative); }
            }

            // forceRecalc loads every employee row into memory and nulls LastCalculatedDate on
            // each one, not only on this employee.
            if (forceRecalc)
            {
                //(Mark all employee details to be recalculated)
                _context.SgtblEmployeeDetails
                    .ToList()
                    .ForEach(ee =>
                    {
                        ee.LastCalculatedDate = null;
                    });
            }
            // The single SaveChanges commits the personal, loan, history, cumulative and
            // recalculation changes together. The method returns true whatever row count it
            // reports.
            _context.SaveChanges();
            return true; 
        }

        /// <summary>
        /// A null input yields an empty list. Reference and Wk1BasisFlag are copied only when they
        /// have a value; otherwise the TaxCodeHistory defaults remain.
        /// </summary>
        private static ICollection<TaxCodeHistory> MapToTaxCodeHistory(ICollection<SgtblTaxCodeHistory> dbTaxCodeHistoryList)
        {
            if (dbTaxCodeHistoryList == null) { return new List<TaxCodeHistory>(); }
            var taxCodeHist = new List<TaxCodeHistory>();
            foreach (var tc in dbTaxCodeHistoryList)
            {
                var item = new TaxCodeHistory
                {
                    TaxCode = tc.TaxCode,
                    TaxCodeDate = tc.TaxCodeDate
                };
                if (tc.Reference.HasValue){item.Reference = tc.Reference.Value;}
                if (tc.Wk1BasisFlag.HasValue){item.Wk1BasisFlag = tc.Wk1BasisFlag.Value;}
                taxCodeHist.Add(item);
            }

            return taxCodeHist;
        }

        /// <summary>
        /// Each incoming item is matched to a stored row by Reference and TaxCodeDate. A match has
        /// TaxCode and Wk1BasisFlag overwritten where they differ, and an unmatched item is added
        /// as a new row.
        /// </summary>
        private void MapFromTaxCodeHistory(ICollection<TaxCodeHistory> fromTaxCodeHistoryList, SgtblEmployeeDetails eeDetails)
        {
            if (eeDetails == null || fromTaxCodeHistoryList == null) { return; }

            foreach (var fromItem in fromTaxCodeHistoryList)
            {
                // The collection is created lazily inside the loop, so an empty incoming list
                // never creates it.
                if (eeDetails.SgtblTaxCodeHistory == null)
                {
                    eeDetails.SgtblTaxCodeHistory = new List<SgtblTaxCodeHistory>();
                }

                var dbItem =
                    eeDetails.SgtblTaxCodeHistory.FirstOrDefault(
                        x => x.Reference == fromItem.Reference && x.TaxCodeDate == fromItem.TaxCodeDate);
                
                if (dbItem != null)
                {
                    //Update if different in compared element
                    if (dbItem.TaxCode != fromItem.TaxCode)
                    {
                        dbItem.TaxCode = fromItem.TaxCode;
                    }
                    if (dbItem.Wk1BasisFlag != fromItem.Wk1BasisFlag)
                    {
                        dbItem.Wk1BasisFlag = fromItem.Wk1BasisFlag;
                    }
                }
                else
                {
                    // Setting ReferenceNavigation to the tracked parent lets EF link and insert
                    // the new row on save.
                    eeDetails.SgtblTaxCodeHistory.Add(new SgtblTaxCodeHistory
                    {
                        Reference = fromItem.Reference,
                        ReferenceNavigation = eeDetails,
                        TaxCode = fromItem.TaxCode,
                        TaxCodeDate = fromItem.TaxCodeDate,
                        Wk1BasisFlag = fromItem.Wk1BasisFlag
                    });
                }
            }

        }
    }

   
}
