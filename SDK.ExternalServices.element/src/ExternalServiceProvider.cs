/*
 * Holds a dictionary of query services keyed by interface type, filled once in the constructor;
 * GetQueryService<T> looks up exactly T and casts the stored instance, returning null when nothing
 * is registered.
 */
using System;
using System.Collections.Generic;
using SDK.ExternalServices.Interfaces;
using SDK.ExternalServices.Reporting;

namespace SDK.ExternalServices.Element
{
    public class ExternalServiceProvider : IExternalServiceProvider
    {
        private readonly Dictionary<Type, IQueryService> _services = new Dictionary<Type, IQueryService>();

        public ExternalServiceProvider()
        {
            _services[typeof(IReportService)] = new ReportService();
        }

        public T GetQueryService<T>() where T : class, IQueryService
        {
            // Keys must match exactly, so asking for ReportService instead of IReportService
            // yields null.
            if (!_services.ContainsKey(typeof(T))) return default(T);

            return (T) _services[typeof(T)];
        }
    }
}
