/*
 * Association projection for an employee entity that adds the employee's Ref and NINumber to the
 * payee id held by the base. Clone carries State, identifier and all three values over.
 */
using Payments.DomainServices.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using System;

namespace Payments.DomainServices.Projections
{
	[Serializable]
	public class EmployeePayeeAssociation : PayeeAssociationBase<EmployeeIdentifier>, IEmployeePayeeAssociation
	{
		public EmployeePayeeAssociation(SDK.DomainServices.Interfaces.IState state, IIdentifier id)
			: base(state, id)
		{
		}

		public int Ref { get; set; }

		public string NINumber { get; set; }

		public override Type EntityType
		{
			get
			{
				return typeof(EmployeeEntity);
			}
		}

		public override object Clone()
		{
			// Ref and NINumber are set after the base constructor has already taken the
			// concurrency token, so they play no part in it.
			return new EmployeePayeeAssociation(State, TypedUID)
			{
				SagePaymentsPayeeID = SagePaymentsPayeeID,
				Ref = Ref,
				NINumber = NINumber
			};
		}
	}
}
