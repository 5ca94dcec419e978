/*
 * Exposes just an employee's surname, forename and EmployeeUUID as a projection keyed by
 * EmployeeIdentifier over EmployeeEntity. Clone and GetHashCode both cover these same three
 * values.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace ExportDocuments.DomainServices.Projections
{
	public class EmployeeName : BaseProjectedDomainEntity<EmployeeIdentifier>
	{

        public EmployeeName(IState state)
            :base(state)
        {
        }

        public override Type EntityType
        {
            get 
            {
                return typeof(EmployeeEntity);
            }
        }


        public string Surname { get; set; }

        public string Forename { get; set; }

        public string EmployeeUUID { get; set; }

        public override object Clone()
        {
            // The copy shares this instance's State and takes all three string values.
            return new EmployeeName(this.State)
            {
                Surname = this.Surname,
                Forename = this.Forename,
                EmployeeUUID = this.EmployeeUUID
            };
        }

        public override int GetHashCode()
        {
            // Seeded with 37, then Surname, Forename and EmployeeUUID go to the Hash extension in
            // declaration order.
            int hash = 37;
            hash.Hash(this.Surname);
            hash.Hash(this.Forename);
            hash.Hash(this.EmployeeUUID);
            return hash;
        }
    }
}
