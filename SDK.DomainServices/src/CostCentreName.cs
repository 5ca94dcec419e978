/*
 * Lightweight cost-centre projection that carries only Name and is tied to CostCentreEntity; Clone
 * copies Name and passes on the same State.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices
{
	public class CostCentreName : BaseProjectedDomainEntity<CostCentreIdentifier>
	{
		public CostCentreName(IState state)
			: base(state)
		{
		}

		public string Name { get; set; }

		public override Type EntityType
		{
			get { return typeof(CostCentreEntity); }
		}

		public override object Clone()
		{
			return new CostCentreName(State)
			{
				Name = this.Name
			};
		}
	}
}
