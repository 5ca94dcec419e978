/*
 * Holds an employee attachment record with its per-tax-year rows, and an auto-enrolment entry, as
 * plain property bags with no logic or validation. The attachment owns a collection of year rows
 * that point back to it, and it links to an employee details object and an attachment type object.
 * The enrolment links to the employee details object only.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeAttachment
    {
        /// <summary>
        /// Starting the collection as an empty HashSet lets a new attachment take rows without a
        /// null check. With no Equals override, two rows count as duplicates only when they are the
        /// same instance.
        /// </summary>
        public SgtblEmployeeAttachment()
        {
            SgtblEmployeeAttachmentYtds = new HashSet<SgtblEmployeeAttachmentYtds>();
        }

        public int Reference { get; set; }
        public short Instance { get; set; }
        public int AttachReference { get; set; }
        public short CalcPriority { get; set; }
        public string CourtReference { get; set; }
        public DateTime? OrderIssuedDate { get; set; }
        /// <summary>
        /// Nullable amounts keep null distinct from zero, and a lifted sum with a null operand is
        /// null: AmtDednCur 10 plus AmtDednHol null gives null, not 10.
        /// </summary>
        public double? AdminCostTd { get; set; }
        public double? PredTotalAmt { get; set; }
        public double? ProtdEarns { get; set; }
        public double? ProtdEarnsCf { get; set; }
        public double? AttachCf { get; set; }
        public double? AttachCfcur { get; set; }
        public double? ProtdEarnsCfcur { get; set; }
        public double? AmtPercCur { get; set; }
        public double? ProtdEarnsCur { get; set; }
        public double? AmtDednCur { get; set; }
        public double? AttachEarnsCur { get; set; }
        public double? AmtPercHol { get; set; }
        public double? ProtdEarnsHol { get; set; }
        public double? AmtDednHol { get; set; }
        public double? AttachEarnsHol { get; set; }
        public double? TotalProtdEarns { get; set; }
        public double? TotalAmtDedn { get; set; }
        public double? TotalAttachEarns { get; set; }
        public string PercentageSign { get; set; }
        public double? NormalDeduction { get; set; }
        public double? TotalDeductedTd { get; set; }
        public double? AdminCost { get; set; }
        public DateTime? OrderEndDate { get; set; }

        /// <summary>
        /// Navigations start null and stay null until they are assigned or loaded.
        /// </summary>
        public virtual SgtblAttachmentType AttachReferenceNavigation { get; set; }
        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
        public virtual ICollection<SgtblEmployeeAttachmentYtds> SgtblEmployeeAttachmentYtds { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeAttachmentYtds
    {
        /// <summary>
        /// Repeats the parent's Reference, Instance and AttachReference and adds EndOfTaxYear,
        /// which defaults to DateTime.MinValue if it is never set.
        /// </summary>
        public int Reference { get; set; }
        public short Instance { get; set; }
        public int AttachReference { get; set; }
        public DateTime EndOfTaxYear { get; set; }
        public double? AttachTd { get; set; }

        public virtual SgtblEmployeeAttachment SgtblEmployeeAttachment { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeAutoEnrolment
    {
        public SgtblEmployeeAutoEnrolment()
        {
        }

        public int EmployeeReference { get; set; }
        public int PensionScheme { get; set; }
        public DateTime DateLogged { get; set; }
        public short EnrolmentType { get; set; }
        public DateTime? DateCompleted { get; set; }

        public virtual SgtblEmployeeDetails EmployeeReferenceNavigation { get; set; }
    }
}
