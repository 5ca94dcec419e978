/*
 * Registers the export documents application service with Ninject as one shared instance, built
 * from four dependencies the kernel resolves.
 */
using Ninject;
using Ninject.Modules;

using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;

namespace ExportDocuments.Element
{
	public class ExportDocumentsModule : NinjectModule
	{
		public override void Load()
		{
			// With singleton scope, the four arguments are resolved once, on first request, and
			// reused. Each string must match a constructor parameter name for Ninject to apply it.
			Bind<ExportDocuments.AppServices.Interfaces.IExportDocumentsAppService>()
				.To<ExportDocuments.AppServices.ExportDocumentsAppService>()
				.InSingletonScope()
				.WithConstructorArgument("mapperAssembly", c => c.Kernel.Get<IMappingContainerAssembly>())
				.WithConstructorArgument("manager", c => c.Kernel.Get<IRepositoryManager>())
				.WithConstructorArgument("serviceProvider", c => c.Kernel.Get<IExternalServiceProvider>())
				.WithConstructorArgument("authorisationProvider", c => c.Kernel.Get<IAuthorisation>());
		}
	}
}
