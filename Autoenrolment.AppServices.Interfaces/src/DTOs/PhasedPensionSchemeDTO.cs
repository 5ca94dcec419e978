/*
 * Summarises one pension scheme for phasing: its employee count, original and current contribution
 * values, their total, status flags and the tax-year end.
 */
using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    public class PhasedPensionSchemeDTO : IDTO
    {
        #region IDTO Implementation
        public int Reference { get; set; }
        public string SchemeDescription { get; set; }
        public int EmployeeCount { get; set; }
        public double OriginalEmployerContribution { get; set; }
        public double OriginalEmployeeContribution { get; set; }
        public double EmployerContribution { get; set; }
        public double EmployeeContribution { get; set; }
        /// <summary>
        /// Stored rather than computed from EmployerContribution and EmployeeContribution, so it
        /// stays unchanged until a caller sets it again after changing either.
        /// </summary>
        public double TotalContribution { get; set; }
        public bool HasBeenChanged { get; set; }
        public bool IsFixed { get; set; }
        public bool IsSynchronised { get; set; }
        public bool HasEmployeesNeedingUpdate { get; set; }
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
        public bool Completed { get; set;}

        public DateTime EndOfTaxYear { get; set; }
        #endregion
    }
}
