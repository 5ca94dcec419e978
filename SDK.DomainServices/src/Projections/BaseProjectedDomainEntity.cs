using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices.Projections
{
    public abstract class BaseProjectedDomainEntity<T> : IProjectedDomainEntity, IBaseDomainEntity
        where T : class, IIdentifier, new()
    {
        /// <summary>
        /// Starts as a new T, so UID and TypedUID are non-null until something else is assigned.
        /// </summary>
        protected T _uid = new T();

        /* Methods */
        public abstract Object Clone();

        protected BaseProjectedDomainEntity(IState state)
        {
            this.State = state;
        }

        /* Properties */
        protected IState State { get; private set; }
        public abstract Type EntityType { get; }

        /// <summary>
        /// The setter casts with as, so null or an identifier of another type leaves UID and
        /// TypedUID null without throwing.
        /// </summary>
        public IIdentifier UID { get => _uid; set => _uid = value as T; }

        public T TypedUID { get => _uid; }

        public IParentIdentifier Parent { get; set; }

        public Type IdentityType { get; set; }

        /// <summary>
        /// The parent identifier type of the domain entity this projects, so that a parent that
        /// comes back from the client can be read as one.
        /// </summary>
        public Type ParentIdentityType
        {
            get
            {
                if (_parentIdentityType == null)
                    _parentIdentityType = ((IBaseDomainEntity)Activator.CreateInstance(EntityType, true)).ParentIdentityType;
                return _parentIdentityType;
            }
        }

        private Type _parentIdentityType;

        public bool HasParent { get; private set; }


        public virtual IValidationData GetValidationData()
        {
            return null;
        }

        public IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            yield break;
        }
        public INavigation Navigation { get; set; }

        /// <summary>
        /// Folds one value into a running hash, as the projections' GetHashCode overrides do for
        /// each of their fields.
        /// </summary>
        protected static void Hash(ref int hash, object obj)
        {
            Entity.Hash(ref hash, obj);
        }
    }
}
