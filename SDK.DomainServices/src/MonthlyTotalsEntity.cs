/*
 * Twelve monthly amounts held as doubles, all zero on construction, with Clone giving an
 * independent copy.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class MonthlyTotalsEntity : IEntity, System.ICloneable
	{
		public MonthlyTotalsEntity()
		{
			Month1 = 0.0;
			Month2 = 0.0;
			Month3 = 0.0;
			Month4 = 0.0;
			Month5 = 0.0;
			Month6 = 0.0;
			Month7 = 0.0;
			Month8 = 0.0;
			Month9 = 0.0;
			Month10 = 0.0;
			Month11 = 0.0;
			Month12 = 0.0;
		}

		public virtual double Month1 { get; set; }

		public virtual double Month2 { get; set; }

		public virtual double Month3 { get; set; }

		public virtual double Month4 { get; set; }

		public virtual double Month5 { get; set; }

		public virtual double Month6 { get; set; }

		public virtual double Month7 { get; set; }

		public virtual double Month8 { get; set; }

		public virtual double Month9 { get; set; }

		public virtual double Month10 { get; set; }

		public virtual double Month11 { get; set; }

		public virtual double Month12 { get; set; }

		/// <summary>
		/// Copies field by field, so a property added to the class must be added here too, or
		/// clones will hold 0.0 for it.
		/// </summary>
		public virtual object Clone()
		{
			return new MonthlyTotalsEntity()
			{
				Month1 = Month1,
				Month2 = Month2,
				Month3 = Month3,
				Month4 = Month4,
				Month5 = Month5,
				Month6 = Month6,
				Month7 = Month7,
				Month8 = Month8,
				Month9 = Month9,
				Month10 = Month10,
				Month11 = Month11,
				Month12 = Month12
			};
		}
	}
}
