using System;
using NHibernate.SqlTypes;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// An empty mapper for mapping guids as ints - it is here for SDK purposes as tests have guids as ints.
    /// </summary>
    [Serializable()]
    public class IntAsGuid : SimpleMapper<Guid, int>
    {
        public override SqlType SqlType
        {
            get { return NHibernate.SqlTypes.SqlTypeFactory.Int16; }
        }

        /// <summary>
        /// Every Guid is written as 1, and every read yields a new random Guid, so values never
        /// round-trip.
        /// </summary>
        public override int MapToDatabase(Guid domainValue)
        {
            return 1;
        }

        public override Guid MapToDomain(int domainValue)
        {
            return Guid.NewGuid();
        }
    }
}
