using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AutoMapper;
using QuaviTia.Payroll.API.Session;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.API.Helpers
{
    public static class MapperFactory
    {
        /// <summary>
        /// A mapper with the maps between the company database and the domain, the session's,
        /// those of the given profiles and those that the modules' DTOs declare (AutoMap).
        /// </summary>
        public static IMapper CreateMapper(IEnumerable<Type> profileTypes = null, IEnumerable<Assembly> moduleAssemblies = null)
        {
            return new MapperConfiguration(cfg =>
            {
                cfg.AddMaps(typeof(ModelContext).Assembly);
                cfg.AddMaps((moduleAssemblies ?? Enumerable.Empty<Assembly>()).Distinct());
                cfg.AddProfile<SessionProfile>();
                foreach (var profileType in (profileTypes ?? Enumerable.Empty<Type>()).Distinct())
                {
                    cfg.AddProfile(profileType);
                }
            }).CreateMapper();
        }
    }
}
