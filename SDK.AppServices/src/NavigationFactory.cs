/*
 * Gives projected domain entities a navigation object by looking up a creator function keyed on
 * the entity's runtime type. Subclasses fill the lookup by calling Register inside
 * RegisterCreateMethods, which runs once, on the first AttachNavigation call.
 */
namespace SDK.AppServices
{
    using System;
    using System.Collections.Generic;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    public abstract class NavigationFactory : INavigationFactory
    {
        private readonly ICommonContext _context;
        private bool _initialised;
        private readonly CreateMethods _createMethods = new CreateMethods();

        protected NavigationFactory(ICommonContext context)
        {
            _context = context;
        }

        public void AttachNavigation(IProjectedDomainEntity projectedEntity)
        {
            if (!_initialised)
            {
                RegisterCreateMethods();
                _initialised = true;
            }

            // Lookup is by exact type, so an entity whose type was never registered keeps its
            // current Navigation.
            if (_createMethods.ContainsKey(projectedEntity.GetType()))
            {
                var creator = _createMethods[projectedEntity.GetType()];
                projectedEntity.Navigation = creator(_context, projectedEntity);
            }
        }

        protected void Register(Type projectedType, Func<ICommonContext, IProjectedDomainEntity, INavigation> createNavigation)
        {
            // Registering the same type again replaces its earlier creator.
            _createMethods[projectedType] = createNavigation;
        }

        protected abstract void RegisterCreateMethods();

        private class CreateMethods : Dictionary<Type, Func<ICommonContext, IProjectedDomainEntity, INavigation>>
        {
        }
    }
}
