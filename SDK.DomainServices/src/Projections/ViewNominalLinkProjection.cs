/*
 * Represents a projection tied to ViewNominalLinkEntity with string, double, date, short and int
 * properties, and hands its IState to the base class. Clone and GetHashCode each cover every
 * property in declaration order, so a new property must be added to both to be copied and hashed.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewNominalLinkProjection : BaseProjectedDomainEntity<ViewNominalLinkIdentifier>
	{
		public ViewNominalLinkProjection(IState state) : base(state)
		{
		}

		public override Type EntityType
		{
			get
			{
				// Maps this projection to its entity type rather than to ViewNominalLinkProjection
				// itself.
				return typeof(ViewNominalLinkEntity);
			}
		}

		public override object Clone()
		{
			// Returns a new instance built on this instance's State with all twelve properties
			// copied. Amount, TranDate and the short and int values are value types, so they are
			// copied outright.
			return new ViewNominalLinkProjection(this.State)
			{
				NominalCode = this.NominalCode,
				CostCentre = this.CostCentre,
				Dept = this.Dept,
				Narrative = this.Narrative,
				ReferenceNo = this.ReferenceNo,
				Amount = this.Amount,
				TranDate = this.TranDate,
				TranType = this.TranType,
				Source = this.Source,
				VatMonth = this.VatMonth,
				PosterAccessLevel = this.PosterAccessLevel,
				EeRef = this.EeRef
			};
		}

		public override int GetHashCode()
		{
			// Seed 37; each Entity.Hash call updates rt in place, in the same property order as
			// Clone.
			int rt = 37;

			Entity.Hash(ref rt, this.NominalCode);
			Entity.Hash(ref rt, this.CostCentre);
			Entity.Hash(ref rt, this.Dept);
			Entity.Hash(ref rt, this.Narrative);
			Entity.Hash(ref rt, this.ReferenceNo);
			Entity.Hash(ref rt, this.Amount);
			Entity.Hash(ref rt, this.TranDate);
			Entity.Hash(ref rt, this.TranType);
			Entity.Hash(ref rt, this.Source);
			Entity.Hash(ref rt, this.VatMonth);
			Entity.Hash(ref rt, this.PosterAccessLevel);
			Entity.Hash(ref rt, this.EeRef);

			return rt;
		}

		#region Properties

		public virtual string NominalCode { get; set; }

		public virtual string CostCentre { get; set; }

		public virtual string Dept { get; set; }

		public virtual string Narrative { get; set; }

		public virtual string ReferenceNo { get; set; }

		public virtual Nullable<Double> Amount { get; set; }

		public virtual Nullable<DateTime> TranDate { get; set; }

		public virtual Nullable<short> TranType { get; set; }

		public virtual Nullable<short> Source { get; set; }

		public virtual Nullable<short> VatMonth { get; set; }

		public virtual Nullable<short> PosterAccessLevel { get; set; }

		public virtual Nullable<int> EeRef { get; set; }

		#endregion

	}
}
