/*
 * Decides, one rule per method, whether an employee qualifies for cyclical re-enrolment, judging
 * dates against the cyclical date and process date fixed at construction. Each method reads only
 * the employee passed in and the three stored values, so the rules can be called in any order. The
 * opt-out flag switches on the only rule that looks at opt-out history.
 */
namespace Autoenrolment.DomainServices.Calculation
{
	using SDK.DomainServices.Interfaces;
	using System;
	using System.Linq;

	public class CyclicalReEnrolmentInclusionRules : ICyclicalReEnrolmentInclusionRules
	{
		private readonly DateTime _cyclicalDate;
		private readonly DateTime _processDate;
		private readonly bool _excludeOptedOut;

		#region constructors

		public CyclicalReEnrolmentInclusionRules(DateTime cyclicalDate, DateTime processDate, bool excludeOptedOut)
		{
			_cyclicalDate = cyclicalDate;
			_processDate = processDate;
			_excludeOptedOut = excludeOptedOut;
		}

		#endregion

		#region methods

		public bool IsEligibleJobHolder(IEmployee employee)
		{
			// An employee qualifies only if last calculated on the process date, in the same pay
			// reference period as the cyclical date, and their AE pay record then shows status EJ.
			if (employee.LastCalculatedDate.HasValue && employee.LastCalculatedDate.Value.Date == _processDate.Date
				&& AEDateCalculator.InSamePayReferencePeriod(_processDate, _cyclicalDate, employee.PayFrequency()))
			{
				var employeeAePay = employee.Navigation.AePay();
				return employeeAePay.JobHolderStatus == JobHolderStatus.EJ;
			}
			else
			{
				return false;
			}
		}

		public bool IsUKWorker(IEmployee employee)
		{
			return !employee.NonUKWorker;
		}

		public bool IsActive(IEmployee employee)
		{
			// A work end date of DateTime.MinValue counts as having no end date.
			return !employee.WorkEndDate.HasValue || employee.WorkEndDate.Value == DateTime.MinValue;
		}

		public bool WithinAgeRange(IEmployee employee)
		{
			var statePensionDate = employee.StatePensionDate();
			var twentySecondBirthday = employee.TwentySecondBirthday();
			// Includes the twenty-second birthday itself but excludes the state pension date.
			return _cyclicalDate >= twentySecondBirthday && _cyclicalDate < statePensionDate;
		}

		public bool NotInAQualifyingPensionScheme(IEmployee employee)
		{
			return !employee.InAQualifyingPensionScheme(_cyclicalDate);
		}

		public bool IsNotCurrentlyPostponed(IEmployee employee)
		{
			// Either postponement ending after the cyclical date blocks the employee; one ending
			// exactly on it does not.
			if (employee.EndDateForEJPostponement(_processDate) > _cyclicalDate ||
				employee.EndDateForWorkerPostponement(_processDate) > _cyclicalDate)
			{
				return false;
			}

			return true;
		}

		public bool HasNoEmployeeExclusions(IEmployee employee)
		{
			return employee.EnrolmentExclusionReason == ExclusionReason.None;
		}

		public bool HasNoCompanyExclusions(IEmployee employee)
		{
			if (_excludeOptedOut)
			{
				var employeeAutoEnrolments =
					employee.Navigation.EmployeeAutoEnrolments(EmployeeAutoEnrolmentType.OptOut)
						.OrderByDescending(ae => ae.TypedUID.DateLogged)
						.ToList();

				if (employeeAutoEnrolments.Count > 0)
				{
					var latestOptOut = employeeAutoEnrolments.First();
					var optOutDateLogged = latestOptOut.TypedUID.DateLogged;
					var optOutDateCompleted = latestOptOut.DateCompleted;
					employee.GetPayValues(out var status, out var _);
					// Start of the 12-month window: a cyclical date on the 15th gives the 16th of
					// the same month a year earlier.
					var prescribedMonths = _cyclicalDate.AddMonths(-12).AddDays(1).Date;
					if (status == AutoEnrolmentStatus.AE)
					{
						// Without a completion date, the latest LeftScheme among pensions in the
						// opted-out scheme is used instead.
						if (!optOutDateCompleted.HasValue)
						{
							var pensions = employee.Navigation.Pensions()
								.ToList()
								.FindAll(p => p.LeftScheme.HasValue &&
								p.TypedUID.SchemeReference == latestOptOut.TypedUID.PensionScheme);

							if (pensions.Count > 0)
							{
								optOutDateCompleted = pensions.OrderByDescending(p => p.LeftScheme).First().LeftScheme;
							}
						}

						// If no usable date remains, control falls through to return true.
						if (optOutDateCompleted.HasValue && optOutDateCompleted != DateTime.MinValue)
						{
							return optOutDateCompleted.Value < prescribedMonths;
						}
					}
					else if (status == AutoEnrolmentStatus.Cyclical)
					{
						// Has member opted-out within 12 months of the effective date.
						return optOutDateLogged < prescribedMonths;
					}
				}
				return true;
			}
			else
			{
				return true;
			}
		}

		#endregion
	}
}
