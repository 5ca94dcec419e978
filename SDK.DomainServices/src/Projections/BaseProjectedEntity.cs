/*
 * Keeps the state handed to its constructor for subclasses to read, and leaves Clone to each
 * subclass to implement.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using System;

namespace SDK.DomainServices.Projections
{

    public abstract class BaseProjectedEntity : IProjectedEntity
    {
        public abstract Object Clone();

        protected IState State { get; private set; }

        protected BaseProjectedEntity(IState state)
        {
            this.State = state;
        }
    }
}
