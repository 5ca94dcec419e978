/*
 * Declares entry points that run a caller's callback inside a query, command, event or thread-safe
 * scope. Query and Command each come in a typed form for one domain service and an untyped form
 * that exposes the service locator.
 */
using SDK.API.Interfaces;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.AppServices
{
    public interface IDomainServiceInvoker
    {
        IDomainServiceLocator DomainServiceLocator { get; }
        void Query<TDomainService>(API.Interfaces.IValidationCollection appServiceLog, Action<IQueryScope<TDomainService>> scope) where TDomainService : class, IDomainService;
        /// <summary>
        /// Unlike queries, commands also take a CommandOperation value.
        /// </summary>
        void Command<TDomainService>(CommandOperation operation, API.Interfaces.IValidationCollection appServiceLog, Action<ICommandScope<TDomainService>> scope) where TDomainService : class, IDomainService;
        void Query(API.Interfaces.IValidationCollection appServiceLog, Action<IQueryScope> scope);
        void Command(CommandOperation operation, API.Interfaces.IValidationCollection appServiceLog, Action<ICommandScope> scope);
        /// <summary>
        /// Events takes no validation collection, and its callback gets the concrete EventScope
        /// type rather than an interface.
        /// </summary>
        void Events(Action<EventScope> scope);
        void ThreadSafe(API.Interfaces.IValidationCollection appServiceLog, Action<IThreadSafeScope> scope);
    }
}
