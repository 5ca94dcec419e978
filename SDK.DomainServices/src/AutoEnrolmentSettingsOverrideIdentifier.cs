using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// The identifier for AutoEnrolmentSettingsOverrideEntity
    /// </summary>
    public class AutoEnrolmentSettingsOverrideIdentifier : SDK.CrossCutting.IParentIdentifier, SDK.CrossCutting.IIdentifier
    {
        /// <summary>
        /// derived entity type being projected
        /// </summary>
        public string ProjectionType
        {
            get;
            set;
        }
        /// <summary>
        /// this is none too important, it is SOLELY used to allow easy
        /// comparing of two ids if we dont know their type, eg audit
        /// </summary>
        public int ConcurrencyToken
        {
            get;
            set;
        }
        /// <summary>
        /// Reference
        /// </summary>
        [AccessColumnSource("Reference")]
        public System.Int32 Reference { get; set; }

        /// <summary>
        /// Type
        /// </summary>
        [AccessColumnSource("Type")]
        public SDK.DomainServices.Interfaces.GroupEmployeeOption GroupEmployeesByOverride { get; set; }

        /// <summary>
        /// not used
        /// </summary>
        public int AutoNumber
        {
            get { return -1; }
            set { }
        }


        /// <summary>
        /// IIdentifier Members
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Both key parts are copied, so the clone is Equal to its source.
            return new AutoEnrolmentSettingsOverrideIdentifier
            {
						Reference = this.Reference,
						GroupEmployeesByOverride = this.GroupEmployeesByOverride,
            };
        }

        /// <summary>
        /// The hash folds both key parts in, in the same order Equals compares them.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, Reference);
            Entity.Hash(ref hash, GroupEmployeesByOverride);
            return hash;
        }

        /// <summary>
        /// Not used by the shown methods.
        /// </summary>
        private int Hash(Object obj)
        {
            if (obj == null) return 0;
            return obj.GetHashCode();
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            // Other identifier types never compare equal.
            AutoEnrolmentSettingsOverrideIdentifier other = obj as AutoEnrolmentSettingsOverrideIdentifier;
            if (other == null)
                return false;
            if (Reference != other.Reference)
                return false;
            if (GroupEmployeesByOverride != other.GroupEmployeesByOverride)
                return false;
            return true;
        }
    }
}
