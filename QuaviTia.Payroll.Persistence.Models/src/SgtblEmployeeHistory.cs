/*
 * Holds a flat record of an employee's personal, department, cost-centre, bank, statutory-flag,
 * holiday and Pglr values, keyed by the string HistoryRef and linked to one SgtblUpdateStatus
 * through HistoryRefNavigation. It has no navigation to SgtblEmployeeDetails or to separate bank
 * or department entities. Names, references and account details are held in its own columns, so
 * changing those related objects does not alter the values in an instance already built.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// This Entity is for QuaviTia Payroll Database Table SGTblEmployeeHistory
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeHistory
    {
        public string HistoryRef { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public string Title { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string Address5 { get; set; }
        public string Postcode { get; set; }
        public string EmailAddress { get; set; }
        public string Telephone { get; set; }
        public string Gender { get; set; }
        public string MaritalStatus { get; set; }
        public string Ninumber { get; set; }
        public string WorksNumber { get; set; }
        public int? DirectorStatus { get; set; }
        public int? Sensitivity { get; set; }
        public DateTime? DateDirshipBegan { get; set; }
        public int? PayStatus { get; set; }
        public bool UseAttachTables { get; set; }
        /// <summary>
        /// Department and cost centre each appear twice: as a non-nullable int that is 0 when
        /// unset, and as a string reference alongside the name. Nothing here keeps the two forms in
        /// step.
        /// </summary>
        public int DepartmentReference { get; set; }
        public string DeptReference { get; set; }
        public string DepartmentName { get; set; }
        public int Ccref { get; set; }
        public string Ccreference { get; set; }
        public string Ccname { get; set; }
        /// <summary>
        /// These flags are plain bool, whereas SgtblEmployeeDetails declares ManualNicflag and
        /// ManualSspflag as bool?, so moving a value across means choosing what a null there
        /// becomes here. Sensitivity is likewise int? here but short? there, and Slpriority is int?
        /// against Slrpriority short?.
        /// </summary>
        public bool ManualNicflag { get; set; }
        public bool ManualSspflag { get; set; }
        public bool ManualSmpflag { get; set; }
        public double? HolidaysTaken { get; set; }
        public double? EmployeeEntitlement { get; set; }
        public double? HolDayBf { get; set; }
        public string PayslipComment { get; set; }
        public DateTime? SlfromDate { get; set; }
        public DateTime? SltoDate { get; set; }
        public int? Slpriority { get; set; }
        public double? SlprotEarns { get; set; }
        /// <summary>
        /// Two independent sets of bank fields are stored; the Second set may be filled or left
        /// null regardless of the first.
        /// </summary>
        public string SortCode { get; set; }
        public string BankAcctNumber { get; set; }
        public string BankAcctName { get; set; }
        public string BldSocNumber { get; set; }
        public string SecondSortCode { get; set; }
        public string SecondBankAcctNumber { get; set; }
        public string SecondBankAcctName { get; set; }
        public string SecondBldSocNumber { get; set; }
        public string Bacsreference { get; set; }
        public bool ManualSapflag { get; set; }
        public bool ManualSppflag { get; set; }
        public double? HolUnitsRemain { get; set; }
        public double? HolUnitsTaken { get; set; }
        public int? HolEntitlementPeriod { get; set; }
        public string EnterPaymentNotes { get; set; }
        public string WorkplacePostCode { get; set; }
        public bool? StarterForFps { get; set; }
        public short? HolReference { get; set; }
        public bool? ManualShPpflag { get; set; }
        public DateTime? PglrfromDate { get; set; }
        public DateTime? PglrtoDate { get; set; }
        public short? Pglrpriority { get; set; }
        public double? PglrprotEarnings { get; set; }
        public bool? ManualSpbpflag { get; set; }

        public virtual SgtblUpdateStatus HistoryRefNavigation { get; set; }
    }
}
