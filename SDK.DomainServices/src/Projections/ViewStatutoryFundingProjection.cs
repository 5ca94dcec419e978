/*
 * Holds statutory funding figures for a projection: an end-of-tax-year date, a small-employer flag
 * and nine groups of twelve nullable double amounts, each group suffixed M1 to M12. The
 * constructor hands the IState to BaseProjectedDomainEntity and sets nothing else, so until
 * assigned every amount is null and EndOfTaxYear is DateTime.MinValue. EntityType reports
 * ViewStatutoryFundingEntity as the entity type. Clone and GetHashCode both walk the same 110
 * properties in the same order, so a property added or removed must be changed in both, or copies
 * drop it and hashes ignore it.
 */
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// The base class is closed over ViewStatutoryFundingIdentifier; every member declared below is
	/// an override or an auto-property with no logic of its own.
	/// </summary>
	public class ViewStatutoryFundingProjection : BaseProjectedDomainEntity<ViewStatutoryFundingIdentifier>
	{
		/// <summary>
		/// Only forwards state; no initializers run, so an instance built here reads null for every
		/// amount and for the flag until a caller assigns them.
		/// </summary>
		public ViewStatutoryFundingProjection(IState state)
			: base(state)
		{
		}

		/// <summary>
		/// Differs from GetType(), which gives ViewStatutoryFundingProjection; this property
		/// instead names the entity type the projection stands for.
		/// </summary>
		public override Type EntityType
		{
			get
			{
				return typeof(ViewStatutoryFundingEntity);
			}
		}

		/// <summary>
		/// Builds a new projection on the State this instance exposes, then the object initializer,
		/// which runs after that constructor, overwrites its defaults with this instance's values.
		/// Every copied property is a DateTime, int? or double?, all value types, so the copy
		/// shares no mutable data through them and later edits to either instance's properties
		/// leave the other unchanged. The return type is object, so callers cast back to
		/// ViewStatutoryFundingProjection.
		/// </summary>
		public override object Clone()
		{
			// The two scalars come first, then the nine groups in the same order GetHashCode uses,
			// so comparing the two lists side by side shows a missing entry at once.
			return new ViewStatutoryFundingProjection(State)
			{
				EndOfTaxYear = EndOfTaxYear,
				SmallEmployerFlag = SmallEmployerFlag,
				TaxFundingM1 = TaxFundingM1,
				TaxFundingM2 = TaxFundingM2,
				TaxFundingM3 = TaxFundingM3,
				TaxFundingM4 = TaxFundingM4,
				TaxFundingM5 = TaxFundingM5,
				TaxFundingM6 = TaxFundingM6,
				TaxFundingM7 = TaxFundingM7,
				TaxFundingM8 = TaxFundingM8,
				TaxFundingM9 = TaxFundingM9,
				TaxFundingM10 = TaxFundingM10,
				TaxFundingM11 = TaxFundingM11,
				TaxFundingM12 = TaxFundingM12,
				SSPRecoveredM1 = SSPRecoveredM1,
				SSPRecoveredM2 = SSPRecoveredM2,
				SSPRecoveredM3 = SSPRecoveredM3,
				SSPRecoveredM4 = SSPRecoveredM4,
				SSPRecoveredM5 = SSPRecoveredM5,
				SSPRecoveredM6 = SSPRecoveredM6,
				SSPRecoveredM7 = SSPRecoveredM7,
				SSPRecoveredM8 = SSPRecoveredM8,
				SSPRecoveredM9 = SSPRecoveredM9,
				SSPRecoveredM10 = SSPRecoveredM10,
				SSPRecoveredM11 = SSPRecoveredM11,
				SSPRecoveredM12 = SSPRecoveredM12,
				SSPSMPFundingReceivedM1 = SSPSMPFundingReceivedM1,
				SSPSMPFundingReceivedM2 = SSPSMPFundingReceivedM2,
				SSPSMPFundingReceivedM3 = SSPSMPFundingReceivedM3,
				SSPSMPFundingReceivedM4 = SSPSMPFundingReceivedM4,
				SSPSMPFundingReceivedM5 = SSPSMPFundingReceivedM5,
				SSPSMPFundingReceivedM6 = SSPSMPFundingReceivedM6,
				SSPSMPFundingReceivedM7 = SSPSMPFundingReceivedM7,
				SSPSMPFundingReceivedM8 = SSPSMPFundingReceivedM8,
				SSPSMPFundingReceivedM9 = SSPSMPFundingReceivedM9,
				SSPSMPFundingReceivedM10 = SSPSMPFundingReceivedM10,
				SSPSMPFundingReceivedM11 = SSPSMPFundingReceivedM11,
				SSPSMPFundingReceivedM12 = SSPSMPFundingReceivedM12,
				TaxFundingReceivedM1 = TaxFundingReceivedM1,
				TaxFundingReceivedM2 = TaxFundingReceivedM2,
				TaxFundingReceivedM3 = TaxFundingReceivedM3,
				TaxFundingReceivedM4 = TaxFundingReceivedM4,
				TaxFundingReceivedM5 = TaxFundingReceivedM5,
				TaxFundingReceivedM6 = TaxFundingReceivedM6,
				TaxFundingReceivedM7 = TaxFundingReceivedM7,
				TaxFundingReceivedM8 = TaxFundingReceivedM8,
				TaxFundingReceivedM9 = TaxFundingReceivedM9,
				TaxFundingReceivedM10 = TaxFundingReceivedM10,
				TaxFundingReceivedM11 = TaxFundingReceivedM11,
				TaxFundingReceivedM12 = TaxFundingReceivedM12,
				TaxNICPaidM1 = TaxNICPaidM1,
				TaxNICPaidM2 = TaxNICPaidM2,
				TaxNICPaidM3 = TaxNICPaidM3,
				TaxNICPaidM4 = TaxNICPaidM4,
				TaxNICPaidM5 = TaxNICPaidM5,
				TaxNICPaidM6 = TaxNICPaidM6,
				TaxNICPaidM7 = TaxNICPaidM7,
				TaxNICPaidM8 = TaxNICPaidM8,
				TaxNICPaidM9 = TaxNICPaidM9,
				TaxNICPaidM10 = TaxNICPaidM10,
				TaxNICPaidM11 = TaxNICPaidM11,
				TaxNICPaidM12 = TaxNICPaidM12,
				EmployerNICM1 = EmployerNICM1,
				EmployerNICM2 = EmployerNICM2,
				EmployerNICM3 = EmployerNICM3,
				EmployerNICM4 = EmployerNICM4,
				EmployerNICM5 = EmployerNICM5,
				EmployerNICM6 = EmployerNICM6,
				EmployerNICM7 = EmployerNICM7,
				EmployerNICM8 = EmployerNICM8,
				EmployerNICM9 = EmployerNICM9,
				EmployerNICM10 = EmployerNICM10,
				EmployerNICM11 = EmployerNICM11,
				EmployerNICM12 = EmployerNICM12,
				AmountDueM1 = AmountDueM1,
				AmountDueM2 = AmountDueM2,
				AmountDueM3 = AmountDueM3,
				AmountDueM4 = AmountDueM4,
				AmountDueM5 = AmountDueM5,
				AmountDueM6 = AmountDueM6,
				AmountDueM7 = AmountDueM7,
				AmountDueM8 = AmountDueM8,
				AmountDueM9 = AmountDueM9,
				AmountDueM10 = AmountDueM10,
				AmountDueM11 = AmountDueM11,
				AmountDueM12 = AmountDueM12,
				EmploymentAllowanceM1 = EmploymentAllowanceM1,
				EmploymentAllowanceM2 = EmploymentAllowanceM2,
				EmploymentAllowanceM3 = EmploymentAllowanceM3,
				EmploymentAllowanceM4 = EmploymentAllowanceM4,
				EmploymentAllowanceM5 = EmploymentAllowanceM5,
				EmploymentAllowanceM6 = EmploymentAllowanceM6,
				EmploymentAllowanceM7 = EmploymentAllowanceM7,
				EmploymentAllowanceM8 = EmploymentAllowanceM8,
				EmploymentAllowanceM9 = EmploymentAllowanceM9,
				EmploymentAllowanceM10 = EmploymentAllowanceM10,
				EmploymentAllowanceM11 = EmploymentAllowanceM11,
				EmploymentAllowanceM12 = EmploymentAllowanceM12,
				ApprenticeshipLevyM1 = ApprenticeshipLevyM1,
				ApprenticeshipLevyM2 = ApprenticeshipLevyM2,
				ApprenticeshipLevyM3 = ApprenticeshipLevyM3,
				ApprenticeshipLevyM4 = ApprenticeshipLevyM4,
				ApprenticeshipLevyM5 = ApprenticeshipLevyM5,
				ApprenticeshipLevyM6 = ApprenticeshipLevyM6,
				ApprenticeshipLevyM7 = ApprenticeshipLevyM7,
				ApprenticeshipLevyM8 = ApprenticeshipLevyM8,
				ApprenticeshipLevyM9 = ApprenticeshipLevyM9,
				ApprenticeshipLevyM10 = ApprenticeshipLevyM10,
				ApprenticeshipLevyM11 = ApprenticeshipLevyM11,
				ApprenticeshipLevyM12 = ApprenticeshipLevyM12
			};
		}

		/// <summary>
		/// Passes the running value by reference to the base Hash helper once per property, 110
		/// calls in all, and returns whatever they leave behind. All properties have public
		/// setters, so changing one after the instance is stored as a key in a hash-based
		/// collection can change this result and leave the entry under a stale code.
		/// </summary>
		public override int GetHashCode()
		{
			// Seed for the chain; each Hash call below reads and rewrites this local through ref,
			// so the calls must stay sequential on the same variable.
			int hashCode = 37;
			// EndOfTaxYear is non-nullable, so an instance never assigned it still contributes
			// DateTime.MinValue here instead of null.
			Hash(ref   hashCode,EndOfTaxYear);
			Hash(ref   hashCode,SmallEmployerFlag);
			// Each nullable amount is passed as is, so a null entry and a stored 0.0 reach Hash as
			// different inputs.
			Hash(ref   hashCode,TaxFundingM1);
			Hash(ref   hashCode,TaxFundingM2);
			Hash(ref   hashCode,TaxFundingM3);
			Hash(ref   hashCode,TaxFundingM4);
			Hash(ref   hashCode,TaxFundingM5);
			Hash(ref   hashCode,TaxFundingM6);
			Hash(ref   hashCode,TaxFundingM7);
			Hash(ref   hashCode,TaxFundingM8);
			Hash(ref   hashCode,TaxFundingM9);
			Hash(ref   hashCode,TaxFundingM10);
			Hash(ref   hashCode,TaxFundingM11);
			Hash(ref   hashCode,TaxFundingM12);
			Hash(ref   hashCode,SSPRecoveredM1);
			Hash(ref   hashCode,SSPRecoveredM2);
			Hash(ref   hashCode,SSPRecoveredM3);
			Hash(ref   hashCode,SSPRecoveredM4);
			Hash(ref   hashCode,SSPRecoveredM5);
			Hash(ref   hashCode,SSPRecoveredM6);
			Hash(ref   hashCode,SSPRecoveredM7);
			Hash(ref   hashCode,SSPRecoveredM8);
			Hash(ref   hashCode,SSPRecoveredM9);
			Hash(ref   hashCode,SSPRecoveredM10);
			Hash(ref   hashCode,SSPRecoveredM11);
			Hash(ref   hashCode,SSPRecoveredM12);
			Hash(ref   hashCode,SSPSMPFundingReceivedM1);
			Hash(ref   hashCode,SSPSMPFundingReceivedM2);
			Hash(ref   hashCode,SSPSMPFundingReceivedM3);
			Hash(ref   hashCode,SSPSMPFundingReceivedM4);
			Hash(ref   hashCode,SSPSMPFundingReceivedM5);
			Hash(ref   hashCode,SSPSMPFundingReceivedM6);
			Hash(ref   hashCode,SSPSMPFundingReceivedM7);
			Hash(ref   hashCode,SSPSMPFundingReceivedM8);
			Hash(ref   hashCode,SSPSMPFundingReceivedM9);
			Hash(ref   hashCode,SSPSMPFundingReceivedM10);
			Hash(ref   hashCode,SSPSMPFundingReceivedM11);
			Hash(ref   hashCode,SSPSMPFundingReceivedM12);
			// TaxFundingReceived entries are hashed apart from TaxFunding ones, so values moved
			// between the two groups reach Hash at different points in the chain.
			Hash(ref   hashCode,TaxFundingReceivedM1);
			Hash(ref   hashCode,TaxFundingReceivedM2);
			Hash(ref   hashCode,TaxFundingReceivedM3);
			Hash(ref   hashCode,TaxFundingReceivedM4);
			Hash(ref   hashCode,TaxFundingReceivedM5);
			Hash(ref   hashCode,TaxFundingReceivedM6);
			Hash(ref   hashCode,TaxFundingReceivedM7);
			Hash(ref   hashCode,TaxFundingReceivedM8);
			Hash(ref   hashCode,TaxFundingReceivedM9);
			Hash(ref   hashCode,TaxFundingReceivedM10);
			Hash(ref   hashCode,TaxFundingReceivedM11);
			Hash(ref   hashCode,TaxFundingReceivedM12);
			Hash(ref   hashCode,TaxNICPaidM1);
			Hash(ref   hashCode,TaxNICPaidM2);
			Hash(ref   hashCode,TaxNICPaidM3);
			Hash(ref   hashCode,TaxNICPaidM4);
			Hash(ref   hashCode,TaxNICPaidM5);
			Hash(ref   hashCode,TaxNICPaidM6);
			Hash(ref   hashCode,TaxNICPaidM7);
			Hash(ref   hashCode,TaxNICPaidM8);
			Hash(ref   hashCode,TaxNICPaidM9);
			Hash(ref   hashCode,TaxNICPaidM10);
			Hash(ref   hashCode,TaxNICPaidM11);
			Hash(ref   hashCode,TaxNICPaidM12);
			Hash(ref   hashCode,EmployerNICM1);
			Hash(ref   hashCode,EmployerNICM2);
			Hash(ref   hashCode,EmployerNICM3);
			Hash(ref   hashCode,EmployerNICM4);
			Hash(ref   hashCode,EmployerNICM5);
			Hash(ref   hashCode,EmployerNICM6);
			Hash(ref   hashCode,EmployerNICM7);
			Hash(ref   hashCode,EmployerNICM8);
			Hash(ref   hashCode,EmployerNICM9);
			Hash(ref   hashCode,EmployerNICM10);
			Hash(ref   hashCode,EmployerNICM11);
			Hash(ref   hashCode,EmployerNICM12);
			Hash(ref   hashCode,AmountDueM1);
			Hash(ref   hashCode,AmountDueM2);
			Hash(ref   hashCode,AmountDueM3);
			Hash(ref   hashCode,AmountDueM4);
			Hash(ref   hashCode,AmountDueM5);
			Hash(ref   hashCode,AmountDueM6);
			Hash(ref   hashCode,AmountDueM7);
			Hash(ref   hashCode,AmountDueM8);
			Hash(ref   hashCode,AmountDueM9);
			Hash(ref   hashCode,AmountDueM10);
			Hash(ref   hashCode,AmountDueM11);
			Hash(ref   hashCode,AmountDueM12);
			Hash(ref   hashCode,EmploymentAllowanceM1);
			Hash(ref   hashCode,EmploymentAllowanceM2);
			Hash(ref   hashCode,EmploymentAllowanceM3);
			Hash(ref   hashCode,EmploymentAllowanceM4);
			Hash(ref   hashCode,EmploymentAllowanceM5);
			Hash(ref   hashCode,EmploymentAllowanceM6);
			Hash(ref   hashCode,EmploymentAllowanceM7);
			Hash(ref   hashCode,EmploymentAllowanceM8);
			Hash(ref   hashCode,EmploymentAllowanceM9);
			Hash(ref   hashCode,EmploymentAllowanceM10);
			Hash(ref   hashCode,EmploymentAllowanceM11);
			Hash(ref   hashCode,EmploymentAllowanceM12);
			// An added group belongs after this block and after the matching block in Clone,
			// keeping both lists in the same order.
			Hash(ref   hashCode,ApprenticeshipLevyM1);
			Hash(ref   hashCode,ApprenticeshipLevyM2);
			Hash(ref   hashCode,ApprenticeshipLevyM3);
			Hash(ref   hashCode,ApprenticeshipLevyM4);
			Hash(ref   hashCode,ApprenticeshipLevyM5);
			Hash(ref   hashCode,ApprenticeshipLevyM6);
			Hash(ref   hashCode,ApprenticeshipLevyM7);
			Hash(ref   hashCode,ApprenticeshipLevyM8);
			Hash(ref   hashCode,ApprenticeshipLevyM9);
			Hash(ref   hashCode,ApprenticeshipLevyM10);
			Hash(ref   hashCode,ApprenticeshipLevyM11);
			Hash(ref   hashCode,ApprenticeshipLevyM12);
			return hashCode;
		}

		/// <summary>
		/// The only non-nullable property in this class, so it cannot mark absence with null; its
		/// default is DateTime.MinValue.
		/// </summary>
		public virtual DateTime EndOfTaxYear
		{
			get;
			set;
		}
		/// <summary>
		/// Stored as int? rather than bool, so it holds any integer or null; nothing in this class
		/// limits it to 0 and 1.
		/// </summary>
		public virtual int? SmallEmployerFlag
		{
			get;
			set;
		}
		/// <summary>
		/// First of twelve TaxFunding values; every amount group uses double?, so decimal fractions
		/// such as 0.1 are held as binary approximations and sums over M1 to M12 can differ from
		/// exact decimal totals in the last digits.
		/// </summary>
		public virtual double? TaxFundingM1
		{
			get;
			set;
		}
		public virtual double? TaxFundingM2
		{
			get;
			set;
		}
		public virtual double? TaxFundingM3
		{
			get;
			set;
		}
		public virtual double? TaxFundingM4
		{
			get;
			set;
		}
		public virtual double? TaxFundingM5
		{
			get;
			set;
		}
		public virtual double? TaxFundingM6
		{
			get;
			set;
		}
		public virtual double? TaxFundingM7
		{
			get;
			set;
		}
		public virtual double? TaxFundingM8
		{
			get;
			set;
		}
		public virtual double? TaxFundingM9
		{
			get;
			set;
		}
		public virtual double? TaxFundingM10
		{
			get;
			set;
		}
		public virtual double? TaxFundingM11
		{
			get;
			set;
		}
		/// <summary>
		/// M12 closes each group; no member here adds the twelve together, so any total is worked
		/// out by callers.
		/// </summary>
		public virtual double? TaxFundingM12
		{
			get;
			set;
		}
		/// <summary>
		/// The twelve SSPRecovered entries are separate properties rather than an array, so code
		/// that walks them must name each one or go through reflection.
		/// </summary>
		public virtual double? SSPRecoveredM1
		{
			get;
			set;
		}
		public virtual double? SSPRecoveredM2
		{
			get;
			set;
		}
		public virtual double? SSPRecoveredM3
		{
			get;
			set;
		}
		public virtual double? SSPRecoveredM4
		{
			get;
			set;
		}
		public virtual double? SSPRecoveredM5
		{
			get;
			set;
		}
		public virtual double? SSPRecoveredM6
		{
			get;
			set;
		}
		public virtual double? SSPRecoveredM7
		{
			get;
			set;
		}
		public virtual double? SSPRecoveredM8
		{
			get;
			set;
		}
		public virtual double? SSPRecoveredM9
		{
			get;
			set;
		}
		public virtual double? SSPRecoveredM10
		{
			get;
			set;
		}
		public virtual double? SSPRecoveredM11
		{
			get;
			set;
		}
		public virtual double? SSPRecoveredM12
		{
			get;
			set;
		}
		/// <summary>
		/// For the SSPSMPFundingReceived group, as for the others, null means not set and survives
		/// Clone as null, distinct from a stored 0.0.
		/// </summary>
		public virtual double? SSPSMPFundingReceivedM1
		{
			get;
			set;
		}
		public virtual double? SSPSMPFundingReceivedM2
		{
			get;
			set;
		}
		public virtual double? SSPSMPFundingReceivedM3
		{
			get;
			set;
		}
		public virtual double? SSPSMPFundingReceivedM4
		{
			get;
			set;
		}
		public virtual double? SSPSMPFundingReceivedM5
		{
			get;
			set;
		}
		public virtual double? SSPSMPFundingReceivedM6
		{
			get;
			set;
		}
		public virtual double? SSPSMPFundingReceivedM7
		{
			get;
			set;
		}
		public virtual double? SSPSMPFundingReceivedM8
		{
			get;
			set;
		}
		public virtual double? SSPSMPFundingReceivedM9
		{
			get;
			set;
		}
		public virtual double? SSPSMPFundingReceivedM10
		{
			get;
			set;
		}
		public virtual double? SSPSMPFundingReceivedM11
		{
			get;
			set;
		}
		public virtual double? SSPSMPFundingReceivedM12
		{
			get;
			set;
		}
		/// <summary>
		/// TaxFundingReceived shares a prefix with TaxFunding but is a separate group of twelve,
		/// listed as its own entries in both Clone and GetHashCode.
		/// </summary>
		public virtual double? TaxFundingReceivedM1
		{
			get;
			set;
		}
		public virtual double? TaxFundingReceivedM2
		{
			get;
			set;
		}
		public virtual double? TaxFundingReceivedM3
		{
			get;
			set;
		}
		public virtual double? TaxFundingReceivedM4
		{
			get;
			set;
		}
		public virtual double? TaxFundingReceivedM5
		{
			get;
			set;
		}
		public virtual double? TaxFundingReceivedM6
		{
			get;
			set;
		}
		public virtual double? TaxFundingReceivedM7
		{
			get;
			set;
		}
		public virtual double? TaxFundingReceivedM8
		{
			get;
			set;
		}
		public virtual double? TaxFundingReceivedM9
		{
			get;
			set;
		}
		public virtual double? TaxFundingReceivedM10
		{
			get;
			set;
		}
		public virtual double? TaxFundingReceivedM11
		{
			get;
			set;
		}
		public virtual double? TaxFundingReceivedM12
		{
			get;
			set;
		}
		/// <summary>
		/// No setter checks its input, so TaxNICPaid entries accept negative amounts, infinities
		/// and NaN as readily as ordinary values.
		/// </summary>
		public virtual double? TaxNICPaidM1
		{
			get;
			set;
		}
		public virtual double? TaxNICPaidM2
		{
			get;
			set;
		}
		public virtual double? TaxNICPaidM3
		{
			get;
			set;
		}
		public virtual double? TaxNICPaidM4
		{
			get;
			set;
		}
		public virtual double? TaxNICPaidM5
		{
			get;
			set;
		}
		public virtual double? TaxNICPaidM6
		{
			get;
			set;
		}
		public virtual double? TaxNICPaidM7
		{
			get;
			set;
		}
		public virtual double? TaxNICPaidM8
		{
			get;
			set;
		}
		public virtual double? TaxNICPaidM9
		{
			get;
			set;
		}
		public virtual double? TaxNICPaidM10
		{
			get;
			set;
		}
		public virtual double? TaxNICPaidM11
		{
			get;
			set;
		}
		public virtual double? TaxNICPaidM12
		{
			get;
			set;
		}
		/// <summary>
		/// EmployerNIC setters, like all setters here, are plain auto-properties with no change
		/// notification, so this class signals nothing when a value is assigned.
		/// </summary>
		public virtual double? EmployerNICM1
		{
			get;
			set;
		}
		public virtual double? EmployerNICM2
		{
			get;
			set;
		}
		public virtual double? EmployerNICM3
		{
			get;
			set;
		}
		public virtual double? EmployerNICM4
		{
			get;
			set;
		}
		public virtual double? EmployerNICM5
		{
			get;
			set;
		}
		public virtual double? EmployerNICM6
		{
			get;
			set;
		}
		public virtual double? EmployerNICM7
		{
			get;
			set;
		}
		public virtual double? EmployerNICM8
		{
			get;
			set;
		}
		public virtual double? EmployerNICM9
		{
			get;
			set;
		}
		public virtual double? EmployerNICM10
		{
			get;
			set;
		}
		public virtual double? EmployerNICM11
		{
			get;
			set;
		}
		public virtual double? EmployerNICM12
		{
			get;
			set;
		}
		/// <summary>
		/// AmountDue values are stored, not derived: nothing in this class computes them from the
		/// other groups, so they keep whatever was last assigned even when related amounts change.
		/// </summary>
		public virtual double? AmountDueM1
		{
			get;
			set;
		}
		public virtual double? AmountDueM2
		{
			get;
			set;
		}
		public virtual double? AmountDueM3
		{
			get;
			set;
		}
		public virtual double? AmountDueM4
		{
			get;
			set;
		}
		public virtual double? AmountDueM5
		{
			get;
			set;
		}
		public virtual double? AmountDueM6
		{
			get;
			set;
		}
		public virtual double? AmountDueM7
		{
			get;
			set;
		}
		public virtual double? AmountDueM8
		{
			get;
			set;
		}
		public virtual double? AmountDueM9
		{
			get;
			set;
		}
		public virtual double? AmountDueM10
		{
			get;
			set;
		}
		public virtual double? AmountDueM11
		{
			get;
			set;
		}
		public virtual double? AmountDueM12
		{
			get;
			set;
		}
		/// <summary>
		/// Every property is virtual, so a subclass can override an EmploymentAllowance getter, and
		/// Clone and GetHashCode, which read through the properties, then use the overridden value.
		/// </summary>
		public virtual double? EmploymentAllowanceM1
		{
			get;
			set;
		}
		public virtual double? EmploymentAllowanceM2
		{
			get;
			set;
		}
		public virtual double? EmploymentAllowanceM3
		{
			get;
			set;
		}
		public virtual double? EmploymentAllowanceM4
		{
			get;
			set;
		}
		public virtual double? EmploymentAllowanceM5
		{
			get;
			set;
		}
		public virtual double? EmploymentAllowanceM6
		{
			get;
			set;
		}
		public virtual double? EmploymentAllowanceM7
		{
			get;
			set;
		}
		public virtual double? EmploymentAllowanceM8
		{
			get;
			set;
		}
		public virtual double? EmploymentAllowanceM9
		{
			get;
			set;
		}
		public virtual double? EmploymentAllowanceM10
		{
			get;
			set;
		}
		public virtual double? EmploymentAllowanceM11
		{
			get;
			set;
		}
		public virtual double? EmploymentAllowanceM12
		{
			get;
			set;
		}
		/// <summary>
		/// Last of the nine groups, in the same position in the property list, in Clone and in
		/// GetHashCode.
		/// </summary>
		public virtual double? ApprenticeshipLevyM1
		{
			get;
			set;
		}
		public virtual double? ApprenticeshipLevyM2
		{
			get;
			set;
		}
		public virtual double? ApprenticeshipLevyM3
		{
			get;
			set;
		}
		public virtual double? ApprenticeshipLevyM4
		{
			get;
			set;
		}
		public virtual double? ApprenticeshipLevyM5
		{
			get;
			set;
		}
		public virtual double? ApprenticeshipLevyM6
		{
			get;
			set;
		}
		public virtual double? ApprenticeshipLevyM7
		{
			get;
			set;
		}
		public virtual double? ApprenticeshipLevyM8
		{
			get;
			set;
		}
		public virtual double? ApprenticeshipLevyM9
		{
			get;
			set;
		}
		public virtual double? ApprenticeshipLevyM10
		{
			get;
			set;
		}
		public virtual double? ApprenticeshipLevyM11
		{
			get;
			set;
		}
		/// <summary>
		/// Final one of the 110 properties the class copies and hashes; a property added after it
		/// needs a matching line in both Clone and GetHashCode.
		/// </summary>
		public virtual double? ApprenticeshipLevyM12
		{
			get;
			set;
		}
	}
}
