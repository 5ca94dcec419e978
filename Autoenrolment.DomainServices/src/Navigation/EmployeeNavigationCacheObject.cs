/*
 * Answers employee auto-enrolment, pension, postponement, update-history and notice queries from
 * collections that a caller loads into the public properties; no data store is read. Each query
 * method filters one of those collections by the employee's Reference plus any extra criteria,
 * then copies the matches into a new list or picks one item. A null collection is treated as never
 * loaded and gives null. When a loaded collection has no match, methods that test for matches
 * first give null, or an empty list when ReturnEmptyCollectionOnNotFound is set. Members with no
 * collection behind them return null without reading any property.
 */
using LinqSpecs;
using SDK.DomainServices;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using Autoenrolment.DomainServices.Projections;
using System.Collections.Generic;

using System.Linq;

using SDK.DomainServices.Interfaces;
using System;

namespace Autoenrolment.DomainServices.Navigation
{
	/// <summary>
	/// Implements IEmployeeNavigationDataProxy, so code written against that interface can query
	/// whatever has been loaded into these properties.
	/// </summary>
	public class EmployeeNavigationCacheObject : IEmployeeNavigationDataProxy
	{

		#region Local field that allows for quick lookup
		/// <summary>
		/// Each collection is filled by the caller before queries run. Null and empty differ: null
		/// makes the matching getters return null whatever the flag says, while empty counts as
		/// loaded with no matches.
		/// </summary>
		public ICollection<EmployeeAEPay> AEPayCollection { get; set; }

		public ICollection<EmployeePostponement> PostponementCollection { get; set; }

		public ICollection<EmployeeAE> AutoEnrolments { get; set; }

		public ICollection<EmployeePension> EmployeePensions { get; set; }

		/// <summary>
		/// GetEmployeeUpdateLatest reads LatestUpdateHistories first and falls back to
		/// AllUpdateHistories; the period and summary queries read only AllUpdateHistories.
		/// </summary>
		public ICollection<UpdateHistory> LatestUpdateHistories { get; set; }
		public ICollection<UpdateHistory> AllUpdateHistories { get; set; }

		public ICollection<EmployeeAEInformationGiven> AEInformation { get; set; }

		public ICollection<EmployerAENotice> WorkerNotices { get; set; }

		public ICollection<PensionHistory> PensionHistories { get; set; }

		#endregion

		/// <summary>
		/// Consulted only when the backing collection is loaded and nothing matched; single-item
		/// getters ignore it and return null on a miss.
		/// </summary>
		public bool ReturnEmptyCollectionOnNotFound { get; set; }

		/// <summary>
		/// Matches on the enrolment key's employee reference and a DateLogged on or after
		/// withEarliestQuery, so an entry logged exactly at the bound is kept; when
		/// employeeAutoEnrolmentType has a value, the key's enrolment type must equal it as well.
		/// </summary>
		public ICollection<EmployeeAE> GetAutoenrolmentsLoggedWithin(EmployeeIdentifier employeeUid, DateTime withEarliestQuery, EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = null)
		{
			// The filters dereference employeeUid.Reference once per item, so a null identifier
			// throws only when the collection holds at least one enrolment.
			if (AutoEnrolments != null)
			{
				if (employeeAutoEnrolmentType != null)
				{
					IEnumerable<EmployeeAE> retVal = AutoEnrolments.Where(aeInf => aeInf.TypedUID.EmployeeReference == employeeUid.Reference && aeInf.TypedUID.DateLogged >= withEarliestQuery && aeInf.TypedUID.EnrolmentType == employeeAutoEnrolmentType.Value);

					// Any() runs the filter once and the List constructor runs it again, so the
					// collection must not change between the two; each call returns a fresh list
					// the caller can modify without touching the loaded data.
					if (retVal != null && retVal.Any())
						return new List<EmployeeAE>(retVal);
				}
				else
				{
					IEnumerable<EmployeeAE> retVal = AutoEnrolments.Where(aeInf => aeInf.TypedUID.EmployeeReference == employeeUid.Reference && aeInf.TypedUID.DateLogged >= withEarliestQuery);

					if (retVal != null && retVal.Any())
						return new List<EmployeeAE>(retVal);
				}
				// Reached after either branch finds nothing; without the flag the method falls
				// through to null.
				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployeeAE>();
			}
			return null;
		}

		/// <summary>
		/// Same shape as GetAutoenrolmentsLoggedWithin, but the date bound applies to DateCompleted
		/// on the enrolment itself rather than DateLogged on its key.
		/// </summary>
		public ICollection<EmployeeAE> GetAutoenrolmentsCompletedWithin(EmployeeIdentifier employeeUid, DateTime withEarliestQuery, EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = null)
		{
			if (AutoEnrolments != null)
			{
				if (employeeAutoEnrolmentType != null)
				{
					IEnumerable<EmployeeAE> retVal = AutoEnrolments.Where(aeInf => aeInf.TypedUID.EmployeeReference == employeeUid.Reference && aeInf.DateCompleted >= withEarliestQuery && aeInf.TypedUID.EnrolmentType == employeeAutoEnrolmentType.Value);

					if (retVal != null && retVal.Any())
						return new List<EmployeeAE>(retVal);
				}
				else
				{
					IEnumerable<EmployeeAE> retVal = AutoEnrolments.Where(aeInf => aeInf.TypedUID.EmployeeReference == employeeUid.Reference && aeInf.DateCompleted >= withEarliestQuery);

					if (retVal != null && retVal.Any())
						return new List<EmployeeAE>(retVal);
				}
				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployeeAE>();
			}
			return null;
		}

		public ICollection<PaymentHistory> EmployeePaymentHistory(EmployeeIdentifier employeeUid)
		{
			return null;
		}

		public ICollection<EmployeePayment> EmployeePayments(EmployeeIdentifier employeeUid)
		{
			return null;
		}

		/// <summary>
		/// A null aeType skips the information-type filter and returns every record whose key
		/// Reference matches the employee.
		/// </summary>
		public ICollection<EmployeeAEInformationGiven> GetAEInformation(EmployeeIdentifier employeeUid, AEInformationGiven? aeType = null)
		{
			if (AEInformation != null)
			{
				if (aeType != null)
				{
					IEnumerable<EmployeeAEInformationGiven> retVal = AEInformation.Where(aeInf => aeInf.TypedUID.Reference == employeeUid.Reference && aeInf.InformationType == aeType.Value);

					if (retVal != null && retVal.Any())
						return new List<EmployeeAEInformationGiven>(retVal);
				}
				else
				{
					IEnumerable<EmployeeAEInformationGiven> retVal = AEInformation.Where(aeInf => aeInf.TypedUID.Reference == employeeUid.Reference);

					if (retVal != null && retVal.Any())
						return new List<EmployeeAEInformationGiven>(retVal);
				}
				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployeeAEInformationGiven>();

			}
			return null;
		}

		public ICollection<EmployeeAEInformationGiven> GetAEInformation(EmployeeIdentifier employeeUid, AEInformationGiven aeType, DateTime? dateGiven)
		{
			// With no dateGiven the call goes to the two-argument overload, where the non-null
			// aeType converts to a nullable and selects its typed branch.
			if (dateGiven == null)
				return GetAEInformation(employeeUid, aeType);

			if (AEInformation != null)
			{
				IEnumerable<EmployeeAEInformationGiven> retVal = AEInformation.Where(aeInf => aeInf.TypedUID.Reference == employeeUid.Reference && aeInf.InformationType == aeType);

				if (retVal != null && retVal.Any())
					return new List<EmployeeAEInformationGiven>(retVal);

				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployeeAEInformationGiven>();
			}

			return null;
		}

		public ICollection<EmployeeAEInformationGiven> GetAEInformation(EmployeeIdentifier employeeUid, AEInformationGiven aeType, DateTime dateDue, DateTime? dateGiven)
		{
			return null;
		}

		public EmployeeAEPay GetAePay(EmployeeIdentifier employeeUid)
		{
			if (AEPayCollection != null)
			{
				// Returns the first match in collection order and ignores
				// ReturnEmptyCollectionOnNotFound, so a miss and an unloaded collection both give
				// null.
				IEnumerable<EmployeeAEPay> results = AEPayCollection.Where(pay => pay.TypedUID.Reference == employeeUid.Reference);

				if (results != null && results.Any())
					return results.First();
			}

			return null;
		}

		public CostCentre GetCostCentre(CostCentreIdentifier costCentreUid)
		{
			return null;
		}

		public Department GetDepartment(DepartmentIdentifier departmentUid)
		{
			return null;
		}


		public ICollection<EmployeeAE> GetEmployeeAutoEnrolmentDescending(EmployeeIdentifier employeeUid)
		{
			return null;
		}

		public EmployeeAE GetEmployeeAutoEnrolmentLast(EmployeeIdentifier employeeUid)
		{
			if (AutoEnrolments != null)
			{
				// Ascending order by DateCompleted followed by Last() yields the entry with the
				// latest completion. OrderBy is stable, so among equal dates the one appearing
				// last in AutoEnrolments wins; with completions on days 1, 5 and 5, the second
				// day-5 entry is returned.
				IOrderedEnumerable<EmployeeAE> results = AutoEnrolments.Where(ae => ae.TypedUID.EmployeeReference == employeeUid.Reference).OrderBy(ae => ae.DateCompleted);

				if (results != null && results.Any())
					return results.Last();
			}

			return null;
		}

		public ICollection<EmployeeAE> GetEmployeeAutoEnrolments(EmployeeIdentifier employeeUid, Specification<EmployeeAE> specification)
		{
			if (AutoEnrolments != null)
			{
				// AsQueryable over an in-memory collection lets the specification's expression be
				// compiled and run as a delegate. The specification is applied before the employee
				// filter, so it sees every loaded enrolment, and a null specification throws when
				// ToExpression is called.
				IQueryable<EmployeeAE> retVal = AutoEnrolments.AsQueryable().Where(specification.ToExpression()).Where(a => a.TypedUID.EmployeeReference == employeeUid.Reference);

				if (retVal != null && retVal.Any())
					return new List<EmployeeAE>(retVal);

				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployeeAE>();
			}
			return null;
		}

		public ICollection<EmployeeAE> GetEmployeeAutoEnrolments(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid)
		{
			if (AutoEnrolments != null)
			{
				// Matches the key's PensionScheme against the scheme identifier's
				// PensionReference, in addition to the employee.
				IEnumerable<EmployeeAE> retVal = AutoEnrolments.Where(ae => ae.TypedUID.EmployeeReference == employeeUid.Reference && ae.TypedUID.PensionScheme == schemeUid.PensionReference);

				if (retVal != null && retVal.Any())
					return new List<EmployeeAE>(retVal);

				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployeeAE>();
			}
			return null;
		}

		public ICollection<EmployeeAE> GetEmployeeAutoEnrolments(EmployeeIdentifier employeeUid, EmployeeAutoEnrolmentType aeType)
		{
			if (AutoEnrolments != null)
			{
				IEnumerable<EmployeeAE> retVal = AutoEnrolments.Where(ae => ae.TypedUID.EmployeeReference == employeeUid.Reference && ae.TypedUID.EnrolmentType == aeType);

				if (retVal != null && retVal.Any())
					return new List<EmployeeAE>(retVal);

				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployeeAE>();
			}
			return null;
		}

		public ICollection<EmployeeAE> GetEmployeeAutoEnrolments(EmployeeIdentifier employeeUid, EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = null)
		{
			// When a type is given, the call goes to the non-nullable overload, which applies the
			// same null and flag rules, so both paths end the same way on a miss.
			if (employeeAutoEnrolmentType != null)
				return GetEmployeeAutoEnrolments(employeeUid, employeeAutoEnrolmentType.Value);

			if (AutoEnrolments != null)
			{
				IEnumerable<EmployeeAE> retVal = AutoEnrolments.Where(ae => ae.TypedUID.EmployeeReference == employeeUid.Reference);

				if (retVal != null && retVal.Any())
					return new List<EmployeeAE>(retVal);

				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployeeAE>();
			}
			return null;
		}

		public EmployerAENotice GetEmployeeInvalidOptOutNotice(EmployeeIdentifier employeeUid)
		{
			return null;
		}

		public ICollection<EmployerAENotice> GetEmployeeOptOutNotices(EmployeeIdentifier employeeUid)
		{
			return null;
		}

		public EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, int pensionId)
		{
			return null;
		}

		public EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, PensionSchemeIdentifier pensionUid)
		{
			return null;
		}

		public EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid, DateTime? joinedScheme)
		{
			return null;
		}
		public EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid, DateTime exportPeriodEnd, DateTime exportPeriodStart)
		{
			return null;
		}

		public ICollection<PensionHistory> GetEmployeePensionHistoriesBeforeProcessDate(EmployeeIdentifier employeeUid, EmployeePensionIdentifier employeePensionUid, DateTime? periodEnd)
		{
			if (PensionHistories != null)
			{
				if (periodEnd != null)
				{
					// Keeps histories for the employee and scheme whose ProcessDate runs from the
					// pension's JoinedScheme up to periodEnd, both ends inclusive. With joining on
					// day 10 and periodEnd on day 30, entries processed on days 10 and 30 are kept
					// and one on day 9 is not; a null periodEnd drops the upper bound.
					IEnumerable<PensionHistory> retVal = PensionHistories.Where(pen => pen.EmployeeReference == employeeUid.Reference
						&& pen.TypedUID.SchemeRef == employeePensionUid.SchemeReference
						&& pen.ProcessDate >= employeePensionUid.JoinedScheme
						&& pen.ProcessDate <= periodEnd.Value);

					// Where never yields null, so a loaded collection always produces a list here,
					// empty when nothing matches.
					if (retVal != null)
						return new List<PensionHistory>(retVal);
				}
				else
				{
					IEnumerable<PensionHistory> retVal = PensionHistories.Where(pen => pen.EmployeeReference == employeeUid.Reference
						&& pen.TypedUID.SchemeRef == employeePensionUid.SchemeReference
						&& pen.ProcessDate >= employeePensionUid.JoinedScheme);

					if (retVal != null)
						return new List<PensionHistory>(retVal);
				}
				if (ReturnEmptyCollectionOnNotFound)
					return new List<PensionHistory>();
			}
			return null;
		}

		public EmployeePension GetEmployeePensionJoinedAfter(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid, DateTime joinedSchemeOnOrAfter)
		{
			return null;
		}

		public EmployeePension GetEmployeePensionPrimaryScheme(EmployeeIdentifier employeeUid)
		{
			return null;
		}

		public ICollection<EmployeePension> GetEmployeePensions(EmployeeIdentifier employeeUid)
		{
			if (EmployeePensions != null)
			{
				// As with the pension histories, a loaded collection yields a list here even when
				// no pension belongs to the employee.
				IEnumerable<EmployeePension> results = EmployeePensions.Where(pen => pen.TypedUID.EmployeeReference == employeeUid.Reference);

				if (results != null)
					return new List<EmployeePension>(results);

				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployeePension>();
			}
			return null;
		}

		public ICollection<EmployeePension> GetEmployeePensions(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid)
		{
			return null;
		}

		public ICollection<EmployeePension> GetEmployeePensionsWhichAreActive(EmployeeIdentifier employeeUid)
		{
			if (EmployeePensions != null)
			{
				// A null LeftScheme marks a pension as active; pensions with any leaving date are
				// excluded.
				IEnumerable<EmployeePension> results = EmployeePensions.Where(pen => pen.TypedUID.EmployeeReference == employeeUid.Reference && pen.LeftScheme == null);

				if (results != null)
					return new List<EmployeePension>(results);

				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployeePension>();
			}
			return null;
		}

		public EmployeePension GetEmployeePensionWhichIsActive(EmployeeIdentifier employeeUid, int pensionId)
		{
			if (EmployeePensions != null)
			{
				// Compares the key's SchemeReference with pensionId and returns the first active
				// match in collection order, or null when there is none.
				IEnumerable<EmployeePension> results = EmployeePensions.Where(pen => pen.TypedUID.EmployeeReference == employeeUid.Reference && pen.LeftScheme == null && pen.TypedUID.SchemeReference == pensionId);

				if (results != null)
					return results.FirstOrDefault();
			}

			return null;
		}

		public EmployeePension GetEmployeePensionWhichIsActive(EmployeeIdentifier employeeUid, PensionSchemeIdentifier pensionUid)
		{
			return null;
		}

		public ICollection<EmployeePensionYTD> GetEmployeePensionYtds(EmployeeIdentifier employeeUid, EmployeePensionIdentifier employeePensionUid)
		{
			return null;
		}

		public ICollection<EmployeePostponement> GetEmployeePostponements(EmployeeIdentifier employeeUid)
		{
			if (PostponementCollection != null)
			{
				// Postponements are matched on the key's Reference; a loaded collection always
				// yields a list, possibly empty.
				IEnumerable<EmployeePostponement> results = PostponementCollection.Where(post => post.TypedUID.Reference == employeeUid.Reference);

				if (results != null)
					return new List<EmployeePostponement>(results);

				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployeePostponement>();
			}

			return null;
		}

		public ICollection<EmployeePostponement> GetEmployeePostponements(EmployeeIdentifier employeeUid, Specification<EmployeePostponement> specification)
		{
			return null;
		}

		public ICollection<EmployeePostponement> GetEmployeePostponementsExpireAfter(EmployeeIdentifier employeeUid, AEPostponementType postponementType, DateTime expiryDate)
		{
			if (PostponementCollection != null)
			{
				// Filters by employee and postponement type; the loop below then keeps only
				// postponements whose expiry falls strictly after expiryDate.
				IEnumerable<EmployeePostponement> results = PostponementCollection.Where(post => post.TypedUID.Reference == employeeUid.Reference && postponementType == post.PostponementType);

				if (results != null)
				{
					List<EmployeePostponement> validResults = new List<EmployeePostponement>();

					foreach (EmployeePostponement post in results)
					{
						// A postponement without an expiry date is never returned by this method.
						if (post.PostponementExpiry != null)
						{
							// The comparison is strict: with expiryDate on day 10, an expiry on
							// day 10 is dropped and one on day 11 is kept.
							if (post.PostponementExpiry.Value > expiryDate)
								validResults.Add(post);
						}
					}

					return validResults;
				}

				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployeePostponement>();
			}

			return null;
		}

		public EmployeePostponement GetEmployeePostponementsStartingFrom(EmployeeIdentifier employeeUid, AEPostponementType postponementType, DateTime postponeFrom)
		{
			return null;
		}


		public ICollection<EmployeePostponement> GetEmployeePostponementsWithinRange(EmployeeIdentifier employeeUid, DateTime start, DateTime end)
		{
			if (PostponementCollection != null)
			{
				// No type filter here; any of the employee's postponements whose expiry lies in
				// the range counts.
				IEnumerable<EmployeePostponement> results = PostponementCollection.Where(post => post.TypedUID.Reference == employeeUid.Reference);

				if (results != null)
				{
					List<EmployeePostponement> validResults = new List<EmployeePostponement>();

					foreach (EmployeePostponement post in results)
					{
						if (post.PostponementExpiry != null)
						{
							// Both bounds are inclusive, so an expiry equal to start or end is
							// kept. Postponements without an expiry are skipped, and a start later
							// than end yields an empty list.
							if (post.PostponementExpiry.Value >= start)
							{
								if (post.PostponementExpiry.Value <= end)
									validResults.Add(post);
							}
						}
					}

					return validResults;
				}

				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployeePostponement>();
			}

			return null;
		}

		public UpdateHistory GetEmployeeUpdate(EmployeeIdentifier employeeUid, DateTime? dateWithinPeriod)
		{
			return null;
		}

		public ICollection<UpdateHistory> GetEmployeeUpdateHistoriesWithinPeriod(EmployeeIdentifier employeeUid, DateTime periodDate)
		{
			if (AllUpdateHistories != null)
			{
				// Keeps updates whose period contains periodDate, bounds inclusive, newest
				// ProcessDate first; an update ending on that date and another starting on it both
				// match.
				IOrderedEnumerable<UpdateHistory> results = AllUpdateHistories
					.Where(upd => upd.TypedUID.EmployeeReference == employeeUid.Reference && upd.PeriodStart <= periodDate && upd.PeriodEnd >= periodDate)
					.OrderByDescending(upd => upd.ProcessDate);

				if (results != null && results.Any())
					return new List<UpdateHistory>(results);

				if (ReturnEmptyCollectionOnNotFound)
					return new List<UpdateHistory>();
			}

			return null;
		}

		public ICollection<UpdateHistory> GetEmployeeUpdateHistoriesWithinRange(EmployeeIdentifier employeeUid, DateTime start, DateTime end)
		{
			return null;
		}

		public UpdateHistory GetEmployeeUpdateHistory(EmployeeIdentifier employeeUid, DateTime? dateValidPensionNoticeReceived)
		{
			return null;
		}

		public UpdateHistory GetEmployeeUpdateLatest(EmployeeIdentifier employeeUid)
		{
			if (LatestUpdateHistories != null)
			{
				// If LatestUpdateHistories is unloaded or holds nothing for this employee, the
				// same search repeats over AllUpdateHistories. OrderByDescending is stable, so of
				// two updates sharing the newest ProcessDate, the one earlier in the collection is
				// returned.
				IOrderedEnumerable<UpdateHistory> results = LatestUpdateHistories
						.Where(upd => upd.TypedUID.EmployeeReference == employeeUid.Reference)
						.OrderByDescending(upd => upd.ProcessDate);

				if (results != null && results.Any())
					return results.First();
			}

			if (AllUpdateHistories != null)
			{
				IOrderedEnumerable<UpdateHistory> results = AllUpdateHistories
						.Where(upd => upd.TypedUID.EmployeeReference == employeeUid.Reference)
						.OrderByDescending(upd => upd.ProcessDate);

				if (results != null && results.Any())
					return results.First();
			}

			return null;
		}

		public ICollection<UpdateHistory> GetEmployeeUpdateSummaries(EmployeeIdentifier employeeUid)
		{
			if (AllUpdateHistories != null)
			{
				// Returns every update for the employee in collection order, without the
				// ProcessDate sorting the period query applies.
				IEnumerable<UpdateHistory> retVal = AllUpdateHistories.Where(upd => upd.TypedUID.EmployeeReference == employeeUid.Reference);

				if (retVal != null && retVal.Any())
					return new List<UpdateHistory>(retVal);

				if (ReturnEmptyCollectionOnNotFound)
					return new List<UpdateHistory>();
			}
			return null;
		}

		public ICollection<EmployerAENotice> GetEmployeeWorkerNotices(EmployeeIdentifier employeeUid)
		{
			if (WorkerNotices != null)
			{
				// Notices carry the employee reference directly on Reference rather than on a
				// typed key.
				IEnumerable<EmployerAENotice> retVal = WorkerNotices.Where(ntc => ntc.Reference == employeeUid.Reference);

				if (retVal != null && retVal.Any())
					return new List<EmployerAENotice>(retVal);

				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployerAENotice>();
			}
			return null;
		}

		public ICollection<EmployerAENotice> GetEmployeeWorkerNotices(EmployeeIdentifier employeeUid, AENoticeType? noticeType)
		{
			if (WorkerNotices != null)
			{
				// Unlike the other optional filters, a null noticeType is compared rather than
				// skipped, so it does not fall back to returning all of the employee's notices.
				var retVal = WorkerNotices.Where(ntc => ntc.Reference == employeeUid.Reference && ntc.NoticeType == noticeType);

				if (retVal != null && retVal.Any())
					return new List<EmployerAENotice>(retVal);

				if (ReturnEmptyCollectionOnNotFound)
					return new List<EmployerAENotice>();
			}
			return null;
		}

		public ICollection<HillValleyEmployeePension> GetHillValleyEmployeePensions(EmployeeIdentifier employeeUid)
		{
			return null;
		}

        public EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, int pensionId, DateTime? joinedScheme)
        {
            return null;
        }

        /// <summary>
        /// Looks through the loaded enrolments with the same filters as the data proxy; with none
        /// loaded, nothing exists.
        /// </summary>
        public bool DoesEmployeeAutoEnrolmentExist(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid, DateTime logDate, EmployeeAutoEnrolmentType aeType)
        {
            if (AutoEnrolments == null)
                return false;

            // The employee filter runs first. A new specification, built from the scheme, logDate
            // as its earliest-query bound and the enrolment type, is then compiled by the
            // queryable. Any() stops at the first match, and no list is built.
            return AutoEnrolments.Where(ae => ae.TypedUID.EmployeeReference == employeeUid.Reference).AsQueryable().Where(
                                            new Specifications.EmployeeAutoEnrolmentSpecification()
                                                    .WithPensionScheme(schemeUid)
                                                    .WithEarliestQuery(logDate)
                                                    .WithAutoEnrolmentType(aeType)
                                                    .ToExpression()).Any();
        }
    }
}
