/*
 * Holds a right-to-work document's type, optional expiry date and confirmation status, mapped both
 * ways to the domain RightToWork.
 */
namespace QuaviTia.Payroll.Shared.Presentation
{
    using System;
    using System.ComponentModel;
    using AutoMapper;
    using Common;
    using QuaviTia.Payroll.Domain.Core.Model;
   
    [AutoMap(typeof(RightToWork), ReverseMap = true)]
    public class RightToWorkDto
    {
        public Guid Id { get; set; }

        [DisplayName("Document Type")]
        public RightToWorkDocumentType DocumentType { get; set; }

        [DisplayName("Expiry Date")]
        public DateTime? ExpiryDate { get; set; }

        /// <summary>
        /// A plain int here, while EmploymentDto exposes the status as a nullable
        /// RightToWorkConfirmStatus enum.
        /// </summary>
        [DisplayName("Confirm Status")]
        public int ConfirmStatus { get; set; }
    }
}
