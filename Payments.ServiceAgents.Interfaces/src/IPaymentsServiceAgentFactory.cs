using System;

namespace Payments.ServiceAgents.Interfaces
{
    /// <summary>
    /// Makes payments service clients signed in with a bearer authorisation header.
    /// </summary>
    public interface IPaymentsServiceAgentFactory
    {
        ISipsPaymentsServiceAgent CreateSips(string authorisationHeader);

        ISipsPaymentsServiceAgent CreateSips(string authorisationHeader, Guid? dataset);
    }
}
