/*
 * Identifies one absence by employee Reference, start date and half-day type. Equals, GetHashCode
 * and Clone all use exactly these three properties, so equal identifiers hash alike and a clone
 * equals its source, while ProjectionType and ConcurrencyToken play no part in any of them.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// Identifier for an AbsencesEntity.
    /// </summary>
    public class AbsenceIdentifier : IParentIdentifier
    {
        #region Properties

        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        /// <summary>
        /// Shared with AbsenceEntity.Parent, which reads and writes this value as the employee
        /// link.
        /// </summary>
        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        [AccessColumnSource("AbsStartDate")]
        public DateTime AbsenceStartDate { get; set; }

        [AccessColumnSource("HalfDayType")]
        public AbsenceHalfDayType HalfDayType { get; set; }

        /// <summary>
        /// Always reads -1 and discards writes, so callers cannot assign a number through it.
        /// </summary>
        public int AutoNumber
        {
            get
            {
            	return -1; 
            }
            set
            {
            	//do nothing
            }
        }

        #endregion

        #region Cloneable

        public virtual object Clone()
        {
            return new AbsenceIdentifier()
            {
                Reference = Reference,
                AbsenceStartDate = AbsenceStartDate,
                HalfDayType = HalfDayType
            };
        }

        #endregion
        
        #region GetHashCode

        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, Reference);
            Entity.Hash(ref hash, AbsenceStartDate);
            Entity.Hash(ref hash, HalfDayType);
            return hash;
        }

        private int Hash(object obj)
        {
            return obj != null ? obj.GetHashCode() : 0;
        }


        #endregion
        
        #region Equality

        /// <summary>
        /// Returns false for null or any object that is not an AbsenceIdentifier, then compares the
        /// three key properties in turn, stopping at the first difference.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }
            AbsenceIdentifier uid = obj as AbsenceIdentifier;
            if (null == uid)
            {
                return false;
            }
            if (Reference != uid.Reference)
            {
                return false;
            }
            if (AbsenceStartDate != uid.AbsenceStartDate)
            {
                return false;
            }
            if (HalfDayType != uid.HalfDayType)
            {
                return false;
            }
            return true;
        }

        #endregion

    }
}
