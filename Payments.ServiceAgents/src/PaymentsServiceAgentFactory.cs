/*
 * Builds service clients from an authorisation header, scoping a client to a dataset when one is
 * given and passing the configured client id and the connection manager to each client.
 */
using System;
using Common.Services.Interfaces;
using Payments.ServiceAgents.Interfaces;
using Sage.IntegratedPayments.Service.Client;

namespace Payments.ServiceAgents
{
    public class PaymentsServiceAgentFactory : IPaymentsServiceAgentFactory
    {
        private IServiceAgentConfig _config;
        private IConnectionManager _connectionManager;

        public PaymentsServiceAgentFactory(IServiceAgentConfig config, IConnectionManager connectionManager)
        {
            _config = config;
            _connectionManager = connectionManager;
        }

        public ISipsPaymentsServiceAgent CreateSips(string authorisationHeader)
        {
            return CreateSips(authorisationHeader, null);
        }

        public ISipsPaymentsServiceAgent CreateSips(string authorisationHeader, Guid? dataset)
        {
            // A null, empty or whitespace header is rejected before any client is built.
            if (string.IsNullOrWhiteSpace(authorisationHeader)) throw new ArgumentException("Must have a value", "authorisationHeader");
            // With a dataset the client is bound to that dataset; without one, the client is built
            // without a dataset, as for the dataset listing call.
            return (dataset.HasValue)
                ?new SipsPaymentsServiceAgent(new SIPSServiceClient(authorisationHeader, dataset.Value, _config.ClientId), _connectionManager)
                :new SipsPaymentsServiceAgent(new SIPSServiceClient(authorisationHeader, _config.ClientId), _connectionManager);
        }
    }
}
