/*
 * Wires the JRS feature into the DryIoc container and exposes its AutoMapper profiles.
 * GetProfileTypes returns the Profile types in this assembly. RegisterContainer registers the
 * controller, the claim-submission request handler and the repository. It registers a stored-claim
 * provider only when a database path is usable.
 */
using AutoMapper;
using DryIoc;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.JRS.Application.Handlers;
using QuaviTia.Payroll.JRS.Application.Requests;
using QuaviTia.Payroll.JRS.Application.Responses;
using QuaviTia.Payroll.JRS.Domain.Interfaces;
using QuaviTia.Payroll.JRS.Infrastructure;
using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;
using QuaviTia.Payroll.JRS.Persistence.Repositories;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace QuaviTia.Payroll.JRS.Presentation
{
    public class JRSModule : IApiModule, IUsesProfiles
    {
        public IEnumerable<Type> GetProfileTypes()
        {
            // The assembly is scanned, so a new Profile added here is picked up without editing
            // this method.
            return typeof(ClaimSubmissionProfile).Assembly.GetTypes()
                .Where(t => typeof(Profile).IsAssignableFrom(t));
        }

        public void RegisterContainer(IContainer container)
        {
            var sessionSettings = container.Resolve<ISessionSettings>();
            // ISessionSettings must be registered before this runs. If the database folder is
            // missing, IStoredClaimProvider is not registered.
            if (!String.IsNullOrEmpty(sessionSettings.DatabasePath) && Directory.Exists(Path.GetDirectoryName(sessionSettings.DatabasePath)))
            {
                // For example, C:\Data\Company\pay.db gives folder C:\Data\Company, its parent
                // C:\Data, and a cache at C:\Data\JRS.
                var databasePath = Directory.GetParent(Path.GetDirectoryName(sessionSettings.DatabasePath)).FullName;
                var jrsCacheLocation = Path.Combine(databasePath, "JRS");
                container.RegisterDelegate<IStoredClaimProvider>(() => new StoredClaimProvider(jrsCacheLocation), Reuse.Scoped, Setup.With(allowDisposableTransient: true));
            }

            container.Register<IJRSController, JRSController>();

            container.Register<IRequestHandler<GetClaimSubmissionRequest, GetClaimSubmissionResponse>, GetClaimSubmissionHandler>();
            container.Register<IClaimSubmissionRepository, ClaimSubmissionRepository>();
        }
    }
}
