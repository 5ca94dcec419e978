/*
 * Carries a department's name and reference as a projection keyed by DepartmentIdentifier, with
 * DepartmentEntity as its entity type.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;


namespace ExportDocuments.DomainServices.Projections
{
    public class Department : BaseProjectedDomainEntity<DepartmentIdentifier>
    {
        public Department(IState state)
            : base(state)
        {
        }

        public override Type EntityType
        {
            get
            {
                return typeof(DepartmentEntity);
            }
        }

        public string DepartmentName { get; set; }

        public string DepartmentReference { get; set; }

        public override object Clone()
        {
            // The new instance receives the same State object as this one.
            return new Department(this.State)
            {
                DepartmentName = this.DepartmentName
            };
        }

        public override int GetHashCode()
        {
            // Seeded with 37, with DepartmentName then passed to the Hash extension.
            int hash = 37;
            hash.Hash(this.DepartmentName);
            return hash;
        }
    }
}
