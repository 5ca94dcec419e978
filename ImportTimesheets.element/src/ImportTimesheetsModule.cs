/*
 * Registers the timesheet import application service with the Ninject kernel, so that one shared
 * instance is built from SDK services the kernel already provides.
 */
using Ninject;
using Ninject.Modules;
using ImportTimesheets.AppServices;
using ImportTimesheets.AppServices.Interfaces;

namespace ImportTimesheets.Element
{
    public class ImportTimesheetsModule : NinjectModule
    {
		/// <summary>
		/// Ninject calls Load when this module is loaded into a kernel.
		/// </summary>
		public override void Load()
        {
			#region " Application Layer "

			// In singleton scope, the four arguments are resolved from the kernel only once, on
			// first activation, and are matched to constructor parameters by name.
			Bind<IImportTimesheetsAppService>().To<ImportTimesheetsAppService>()
 			                       .InSingletonScope()
 			                       .WithConstructorArgument("mapperAssembly", c => c.Kernel.Get<SDK.CrossCutting.IMappingContainerAssembly>())
 			                       .WithConstructorArgument("manager", c => c.Kernel.Get<SDK.DomainServices.Interfaces.IRepositoryManager>())
 			                       .WithConstructorArgument("serviceProvider", c => c.Kernel.Get<SDK.ExternalServices.Interfaces.IExternalServiceProvider>())
 			                       .WithConstructorArgument("authorisationProvider", c => c.Kernel.Get<SDK.CrossCutting.IAuthorisation>());

            #endregion
        }
    }
}
