/*
 * Combines profiling and repository creation with session control: begin, commit or roll back a
 * transaction, switch validation, and raise or subscribe to a modified event carrying
 * DatabaseModifiedArgs. It also exposes the audit wrapper, action cache, state and context, and is
 * disposable. Initialise takes a database id, install path and mapping assembly.
 */
using System;

using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    public interface IRepositoryManager : IProfileContext, IRepositoryGenerator, IDisposable
    {
        event EventHandler<DatabaseModifiedArgs>                    DatabaseModifiedEvent;
        void                                                        RaiseModifiedEvent(System.Type baseType);

        ISessionWrapper                                             Session { get; }

        void                                                        BeginTransaction();
        void                                                        CommitTransaction();
        void                                                        RollbackChanges();
        void                                                        Initialise(string databaseId, string installPath, IMappingContainerAssembly mapperAssembly);
        void                                                        Validation(bool validation);

        IAuditWrapper                                               Audit { get; }
        IActionCache                                                Cache { get; }
        IState                                                      State { get; }
        IContext                                                    Context { get; }
    }
}
