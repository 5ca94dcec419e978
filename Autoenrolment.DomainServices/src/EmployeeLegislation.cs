/*
 * Holds the legislation values applied to one employee: an earnings trigger, upper and lower
 * thresholds, lower and upper ages, and a non-UK worker flag.
 */
using System.Dynamic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
	public class EmployeeLegislation : IProjectedEntity
	{
		public bool NonUKWorker { get; set; }
		public double EarningsTrigger { get; set; }
		public double UpperThreshold { get; set; }
		public double LowerThreshold { get; set; }
		public int LowerAge { get; set; }
		public int UpperAge { get; set; }

		
		/// <summary>
		/// All six properties are value types, so the copy shares no state with the original.
		/// </summary>
		public virtual object Clone() => new EmployeeLegislation
		{
			NonUKWorker = NonUKWorker,
			EarningsTrigger = EarningsTrigger,
			UpperThreshold = UpperThreshold,
			LowerThreshold = LowerThreshold,
			LowerAge = LowerAge,
			UpperAge = UpperAge,
		};
	}
}
