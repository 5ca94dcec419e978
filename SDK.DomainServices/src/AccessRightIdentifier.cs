/*
 * Identifies an access-right row by UserReference and AccessRightReference. Equals, GetHashCode
 * and Clone use exactly these two properties, so equal identifiers hash alike, and ProjectionType
 * and ConcurrencyToken never affect identity.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// Identifier for a AccessRightEntity.
    /// </summary>
    public class AccessRightIdentifier : IParentIdentifier
    {

        #region Properties

        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("UserReference")]
        public int UserReference { get; set; }

        [AccessColumnSource("AccessRightReference")]
        public AccessRights AccessRightReference { get; set; }

        /// <summary>
        /// Always -1; assignments are discarded.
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
            return new AccessRightIdentifier()
            {
                UserReference = UserReference,
                AccessRightReference = AccessRightReference
            };
        }

        #endregion
        #region GetHashCode

        /// <summary>
        /// Starts at 37 and folds in both key properties via Entity.Hash; example: two identifiers
        /// with UserReference 5 and the same right hash alike whatever their ConcurrencyToken.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, UserReference);
            Entity.Hash(ref hash, AccessRightReference);
            return hash;
        }

        private int Hash(object obj)
        {
            return obj != null ? obj.GetHashCode() : 0;
        }


        #endregion
        
        #region Equality

        /// <summary>
        /// Null or a different type gives false; otherwise both key properties must match, so the
        /// same user with a different right is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }
            AccessRightIdentifier uid = obj as AccessRightIdentifier;
            if (null == uid)
            {
                return false;
            }
            if (UserReference != uid.UserReference)
            {
                return false;
            }
            if (AccessRightReference != uid.AccessRightReference)
            {
                return false;
            }
            return true;
        }

        #endregion

    }
}
