/*
 * Represents a projection tied to ViewNLinkSettingsEntity as a set of settable properties:
 * strings, nullable ints and one nullable short. The constructor only passes its IState to the
 * base class. Clone and GetHashCode both walk every property in declaration order, so the three
 * lists must stay in step. A property added to the region but left out of Clone is lost on copy,
 * and one left out of GetHashCode never reaches Entity.Hash.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewNLinkSettingsProjection : BaseProjectedDomainEntity<ViewNLinkSettingsIdentifier>
	{
		public ViewNLinkSettingsProjection(IState state) : base(state)
		{
		}

		public override Type EntityType
		{
			get
			{
				// Reports the entity type this projection corresponds to, not the projection's own
				// type.
				return typeof(ViewNLinkSettingsEntity);
			}
		}

		public override object Clone()
		{
			// Builds a new projection over this instance's State and copies each property. Strings
			// are immutable and the nullable values are value types, so the copy's properties can
			// be changed without touching the original's.
			return new ViewNLinkSettingsProjection(this.State)
			{
				Category = this.Category,
				BGlobal = this.BGlobal,
				BBalanceSheet = this.BBalanceSheet,
				BProfitLoss = this.BProfitLoss,
				BDepartmental = this.BDepartmental,
				NominalCode = this.NominalCode,
				CostCentre = this.CostCentre,
				Department = this.Department,
				DepartmentRef = this.DepartmentRef,
				BPayment = this.BPayment,
				BDeduction = this.BDeduction,
				BCostCentre = this.BCostCentre,
				BPension = this.BPension,
				CostCentreReference = this.CostCentreReference,
				CategoryIndex = this.CategoryIndex,
				BErsNI = this.BErsNI,
				BLoan = this.BLoan,
				BAttachment = this.BAttachment
			};
		}

		public override int GetHashCode()
		{
			// Starts from a seed of 37 and passes rt by reference to one Entity.Hash call per
			// property, so each call receives the value left by the previous one.
			int rt = 37;

			Entity.Hash(ref rt, this.Category);
			Entity.Hash(ref rt, this.BGlobal);
			Entity.Hash(ref rt, this.BBalanceSheet);
			Entity.Hash(ref rt, this.BProfitLoss);
			Entity.Hash(ref rt, this.BDepartmental);
			Entity.Hash(ref rt, this.NominalCode);
			Entity.Hash(ref rt, this.CostCentre);
			Entity.Hash(ref rt, this.Department);
			Entity.Hash(ref rt, this.DepartmentRef);
			Entity.Hash(ref rt, this.BPayment);
			Entity.Hash(ref rt, this.BDeduction);
			Entity.Hash(ref rt, this.BCostCentre);
			Entity.Hash(ref rt, this.BPension);
			Entity.Hash(ref rt, this.CostCentreReference);
			Entity.Hash(ref rt, this.CategoryIndex);
			Entity.Hash(ref rt, this.BErsNI);
			Entity.Hash(ref rt, this.BLoan);
			Entity.Hash(ref rt, this.BAttachment);

			return rt;
		}

		#region Properties

		public virtual string Category { get; set; }

		public virtual Nullable<int> BGlobal { get; set; }

		public virtual Nullable<int> BBalanceSheet { get; set; }

		public virtual Nullable<int> BProfitLoss { get; set; }

		public virtual Nullable<int> BDepartmental { get; set; }

		public virtual string NominalCode { get; set; }

		public virtual string CostCentre { get; set; }

		public virtual string Department { get; set; }

		public virtual Nullable<int> DepartmentRef { get; set; }

		public virtual Nullable<int> BPayment { get; set; }

		public virtual Nullable<int> BDeduction { get; set; }

		public virtual Nullable<int> BCostCentre { get; set; }

		public virtual Nullable<int> BPension { get; set; }

		public virtual Nullable<int> CostCentreReference { get; set; }

		public virtual Nullable<short> CategoryIndex { get; set; }

		public virtual Nullable<int> BErsNI { get; set; }

		public virtual Nullable<int> BLoan { get; set; }

		public virtual Nullable<int> BAttachment { get; set; }

		#endregion

	}
}
