using System;
using System.Collections.Concurrent;
using QuaviTia.Services.Licencing.Interfaces;
using QuaviTiaI.Licensing;

namespace QuaviTia.Services.Licencing
{
    /// <summary>
    /// Decorates the SDK handler so that the licence service is asked once per account and serial
    /// number for as long as this instance lives. An entitlement that could not be read is not
    /// kept, so the next call asks again.
    /// </summary>
    public class CachingLicencingSdkHandler : ILicencingSDKHandler
    {
        private readonly ILicencingSDKHandler _handler;
        private readonly ConcurrentDictionary<Tuple<string, string>, IPayrollEntitlement> _entitlements =
            new ConcurrentDictionary<Tuple<string, string>, IPayrollEntitlement>();
        private readonly ConcurrentDictionary<Tuple<string, string>, CustomerType> _customerTypes =
            new ConcurrentDictionary<Tuple<string, string>, CustomerType>();

        public CachingLicencingSdkHandler(ILicencingSDKHandler handler)
        {
            _handler = handler;
        }

        public IPayrollEntitlement GetPayrollEntitlement(string accountNumber, string serialNumber)
        {
            var key = Tuple.Create(accountNumber, serialNumber);
            if (_entitlements.TryGetValue(key, out var entitlement))
            {
                return entitlement;
            }

            entitlement = _handler.GetPayrollEntitlement(accountNumber, serialNumber);
            if (entitlement != null)
            {
                _entitlements[key] = entitlement;
            }

            return entitlement;
        }

        public CustomerType GetCustomerType(string accountNumber, string serialNumber)
        {
            return _customerTypes.GetOrAdd(Tuple.Create(accountNumber, serialNumber),
                key => _handler.GetCustomerType(accountNumber, serialNumber));
        }
    }
}
