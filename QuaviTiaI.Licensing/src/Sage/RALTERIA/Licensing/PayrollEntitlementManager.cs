/*
 * Looks up a licence from a subscription licensing service, using an account number and a serial
 * number, and turns it into a payroll entitlement. The constructor stores both values and creates
 * the service if none was passed in. GetPayrollEntitlement fetches the first licensed software
 * record. It maps the record's ID, expiry, version, constraint limits and services onto a
 * PayrollEntitlement. It also keeps the record in a field that GetCustomerType reads, so
 * GetCustomerType returns None until a lookup has found a record.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using QuaviTia.SSDP.SLS.Core;
using QuaviTia.SSDP.SLS.Infrastructure;
using QuaviTiaI.Licensing.Model.Helpers;

namespace QuaviTiaI.Licensing
{
    public class PayrollEntitlementManager : IPayrollEntitlementManager
    {
        private readonly string _accountNumber;
        private readonly string _serialNumber;
        private ISubscriptionLicensingService _subscriptionLicensingService = null;
        /// <summary>
        /// Set by each GetPayrollEntitlement call and null when the lookup found nothing;
        /// GetCustomerType depends on it.
        /// </summary>
        ISLSSoftware software = null;
        
        public PayrollEntitlementManager(ILicensingArguments licensingArguments) : this(licensingArguments, null)
        {
        }

        /// <summary>
        /// Passing null for the service makes SetupLicencingService build one through the factory.
        /// If the arguments are null, account and serial number stay null and are still sent in the
        /// lookup.
        /// </summary>
        internal PayrollEntitlementManager(ILicensingArguments licensingArguments, ISubscriptionLicensingService licenceService)
        {
            _subscriptionLicensingService = licenceService;

            if (licensingArguments != null)
            {
                _accountNumber = licensingArguments.AccountNumber;
                _serialNumber = licensingArguments.SerialNumber;
            }
            // Runs in the constructor so the service exists before any lookup.
            SetupLicencingService();
        }

        public IPayrollEntitlement GetPayrollEntitlement()
        {
            // If no software is found, this default entitlement is returned with its properties
            // unset; null is returned only when a step below throws.
            PayrollEntitlement payrollEntitlement = new PayrollEntitlement();

            try
            {
                software = GetSoftware();

                if (software != null)
                {
                    payrollEntitlement.PayrollType = PayrollEntitlementHelper.GetPayrollType(software.SoftwareID);

                    //Date license is valid to
                    payrollEntitlement.SExpiryDate = software.ValidTo;
                    // The expiry date is copied as the record holds it, with no check here that it
                    // is still in the future.
                    payrollEntitlement.Version = software?.SoftwareVersion;

                    //Company count
                    payrollEntitlement.CompanyCount = Model.Helpers.PayrollEntitlementHelper.GetLimitFromSoftwareConstraint(software, "sage.companyDatasetCount");

                    //Employee count
                    payrollEntitlement.EmployeeCount = PayrollEntitlementHelper.GetLimitFromSoftwareConstraint(software, "sage.employeeCount");

                    //User count
                    payrollEntitlement.UserCount = PayrollEntitlementHelper.GetLimitFromSoftwareConstraint(software, "sage.concurrentUserCount");

                    payrollEntitlement.Services = Model.Helpers.PayrollEntitlementHelper.GetServices(software, payrollEntitlement.PayrollType);
                }
            }
            catch (Exception ex)
            {
                // Any failure while mapping, including in the helper calls, discards the partly
                // filled entitlement and returns null.
                payrollEntitlement = null;
            }

            return payrollEntitlement;
        }

        private SLSConfig GetSLSConfig()
        {
            // The logging config path is taken from the folder of the executing assembly, not the
            // working directory.
            string strLogfilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SLS_Logging.config");            
            
            return new SLSConfig
            {
                SourceID = "QuaviTia.SBD",
                SourceVersion = "2",
                LoggingConfigFile = strLogfilePath
            };
        }

        private void SetupLicencingService()
        {
            // The TLS step below runs even when a service was passed in. The "|=" adds TLS 1.2 to
            // the process-wide protocol set without removing protocols already enabled.
            if (_subscriptionLicensingService == null)
            {
                SubscriptionLicensingServiceFactory lServiceFactory = new SubscriptionLicensingServiceFactory();
                _subscriptionLicensingService = lServiceFactory.GetSubscriptionLicensingService(GetSLSConfig());
            }

            //Ensure that TLS 1.2 is always used
            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;
        }

        private ISLSSoftware GetSoftware()
        {
            ISLSSoftware soft = null;

            if (_subscriptionLicensingService != null)
            {
                CustomerDescriptor lCustomerDescriptor =
                    new CustomerDescriptor();
                SoftwareDescriptor lSoftwareDescriptor =
                    new SoftwareDescriptor();

                lCustomerDescriptor.CustomerIdentifier = _accountNumber;
                lSoftwareDescriptor.SerialNumber = _serialNumber;

                try
                {
                    ISLSSoftwareLicenceResponse lResponse = _subscriptionLicensingService.GetSoftwareLicence(
                        lCustomerDescriptor, lSoftwareDescriptor);

                    // A record is taken only when the state is Success and the list is not null.
                    // FirstOrDefault gives null for an empty list and ignores any licences after
                    // the first.
                    if (lResponse.SoftwareLicences != null && lResponse.State == SLSResponseState.Success)
                    {
                        soft = lResponse.SoftwareLicences.FirstOrDefault();
                    }
                    else
                    {
                        // Failures are written to the console and give a null result instead of
                        // throwing, so callers get a default entitlement.
                        Console.WriteLine("An unknown error occurred retrieving the licence information.  Refer to the log file for more details.");
                        Console.WriteLine("State: {0}", lResponse.State);
                        Console.WriteLine("Errors: {0}", lResponse.Errors);
                    }

                }
                catch (Exception ex)
                {
                    // Exceptions from the service call are swallowed here, leaving the result
                    // null.
                    Console.WriteLine("An unknown error occurred in the Sage Licence Service.  Refer to the log file for more details.");
                }
            }
            else
            {
                // Reached only if the factory returned no service.
                Console.WriteLine("There was a problem getting the licence service, this could be caused by a missing certificate plugin");
            }

            return soft;
        }

        public CustomerType GetCustomerType()
        {
            if (software != null)
            {
                // These are exact, case-sensitive string matches; any other software ID falls
                // through to None.
                if (software.SoftwareID == "QuaviTia.SBD.50.Payroll"
                || software.SoftwareID == "QuaviTia.SBD.50.Payroll.Pro")
                {
                    return CustomerType.DIY;
                }
                else if (software.SoftwareID == "QuaviTia.SBD.50.Payroll.BureauManager"
                    || software.SoftwareID == "QuaviTia.SBD.50.Payroll.Bureau")
                {
                    return CustomerType.Accountant;
                }
            }

            return CustomerType.None;
        }
    }
}
