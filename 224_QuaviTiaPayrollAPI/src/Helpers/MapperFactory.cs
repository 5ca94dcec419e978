using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using QuaviTia.Payroll.API.Session;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.API.Helpers
{
    public static class MapperFactory
    {
        /// <summary>
        /// A mapper with the maps between the company database and the domain, the session's,
        /// those of the given profiles, and those the DTOs of the profiles' assemblies declare
        /// with [AutoMap].
        /// </summary>
        public static IMapper CreateMapper(IEnumerable<Type> profileTypes = null)
        {
            var profiles = (profileTypes ?? Enumerable.Empty<Type>()).Distinct().ToList();
            return new MapperConfiguration(cfg =>
            {
                cfg.AddMaps(typeof(ModelContext).Assembly);
                cfg.AddProfile<SessionProfile>();
                foreach (var profileType in profiles)
                {
                    cfg.AddProfile(profileType);
                }

                foreach (var type in profiles.Select(p => p.Assembly).Distinct().SelectMany(a => a.GetTypes()))
                {
                    foreach (var autoMap in type.GetCustomAttributes(typeof(AutoMapAttribute), false).Cast<AutoMapAttribute>())
                    {
                        autoMap.ApplyConfiguration(cfg.CreateMap(autoMap.SourceType, type));
                    }
                }
            }).CreateMapper();
        }
    }
}
