/*
 * Routes add, update and delete of domain entities to a repository that the context supplies for
 * each entity's EntityType. Initialise must be called first, since every operation reads the
 * stored context.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class UnitOfWork : IUnitOfWork
    {
        private IContext _context;

        public void Initialise(IContext context)
        {
            _context = context;
        }

        #region IUnitOfWork Members

        public object Add<T>(T businessObject) where T : IProjectedDomainEntity
        {
            return GetRepository(businessObject).Add(businessObject);
        }

        public void Update<T>(T businessObject) where T : IProjectedDomainEntity
        {
            GetRepository(businessObject).Update(businessObject);
        }

        public void Delete<T>(T businessObject) where T : IProjectedDomainEntity
        {
            GetRepository(businessObject).Remove(businessObject);
        }

        #endregion

        private IBaseRepository GetRepository<T>(T businessObject) where T : IProjectedDomainEntity
        {
            // The repository is chosen by the entity's EntityType property, not by the generic
            // parameter T.
            Type type = businessObject.EntityType;

            return _context.GetRepository(type);
        }
    }
}
