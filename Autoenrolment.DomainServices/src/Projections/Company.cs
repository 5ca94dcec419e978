using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Projections
{
	//A projected domain entity for a company.
	public class Company : BaseProjectedDomainEntity<CompanyIdentifier>, IAECompany
	{
		//Constructs a projected domain entity for a company in the specified state.
		//Param: state	The state of this projected entity.
		public Company(IState state)
			 : base(state)
		{
		}

		//Gets the type of the entity being projected.
		public override Type EntityType => typeof(CompanyEntity);

		//Gets the navigation for this entity.
		public ICompanyNavigation Navigation => base.Navigation as ICompanyNavigation;

		//Gets or sets the date that the company's AE duties began.
		//Can be null if AE duties not yet started.
		public DateTime? TPRStagingDate { get; set; }

		//Gets or sets the multiple which pay values will be rounded to if the option is set. 
		//E.g. 0.05 would produce values ending in 00p, 05p, 10p,...
		//Null or zero indicates no rounding.
		public Double? CashRound { get; set; }

		/// <summary>
		/// Ages are stored as Int16 and are copied by Clone and folded into the hash like the other
		/// settings.
		/// </summary>
		public Int16 RetirementAgeMale { get; set; }
		public Int16 RetirementAgeFemale { get; set; }
		public DateTime? HolidayYearStartDate { get; set; }

		//Gets or sets a value indicating if the current week should be used in the sxp calculations.
		//Either Include or Exclude the current week in Salary Sacrifice results.
		public Boolean IncludeCurrentWeekInSxpCalculation { get; set; }

		//Gets or sets the date of the current process.
		public DateTime? CurrentProcessDate { get; set; }

		public DateTime? LastPensionPaymentMade { get; set; }

		public string CsaRef { get; set; }
		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override object Clone()
		{
			return new Company(State)
			{
				TPRStagingDate = TPRStagingDate,
				CashRound = CashRound,
				RetirementAgeMale = RetirementAgeMale,
				RetirementAgeFemale = RetirementAgeFemale,
				HolidayYearStartDate = HolidayYearStartDate,
				IncludeCurrentWeekInSxpCalculation = IncludeCurrentWeekInSxpCalculation,
				CurrentProcessDate = CurrentProcessDate,
				LastPensionPaymentMade = LastPensionPaymentMade,
				CsaRef = CsaRef,
			};
		}

		//Returns a hash code for this projected entity.
		public override int GetHashCode()
		{
			int hash = 37;
			Entity.Hash(ref hash, TPRStagingDate);
			Entity.Hash(ref hash, CashRound);
			Entity.Hash(ref hash, RetirementAgeMale);
			Entity.Hash(ref hash, RetirementAgeFemale);
			Entity.Hash(ref hash, HolidayYearStartDate);
			Entity.Hash(ref hash, IncludeCurrentWeekInSxpCalculation);
			Entity.Hash(ref hash, CurrentProcessDate);
			Entity.Hash(ref hash, LastPensionPaymentMade);
			Entity.Hash(ref hash, CsaRef);
			return hash;
		}

		/// <summary>
		/// Returns DateTime.MaxValue when no staging date is set, so any test of "date on or after
		/// duty start" stays false until staging is recorded.
		/// </summary>
		public DateTime EmployersDutyStartDate()
		{
			if (TPRStagingDate.HasValue)
			{
				return TPRStagingDate.Value;
			}
			else
			{
				//return max date
				return DateTime.MaxValue;
			}
		}

		/// <summary>
		/// Determines the start of the tax year that the current process date falls within,
		/// </summary>
		/// <returns></returns>
		public DateTime StartOfCurrentTaxYear()
		{
			// With no process date this returns DateTime.MinValue rather than null, so callers
			// must treat MinValue as "unknown".
			if (!CurrentProcessDate.HasValue)
			{
				return DateTime.MinValue;
			}
			else
			{
				return StartOfTaxYearForDate((DateTime)CurrentProcessDate);
			}
		}

		/// <summary>
		/// A tax year starts on 6 April. For example, 5 Apr 2020 gives 6 Apr 2019, and 6 Apr 2020
		/// gives 6 Apr 2020. The result has no time of day.
		/// </summary>
		public static DateTime StartOfTaxYearForDate(DateTime date)
		{
			//6th April the year defined is today's tax year
			if (date.Month > 4 || (date.Month == 4 && date.Day >= 6))
			{
				return new DateTime(date.Year, 4, 6);
			}

			return new DateTime(date.Year - 1, 4, 6);
		}

		/// <summary>
		/// The end is the day before the next start: a start of 6 Apr 2019 gives an end of 5 Apr
		/// 2020. As with the start, this gives MinValue when there is no process date.
		/// </summary>
		public DateTime EndOfCurrentTaxYear()
		{
			if (!CurrentProcessDate.HasValue)
			{
				return DateTime.MinValue;
			}
			else
			{
				DateTime start = StartOfCurrentTaxYear();
				start = start.AddYears(1);
				return start.Subtract(new TimeSpan(1, 0, 0, 0));
			}

		}

		/// <summary>
		/// Returns the end date of the 4/6 week rule.
		/// https://www.gov.uk/simple-payroll/averaging-pay-over-a-number-of-weeks
		/// </summary>
		/// <returns></returns>
		public DateTime? GetFourOrSixWeekWindow(DateTime? processDate)
		{
			// A null process date gives a null window.
			if (!processDate.HasValue)
			{
				return null;
			}

			//Per the link above - the 4 or 6 week calculation doesnt apply to employees leaving from March 3rd 2014.
			DateTime march3Rd2014 = new DateTime(2014, 3, 2);
			// On or after the threshold date the window is 42 days (six weeks), for example 10 Mar
			// 2014 to 21 Apr 2014. Before it, the window is one calendar month.
			if (processDate >= march3Rd2014)
			{
				return processDate.Value.AddDays(42);
			}

			return processDate.Value.AddMonths(1);
		}

		/// <summary>
		/// Determines whether the worker is within a DBH transition period.
		/// </summary>
		/// <returns></returns>
		public bool DBHybridTransitionalPeriodAppliesToWorker()
		{
			return false;
		}

		/// <summary>
		/// Returns the end date of a DB Hybrid transitional period.
		/// </summary>
		/// <returns></returns>
		public DateTime? EndOfDbHybridTransitionalPeriod()
		{
			return null;
		}

		/// <summary>
		/// The deadline is always the 22nd of a month. The last payment date takes priority, then
		/// the staging date, then today.
		/// </summary>
		public DateTime GetNextDeadline()
		{
			if (LastPensionPaymentMade != null)
			{
				// This is the last day of the payment's month at midnight, found by taking the
				// first of that month, adding a month and stepping back a day.
				DateTime lppmMonthEndDate = new DateTime(LastPensionPaymentMade.Value.Year, LastPensionPaymentMade.Value.Month, 1).AddMonths(1).AddDays(-1);
				// A payment before month end is due the next month; one on the month end is due
				// the month after. For example, 15 Jan gives 22 Feb, and 31 Jan gives 22 Mar.
				DateTime lppmDeadline = LastPensionPaymentMade.Value.AddMonths(LastPensionPaymentMade < lppmMonthEndDate ? 1 : 2);
				lppmDeadline = new DateTime(lppmDeadline.Year, lppmDeadline.Month, 22);
				return lppmDeadline;
			}

			if (TPRStagingDate != null)
			{
				// A staging date of 10 Mar gives 22 Apr, whatever the day of March.
				DateTime dutyStartDeadline = TPRStagingDate.Value.AddMonths(1);
				dutyStartDeadline = new DateTime(dutyStartDeadline.Year, dutyStartDeadline.Month, 22);
				return dutyStartDeadline;
			}

			// Only days after the 22nd roll into next month: 22 Jun stays 22 Jun, while 23 Jun
			// gives 22 Jul.
			DateTime initialDeadline = DateTime.Today;
			if (initialDeadline.Day > 22)
			{
				initialDeadline = initialDeadline.AddMonths(1);
			}

			initialDeadline = new DateTime(initialDeadline.Year, initialDeadline.Month, 22);
			return initialDeadline;
		}

		/// <summary>
		/// The range is the whole calendar month before the deadline's month. For example, a
		/// deadline of 22 Jan 2021 gives 1 Dec 2020 to 31 Dec 2020, with the year wrap handled
		/// explicitly.
		/// </summary>
		public void GetNextDeadlineRange(out DateTime startDate, out DateTime endDate)
		{
			DateTime nextDeadline = GetNextDeadline();
			startDate = nextDeadline.Month > 1 ? new DateTime(nextDeadline.Year, nextDeadline.Month - 1, 1) : new DateTime(nextDeadline.Year - 1, 12, 1);
			endDate = startDate.AddMonths(1);
			endDate = endDate.AddDays(-1);
		}

		/// <summary>
		/// Chooses between the qualifying-scheme list and the full scheme list from navigation.
		/// </summary>
		public ICollection<PensionScheme> GetPensionSchemes(bool useQualifyingScheme)
		{
			if (useQualifyingScheme)
			{
				return Navigation.QualifyingPensionSchemes();
			}
			else
			{
				return Navigation.PensionSchemes();
			}
		}

		/// <summary>
		/// Returns null when no record exists unless returnDefaultIfMissing is set. In that case it
		/// returns a new entity that has not been added to the unit of work.
		/// </summary>
		public PostStagingDateDetails GetPostStagingDateDetails(bool returnDefaultIfMissing = false)
		{
			PostStagingDateDetails postStagingDetail = this.Navigation.PostStagingDateDetails();
			if (postStagingDetail == null && returnDefaultIfMissing)
			{
				return new PostStagingDateDetails(State);
			}

			return postStagingDetail;
		}
		/// <summary>
		/// If no record exists, the passed object itself is added. Otherwise only its four fields
		/// are copied onto the existing record, which is then updated, and the passed object is not
		/// tracked.
		/// </summary>
		public void ApplyPostStagingDateDetails(PostStagingDateDetails value)
		{
			PostStagingDateDetails postStaging = this.GetPostStagingDateDetails(false);
			if (postStaging == null)
			{
				State.UnitOfWork.Add(value);
			}
			else
			{
				postStaging.TPRStagingDate = value.TPRStagingDate;
				postStaging.TPRAdvice = value.TPRAdvice;
				postStaging.WizardState = value.WizardState;
				postStaging.AllDone = value.AllDone;
				State.UnitOfWork.Update(postStaging);
			}
		}
	}
}
