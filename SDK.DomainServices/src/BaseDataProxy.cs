/*
 * Base for data proxies that keeps the ICommonContext given at construction for subclasses to use.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class BaseDataProxy : IDataProxy
    {
        protected ICommonContext Context { get; private set; }

        protected BaseDataProxy(ICommonContext context)
        {
            Context = context;
        }
    }
}
