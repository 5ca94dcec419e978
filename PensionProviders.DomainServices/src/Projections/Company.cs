/*
 * Holds company settings projected onto CompanyEntity over a shared IState: tax-year dates,
 * retirement ages, cash rounding and references. Clone and GetHashCode both go through the same
 * ten settable properties, so a property added to the class belongs in each. Navigation is in
 * neither, because it is read from the base. StartOfTaxYearForDate maps any date to the 6 April
 * that opens its tax year, and StartOfTaxYearForProcessDate applies that to CurrentProcessDate.
 */
using System;
using PensionProviders.DomainServices.Interfaces.DataProxies.Navigation;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace PensionProviders.DomainServices.Projections
{
	/// <summary>
	/// Implementation of IPensionProviderCompany.
	/// </summary>
	public class Company : BaseProjectedDomainEntity<CompanyIdentifier>
	{
		#region Constructors

		public Company(IState state)
			: base(state)
		{
		}

		#endregion

		#region Auto-Generated Properties

		public override Type EntityType
		{
			get { return typeof (CompanyEntity); }
		}

		/// <summary>
		/// Auto-generated implementation of IPensionProviderCompanyDataProxy.Navigation.
		/// </summary>
		public ICompanyNavigation Navigation
		{
			// The as cast gives null instead of throwing when the base navigation is missing or of
			// another type, so callers must check for null.
			get { return base.Navigation as ICompanyNavigation; }
		}

		/// <summary>
		/// Auto-generated implementation of IPensionProviderCompanyDataProxy.TPRStagingDate
		/// </summary>
		public DateTime? TPRStagingDate { get; set; }

		/// <summary>
		/// Auto-generated implementation of IPensionProviderCompanyDataProxy.CashRound
		/// </summary>
		public double? CashRound { get; set; }

		/// <summary>
		/// Auto-generated implementation of IPensionProviderCompanyDataProxy.RetirementAgeMale
		/// </summary>
		public Int16 RetirementAgeMale { get; set; }

		/// <summary>
		/// Auto-generated implementation of IPensionProviderCompanyDataProxy.RetirementAgeFemale
		/// </summary>
		public Int16 RetirementAgeFemale { get; set; }

		/// <summary>
		/// Auto-generated implementation of IPensionProviderCompanyDataProxy.HolidayYearStartDate
		/// </summary>
		public DateTime? HolidayYearStartDate { get; set; }

		/// <summary>
		/// Auto-generated implementation of IPensionProviderCompanyDataProxy.IncludeCurrentWeekInSxpCalculation
		/// </summary>
		public bool IncludeCurrentWeekInSxpCalculation { get; set; }

		/// <summary>
		/// Auto-generated implementation of IPensionProviderCompanyDataProxy.CurrentProcessDate
		/// </summary>
		public DateTime? CurrentProcessDate { get; set; }

		/// <summary>
		/// Auto-generated implementation of IPensionProviderCompanyDataProxy.LastPensionPaymentMade
		/// </summary>
		public DateTime? LastPensionPaymentMade { get; set; }

		/// <summary>
		/// Auto-generated implementation of IPensionProviderCompanyDataProxy.CsaRef
		/// </summary>
		public string CsaRef { get; set; }

		/// <summary>
		/// Auto-generated implementation of IPensionProviderCompanyDataProxy.CompanyUid
		/// </summary>
		public string CompanyUid { get; set; }

		#endregion

		public override object Clone()
		{
			// The copy reuses the same State instance and copies the ten values one by one;
			// Navigation is not set because it is read from the base.
			return new Company(State)
			{
				TPRStagingDate								= TPRStagingDate,
				CashRound									= CashRound,
				RetirementAgeMale							= RetirementAgeMale,
				RetirementAgeFemale							= RetirementAgeFemale,
				HolidayYearStartDate						= HolidayYearStartDate,
				IncludeCurrentWeekInSxpCalculation			= IncludeCurrentWeekInSxpCalculation,
				CurrentProcessDate							= CurrentProcessDate,
				LastPensionPaymentMade						= LastPensionPaymentMade,
				CsaRef										= CsaRef,
				CompanyUid									= CompanyUid
			};
		}

		public override Int32 GetHashCode()
		{
			// Starts from a fixed seed and folds in each property in turn through Entity.Hash;
			// neither State nor the identifier feeds the result, so only these ten values decide
			// it.
			const int seed = 37;
			int hash = seed;

			Entity.Hash(ref hash, TPRStagingDate);
			Entity.Hash(ref hash, CashRound);
			Entity.Hash(ref hash, RetirementAgeMale);
			Entity.Hash(ref hash, RetirementAgeFemale);
			Entity.Hash(ref hash, HolidayYearStartDate);
			Entity.Hash(ref hash, IncludeCurrentWeekInSxpCalculation);
			Entity.Hash(ref hash, CurrentProcessDate);
			Entity.Hash(ref hash, LastPensionPaymentMade);
			Entity.Hash(ref hash, CsaRef);
			Entity.Hash(ref hash, CompanyUid);

			return hash;
		}

		#region Custom Extension Properties - Mostly Date

		public DateTime StartOfTaxYearForProcessDate()
		{
			// Throws InvalidOperationException when CurrentProcessDate has no value, since Value
			// is read without a check.
			return StartOfTaxYearForDate(CurrentProcessDate.Value);
		}

		public static DateTime StartOfTaxYearForDate(DateTime date)
		{
			// Dates from 6 April to 31 December fall in the tax year that starts this calendar
			// year, and 1 January to 5 April in the one that started the year before. For example,
			// 5 April 2021 gives 6 April 2020, 6 April 2021 gives itself and 15 November 2021
			// gives 6 April 2021; the time of day is dropped.
			if (date.Month > 4 || (date.Month == 4 && date.Day >= 6))
			{
				//April 

				return new DateTime(date.Year, 4, 6);
			}
			else
			{
				// For a date in year 1 before 6 April this asks for year 0, and the DateTime
				// constructor throws ArgumentOutOfRangeException.
				return new DateTime(date.Year - 1, 4, 6);
			}
		}
		#endregion
	}
}
