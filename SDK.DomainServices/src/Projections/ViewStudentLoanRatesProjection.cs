/*
 * Holds one rate row of end-of-tax-year date, ValidFrom date, SLRPlanType, threshold and rate,
 * projected as ViewStudentLoanRatesEntity; Clone and GetHashCode cover the same five properties in
 * the same order.
 */
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.DomainServices.Projections
{
	public class ViewStudentLoanRatesProjection : BaseProjectedDomainEntity<ViewStudentLoanRatesIdentifier>
	{
		public ViewStudentLoanRatesProjection(IState state)
			: base(state)
		{
		}

		public override Type EntityType
		{
			get
			{
				return typeof(ViewStudentLoanRatesEntity);
			}
		}

		public override object Clone()
		{
			return new ViewStudentLoanRatesProjection(State)
			{
				EndOfTaxYear=EndOfTaxYear,
				ValidFrom =ValidFrom,
				SLRPlanType = SLRPlanType,
				SLRThreshold=SLRThreshold,
				SLRRate = SLRRate
			};
		}

		public override int GetHashCode()
		{
			int hashCode = 37;
			Hash(ref   hashCode,EndOfTaxYear);
			Hash(ref   hashCode,ValidFrom);
			Hash(ref   hashCode,SLRPlanType);
			Hash(ref   hashCode,SLRThreshold);
			Hash(ref   hashCode,SLRRate);
			return hashCode;
		}

		/// <summary>
		/// Unlike ViewStatutoryFundingProjection, EndOfTaxYear is nullable here, so an unset year
		/// reads as null rather than DateTime.MinValue.
		/// </summary>
		public virtual DateTime? EndOfTaxYear
		{
			get;
			set;
		}

		public virtual DateTime? ValidFrom
		{
			get;
			set;
		}

		public virtual int? SLRPlanType
		{
			get;set;
		}

		public virtual double? SLRThreshold
		{
			get;set;
		}

		/// <summary>
		/// No check keeps SLRRate within any range, and nothing here fixes whether it holds a
		/// fraction or a percentage.
		/// </summary>
		public virtual double? SLRRate
		{
			get;set;
		}
	}
}
