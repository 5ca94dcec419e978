/*
 * Holds a company's reporting settings: pension and retirement values, holiday-year and processing
 * dates, its UUID and its name. It also exposes the company's navigation, typed as
 * ICompanyNavigation. ReportingService goes through that navigation to clear the current user's
 * report selections and ad hoc rows. Clone and GetHashCode both cover the same ten settings in the
 * same order.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using Reporting.DomainServices.DataProxies;

namespace Reporting.DomainServices.Projections
{
    public class Company : BaseProjectedDomainEntity<CompanyIdentifier>
    {
        public Company(IState state)
            : base(state)
		{ }

        /// <summary>
        /// The as-cast yields null when the base navigation is not an ICompanyNavigation. Callers
        /// such as ReportingService rely on it being set up with a CompanyNavigation or another
        /// ICompanyNavigation.
        /// </summary>
        public ICompanyNavigation Navigation
        {
            get
            {
                return base.Navigation as ICompanyNavigation;
            }
        }

        public DateTime? TPRStagingDate { get; set; }

	    public double? CashRound { get; set; }

	    /// <summary>
	    /// Both retirement ages are non-nullable shorts, so a value never filled in reads as 0.
	    /// </summary>
	    public short RetirementAgeMale { get; set; }

	    public short RetirementAgeFemale { get; set; }

		public DateTime? HolidayYearStartDate { get; set; }

        public bool IncludeCurrentWeekInSxpCalculation { get; set; }

        public DateTime? CurrentProcessDate { get; set; }

        public DateTime? LastPensionPaymentMade { get; set; }

        public string CompanyUUID { get; set; }

        public string Name { get; set; }		

        #region "Algorithms"

        /// <summary>
        /// Creates a new Company over the same State and copies all ten settings across.
        /// </summary>
        public override object Clone()
        {
            Company clone = new Company(this.State);
            clone.TPRStagingDate = this.TPRStagingDate;
            clone.CashRound = this.CashRound;
            clone.RetirementAgeMale = this.RetirementAgeMale;
            clone.RetirementAgeFemale = this.RetirementAgeFemale;
            clone.HolidayYearStartDate = this.HolidayYearStartDate;
            clone.IncludeCurrentWeekInSxpCalculation = this.IncludeCurrentWeekInSxpCalculation;
            clone.CurrentProcessDate = this.CurrentProcessDate;
            clone.LastPensionPaymentMade = this.LastPensionPaymentMade;
            clone.CompanyUUID = this.CompanyUUID;
            clone.Name = this.Name;
            return clone;
        }

        /// <summary>
        /// Seeded with 37; each setting is fed to Entity.Hash by ref in the order Clone copies
        /// them.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.TPRStagingDate);
            Entity.Hash(ref hash, this.CashRound);
            Entity.Hash(ref hash, this.RetirementAgeMale);
            Entity.Hash(ref hash, this.RetirementAgeFemale);
            Entity.Hash(ref hash, this.HolidayYearStartDate);
            Entity.Hash(ref hash, this.IncludeCurrentWeekInSxpCalculation);
            Entity.Hash(ref hash, this.CurrentProcessDate);
            Entity.Hash(ref hash, this.LastPensionPaymentMade);
            Entity.Hash(ref hash, this.CompanyUUID);
            Entity.Hash(ref hash, this.Name);

            return hash;
        }

        public override Type EntityType
        {
            get
            {
                return typeof(CompanyEntity);
            }
        }

        #endregion
    }
}
