/*
 * Converts between an employee identifier and the Int32 value held in its Reference, for use as an
 * NHibernate column type.
 */
using System;
using NHibernate.Mapping.ByCode;
using NHibernate.SqlTypes;

namespace SDK.Persistence.nHibernate
{
    // this class is a custom user type implementing NHibernate User Types          (specifically - IUserType)
    [Serializable()]
	public class EmployeeForeignKeyMapper : SimpleMapper<SDK.DomainServices.EmployeeIdentifier, System.Int32>
    {
        public override System.Int32 MapToDatabase(SDK.DomainServices.EmployeeIdentifier domainValue)
		{
            // A null identifier raises NullReferenceException here, since no check is made.
            return domainValue.Reference;
		}

        public override SDK.DomainServices.EmployeeIdentifier MapToDomain(System.Int32 domainValue)
		{
            SDK.DomainServices.EmployeeIdentifier element = new SDK.DomainServices.EmployeeIdentifier();
            // Every read creates a separate identifier instance holding the column value.
            element.Reference = domainValue;
			return element;
		}

        public override SqlType SqlType
		{
            get { return NHibernate.SqlTypes.SqlTypeFactory.Int32; }
		}
    }
}
