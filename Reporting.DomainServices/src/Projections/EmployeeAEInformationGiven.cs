/*
 * Records one notice of type AEInformationGiven: the date given, the sender as identifier and
 * username, the scheme number used, the correspondence format and the scheme start date.
 * CompanyNavigation returns these by notice id, and a single notice can be passed back to it to
 * fetch the matching EmployeePension rows. EmployeeAEInfoGivenSpecification filters them by id,
 * employee reference or type.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Reporting.DomainServices.Projections
{
    public class EmployeeAEInformationGiven : BaseProjectedDomainEntity<EmployeeAEInformationGivenIdentifier>
    {
        #region "Constructors"
         public EmployeeAEInformationGiven(IState state)
            : base(state)
        {
        }
        #endregion

        #region "Properties"
        public AEInformationGiven InformationType { get; set; }
        public DateTime? DateGiven { get; set; }
        /// <summary>
        /// Typed as the general IIdentifier, so any identifier type can be stored here. Clone
        /// copies the reference, not the identifier itself.
        /// </summary>
        public IIdentifier SentBy { get; set; }
        public int? SchemeUsed { get; set; }
        public CorrespondenceFormat? Format { get; set; }
        public DateTime? SchemeStartDate { get; set; }
        public string SentByUsername { get; set; }
        #endregion

        #region "Methods"
        /// <summary>
        /// MemberwiseClone already yields a shallow copy of the same runtime type, with base fields
        /// included. The assignments after it copy the same values explicitly. SentBy ends up as
        /// one object shared by the original and the clone.
        /// </summary>
        public override object Clone()
        {
            EmployeeAEInformationGiven clone = (EmployeeAEInformationGiven)this.MemberwiseClone();
            clone.InformationType = this.InformationType;
            clone.DateGiven = this.DateGiven;
            clone.SchemeUsed = this.SchemeUsed;
            clone.Format = this.Format;
            clone.SentBy = this.SentBy;
            clone.SchemeStartDate = this.SchemeStartDate;
            clone.SentByUsername = this.SentByUsername;
            return clone;
        }

        /// <summary>
        /// Seeded with 37; each of the seven properties passes through Entity.Hash by ref in the
        /// order listed.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.InformationType);
            Entity.Hash(ref hash, this.DateGiven);
            Entity.Hash(ref hash, this.SchemeUsed);
            Entity.Hash(ref hash, this.Format);
            Entity.Hash(ref hash, this.SentBy);
            Entity.Hash(ref hash, this.SchemeStartDate);
            Entity.Hash(ref hash, this.SentByUsername);
            return hash;
        }
       
        public override Type EntityType
        {
            get
            {
                return typeof(EmployeeAEInformationGivenEntity);
            }
        }
        #endregion
    }
}
