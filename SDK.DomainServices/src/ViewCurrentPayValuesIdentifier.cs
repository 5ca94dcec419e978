/*
 * Identifies a single pay-values row by its integer Reference, which maps to the Reference column
 * and is the only value that equality and hashing look at. ProjectionType and ConcurrencyToken
 * travel alongside it but never affect comparisons, and AutoNumber is fixed at -1.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class ViewCurrentPayValuesIdentifier : IParentIdentifier, IIdentifier, ICloneable
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        /// <summary>
        /// Reads always give -1 and writes are discarded.
        /// </summary>
        public int AutoNumber
        {
            get { return -1; }
            set { }
        }

        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        /// <summary>
        /// Only Reference is copied, so the clone's ProjectionType is null and its ConcurrencyToken
        /// is 0.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewCurrentPayValuesIdentifier
            {
                Reference = Reference
            };
        }

        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, Reference);

            return hash;
        }

        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return obj.GetHashCode();
            }
        }

        /// <summary>
        /// Two identifiers with the same Reference are equal even if their ProjectionType or
        /// ConcurrencyToken differ, which keeps this consistent with GetHashCode.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ViewCurrentPayValuesIdentifier identifier = obj as ViewCurrentPayValuesIdentifier;

            if (identifier == null)
            {
                return false;
            }
            if (Reference != identifier.Reference)
            {
                return false;
            }

            return true;
        }
    }
}
