/*
 * Decides whether the AE module is licensed and registers the resulting IModuleLicenceInformation
 * in the view-model container for later lookups. The instant payroll product is treated as
 * licensed without a check. Any other product is checked against the subscription licensing
 * service using the customer identifier, postcode and product serial number. The licence is then
 * enforced through AESoftwareLicenceEnforcer, which needs the IAppServiceAE that
 * GetAEServiceCommand registers, so that command must have run for a licence to be granted. Every
 * failure path ends in an unlicensed result rather than an error, and Execute always returns true.
 */
using System;
using System.Linq;
using AE.UI.Helpers;
using Autoenrolment.AppServices.Interfaces;
using Common.UI.Interfaces;
using Common.UI.Services;
using Common.UI.Services.Commands;
using Druid.MVVM.WPF.ViewModel;
using QuaviTia.SSDP.SLS.Core;
using QuaviTia.SSDP.SLS.Infrastructure;

namespace AE.UI.Commands
{
    public class GetAESoftwareLicenceCommand : ILauncherCommand, ILauncherCommandFactory
    {
        private readonly IViewModelLocator _container;
        /// <summary>
        /// Product identifier that bypasses the licence service entirely.
        /// </summary>
        private static readonly string _instantIdentifier = "QuaviTia.SBD.Instant.Payroll";

        public string CustomerIdentifier { get; set; }
        public string CustomerPostcode { get; set; }
        public string ProductSerialNumber { get; set; }
        public string ProductProductIdentifier { get; set; }
        public string ProductVersionNumber { get; set; }
        public string ModuleSerialNumber { get; set; }
        public string ModuleProductIdentifier { get; set; }
        public string ModuleVersionNumber { get; set; }

        public GetAESoftwareLicenceCommand(IViewModelLocator container)
        {
            _container = container;
        }

        public ICommandResult Execute()
        {
            IModuleLicenceInformation moduleLicenceInformation=null;

            // Only an identifier exactly equal to the instant one skips the check. A null or
            // differently cased identifier goes through the licence service.
            if (ProductProductIdentifier != _instantIdentifier)
            {
                try
                {
                    var customerDescriptor = new CustomerDescriptor
                    {
                        CustomerIdentifier = CustomerIdentifier,
                        Postcode = CustomerPostcode
                    };

                    var softwareDescriptor = new SoftwareDescriptor { SerialNumber = ProductSerialNumber };
                    // Service settings come from the shared SlsConfig held on BaseServiceCommand.
                    var config = BaseServiceCommand.SlsConfig;

                    var subscriptionLicensingFactory = new SubscriptionLicensingServiceFactory();
                    var service = subscriptionLicensingFactory.GetSubscriptionLicensingService(config);

                    // A null service leaves the result unset, and it becomes HasModule = false
                    // further down.
                    if (service != null)
                    {
                        var softwareLicenceResponse = service.GetSoftwareLicence(customerDescriptor, softwareDescriptor);
                        // Partial success is accepted as well as full success. Any other state
                        // leaves the result unset.
                        if (softwareLicenceResponse.State == SLSResponseState.Success ||
                            softwareLicenceResponse.State == SLSResponseState.PartialSuccess)
                        {
                            if (softwareLicenceResponse.SoftwareLicences.Count > 0)
                            {
                                // Only the first licence returned is used; any further licences
                                // are ignored.
                                var licence = softwareLicenceResponse.SoftwareLicences.FirstOrDefault();
                                if (licence != null)
                                {
                                    // If IAppServiceAE resolves to null, for example because it
                                    // was never registered, no enforcement runs and the module
                                    // counts as unlicensed.
                                    var aeSrvice = _container.Resolve<IAppServiceAE>();
                                    if (aeSrvice != null)
                                    {
                                        moduleLicenceInformation =
                                            new AESoftwareLicenceEnforcer(aeSrvice, service, licence)
                                                .GetModuleLicenceInformation();

                                        // An EDAT001 infringement withdraws the module even when
                                        // the enforcer reported it as present. The infringement
                                        // list itself is left on the result.
                                        if (moduleLicenceInformation.Infringements.Any(i => i.Code == "EDAT001"))
                                        {
                                            moduleLicenceInformation.HasModule = false;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                catch (Exception)
                {
                    //Do not error on License Service being down.
                    //Infringement Will want to be displayed.
                }
                // Reached after every early exit and after a swallowed exception. This guarantees
                // the registered value is never null and defaults to no module.
                if (moduleLicenceInformation == null)
                {
                    moduleLicenceInformation = new ModuleLicenceInformation {HasModule = false};
                }
            }
            else
            {
                //instant has automatic license for ae
                moduleLicenceInformation = new ModuleLicenceInformation {HasModule = true};
                
            }
            //register as an isntance within IOC containerer
            _container.RegisterInstance(moduleLicenceInformation);

            return CommandResult.True;
        }

        public string CommandName
        {
            get { return ServiceCommandIdentifiers.GET_AE_SOFTWARE_LICENCE_COMMAND; }
        }

        /// <summary>
        /// Copies all eight customer, product and module values from the launcher arguments into a
        /// new command that shares this container.
        /// </summary>
        public ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {
            GetAESoftwareLicenceCommand command = new GetAESoftwareLicenceCommand(_container);
            command.CustomerIdentifier = commandArguments.CustomerIdentifier;
            command.CustomerPostcode = commandArguments.CustomerPostcode;
            command.ProductSerialNumber = commandArguments.ProductSerialNumber;
            command.ProductProductIdentifier = commandArguments.ProductProductIdentifier;
            command.ProductVersionNumber = commandArguments.ProductVersionNumber;
            command.ModuleSerialNumber = commandArguments.ModuleSerialNumber;
            command.ModuleProductIdentifier = commandArguments.ModuleProductIdentifier;
            command.ModuleVersionNumber = commandArguments.ModuleVersionNumber;
            return command;
        }
    }
}
