/*
 * Lets a batch navigate to its payments, extending the shared navigation contract.
 */
namespace Payments.DomainServices
{
    using System.Collections.Generic;
    using SDK.DomainServices.Interfaces;
    using Payments.DomainServices.Projections;

    public interface IBatchNavigation : INavigation
    {
        ICollection<Payment> Payments();
    }
}
