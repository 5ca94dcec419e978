/*
 * Holds one department row as two string values, with a Clone that copies both onto a new instance
 * sharing the same State and a GetHashCode that folds both, starting from 37, through Entity.Hash.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewSelectedDepartmentsProjection : BaseProjectedDomainEntity<ViewSelectedDepartmentsIdentifier>
    {
        public ViewSelectedDepartmentsProjection(IState state) : base(state) { }

        public override Type EntityType => typeof (ViewSelectedDepartmentsEntity);
        
        public override object Clone()
		{
			return new ViewSelectedDepartmentsProjection(State)
			{
				DepartmentReference = DepartmentReference,
				DepartmentName = DepartmentName
			};
        }

        public override int GetHashCode()
        {
            int hash = 37;
	        Entity.Hash(ref hash, DepartmentReference);
            Entity.Hash(ref hash, DepartmentName);
	
	        return hash;
        }
	/// <summary>
	/// A string reference, so unlike the integer references in the sibling projections it defaults
	/// to null and may be null.
	/// </summary>
	public virtual String DepartmentReference { get; set; }
	public virtual String DepartmentName { get; set; }
    }
}
