/*
 * Converts an attachment type identifier to and from an Int32 column for NHibernate. Rather than
 * storing a field directly, it translates the identifier's Type through the enum mapping in both
 * directions.
 */
using System;
using NHibernate.Mapping.ByCode;
using NHibernate.SqlTypes;

namespace SDK.Persistence.nHibernate
{
    // this class is a custom user type implementing NHibernate User Types          (specifically - IUserType)
    [Serializable()]
	public class AttachmentTypeForeignKeyMapper : SimpleMapper<SDK.DomainServices.AttachmentTypeIdentifier, System.Int32>
    {
        public override System.Int32 MapToDatabase(SDK.DomainServices.AttachmentTypeIdentifier domainValue)
		{
            // A fresh mapping object is created on each call, so this mapper keeps no mapping
            // state between calls.
            SDK.Persistence.EnumMapping map = new SDK.Persistence.CustomTypeMappingImplementation();
            return map.MapType(domainValue.Type);
		}

        public override SDK.DomainServices.AttachmentTypeIdentifier MapToDomain(System.Int32 domainValue)
		{
            SDK.DomainServices.AttachmentTypeIdentifier element = new SDK.DomainServices.AttachmentTypeIdentifier();
            SDK.Persistence.EnumMapping map = new SDK.Persistence.CustomTypeMappingImplementation();
            // The other MapType overload turns the stored integer back into the identifier's Type.
            element.Type = map.MapType(domainValue);
			return element;
		}

        public override SqlType SqlType
		{
            get { return NHibernate.SqlTypes.SqlTypeFactory.Int32; }
		}
    }
}
