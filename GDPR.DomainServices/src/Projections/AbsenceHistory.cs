using System;
using System.Linq;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using GDPR.DomainServices.Attribute;

namespace GDPR.DomainServices.Projections
{
    /// <summary>
    /// Search view over absence records; properties marked with IncludeInSearch are the ones
    /// offered to the search, each with its display label.
    /// </summary>
    public class AbsenceHistory : BaseProjectedDomainEntity<AbsenceIdentifier>
    {
        /// <summary>
        /// Constructor for AbsenceHistory.
        /// </summary>
        public AbsenceHistory(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Returns the underlying entity type.
        /// </summary>
        public override Type EntityType
        {
            // Ties this projection to the stored absence entity it is read from.
            get { return typeof(AbsenceEntity); }
        }

        /// <summary>
        /// AbsenceType Type - Holiday,Sickness etc
        /// </summary>
        public virtual AbsenceType AbsenceType { get; set; }
 
        /// <summary>
        /// Absence Narative
        /// </summary>
         [IncludeInSearch("Absence Comment", CheckType.Contains)]
        public string Narrative { get; set; }

         /// <summary>
         /// Exposes the enum as text so the type can be searched with Contains like the string
         /// fields; it has no setter and is left out of Clone and the hash, which use AbsenceType
         /// itself.
         /// </summary>
         [IncludeInSearch("Absence Type", CheckType.Contains)]
         public string AbsenceTypeString
         {
             get { return AbsenceType.ToString(); }
         }

        /// <summary>
        /// Creates a copy of the domain entity
        /// </summary>
        public override object Clone()
        {
            // The copy shares the same State and copies both values; a property added later must
            // be added here too or clones will drop it.
            return new AbsenceHistory(State)
            {
                AbsenceType = AbsenceType, 
                Narrative = Narrative
            };
        }

        /// <summary>
        /// The get hash code.
        /// </summary>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Starts from a fixed seed and folds in each field in order, so equal field values
            // always give the same hash and the field order matters.
            int hash = 37;
            Hash(ref hash, AbsenceType);
            Hash(ref hash, Narrative);

            return hash;
        }
    }
}
