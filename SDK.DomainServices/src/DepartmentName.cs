/*
 * Lightweight department projection that carries only Name and is tied to DepartmentEntity; Clone
 * copies Name and passes on the same State.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices
{
	public class DepartmentName : BaseProjectedDomainEntity<DepartmentIdentifier>
	{
		public DepartmentName(IState state)
			: base(state)
		{
		}

		public string Name { get; set; }

		public override Type EntityType
		{
			get { return typeof(DepartmentEntity); }
		}

		public override object Clone()
		{
			return new DepartmentName(State)
			{
				Name = this.Name
			};
		}
	}
}
