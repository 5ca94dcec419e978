using log4net;
using QuaviTia.SSDP.SLS.Core;
using System;
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Infrastructure
{
    /// <summary>
    /// Implementation of the Subscription Licensing Service
    /// </summary>
    public class SubscriptionLicensingService : ISubscriptionLicensingService
    {
        /// <summary>
        /// Every public method follows the same shape. It builds a response, runs its steps inside
        /// a try block, and maps any exception to error 999 with the message as both name and
        /// description. It then logs the state and error count, and most methods also report
        /// internet connectivity.
        /// </summary>
        private readonly ISoftwareRepository _softwareRepository;
        private readonly ISoftwareRegistrar _softwareRegistrar;
        /// <summary>
        /// A single static logger is shared by all instances of this class.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(SubscriptionLicensingService));

        /// <summary>
        /// Internal, so instances are built inside this assembly rather than by SDK callers. Both
        /// collaborators are stored as given.
        /// </summary>
        internal SubscriptionLicensingService(ISoftwareRepository softwareRepository, ISoftwareRegistrar softwareRegistrar)
        {
            string methodName = "Constructor";

            _log.Debug(String.Format("Entering {0}", methodName));

            _softwareRepository = softwareRepository;
            _softwareRegistrar = softwareRegistrar;

            _log.Debug(String.Format("Leaving  {0}", methodName));
        }

        #region ISubscriptionLicensingService Implementation

        /// <summary>
        /// Returns the software licences held in the cache that match the license descriptor
        /// If the Entitlement Manager has not been used to create the entitlements cache
        /// this function will return one or more default licenses, which permit unrestricted
        /// use of the software
        /// </summary>
        /// <param name="customerDescriptor">Identifying information about a customer</param>
        /// <param name="softwareDescriptor">Identifying information about a piece of software</param>
        /// <returns>A Software License Response containing the response and any returned
        /// matched Software License(s)</returns>
        /// <see cref="QuaviTia.SSDP.SLS.Core.SLSSoftwareLicenceResponse"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.CustomerDescriptor"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.SoftwareDescriptor"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.ISLSSoftware"/>
        public ISLSSoftwareLicenceResponse GetSoftwareLicence(
            CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor)
        {
            string methodName = "GetSoftwareLicence";

            _log.Debug(String.Format("Entering {0}", methodName));
            _log.Info(String.Format("=== Call to SDK method {0} ===", methodName));

            SLSSoftwareLicenceResponse response = new SLSSoftwareLicenceResponse();
            List<ISLSSoftware> licences = null;

            try
            {
                // Get the entitlement
                bool bSuccess = true;
                ISLSEntitlement entitlement = null;
                List<Error> getEntitlementErrors = null;
                bSuccess = GetEntitlement(customerDescriptor, softwareDescriptor,
                    out entitlement, out getEntitlementErrors);
                // GetEntitlement assigns its error list before doing any work, so this AddRange
                // never receives null unless GetEntitlement throws first.
                response.Errors.AddRange(getEntitlementErrors); // accrue the errors from the entitlement retrieval
               
                // If we have an entitlement then select licences - license selection never fails, but licence selection
                // also can be disrupted if the descriptor contains incomplete software information.
                if (bSuccess)
                {
                    _log.Info(String.Format("{0} - Successfully retrieved entitlement with {1} licences", methodName, entitlement.Software.Count));

                    Error errorSelectingMatchingLicences = null;
                    // The selection error is added even when this returns true, which gives
                    // PartialSuccess rather than Fail.
                    bSuccess = _softwareRepository.SelectMatchingLicences(entitlement, softwareDescriptor, out licences, out errorSelectingMatchingLicences);

                    if (errorSelectingMatchingLicences != null)
                    {
                        response.Errors.Add(errorSelectingMatchingLicences);
                    }
                }

                // Set the state of the response
                if (!bSuccess)
                {
                    // Fail takes precedence: any step returning false fails the call, whatever
                    // errors were gathered. Otherwise any gathered error, including those from
                    // optional steps such as RegisterMissingHardware, downgrades Success to
                    // PartialSuccess.
                    response.State = SLSResponseState.Fail;
                }
                else if (response.Errors.Count > 0)
                {
                    response.State = SLSResponseState.PartialSuccess;
                }
                else
                {
                    response.State = SLSResponseState.Success;
                }
            }
            catch (Exception ex)
            {
                _log.Error(String.Format("{0} - Caught exception:", methodName), ex);
                Error error = new Error();
                // Code 999 marks an unexpected exception. Name and Description both carry the
                // exception message, so callers receive the failure as an error entry rather than
                // as an exception.
                error.Code = 999;
                error.Name = ex.Message;
                error.Description = ex.Message;
                response.State = SLSResponseState.Fail;
                response.Errors.Add(error);
            }

            // The state has already been decided by this point. The "No Internet Connection" error
            // (207) added here never turns Success into PartialSuccess, so callers see it only through
            // Errors and IsInternetConnectionAvailable. This runs after the catch block, so failed
            // calls report connectivity too.
            SetInternetFlag(response);

            response.SoftwareLicences = licences;

            _log.Info(String.Format("{0} - Returning with state        = {1}", methodName, response.State));
            _log.Info(String.Format("{0} - Number of matching licences = {1}", methodName, response.SoftwareLicences.Count));
            _log.Info(String.Format("{0} - Number of errors            = {1}", methodName, response.Errors.Count));
            _log.Debug(String.Format("Leaving  {0}", methodName));

            return response;
        }

        /// <summary>
        /// Returns the entitlement held for the customer specified, against the installation specified
        /// Can be called to request a fresh entitlement for the customer, by calling
        /// a service point across the Internet, or to retrieve one cached locally
        /// </summary>
        /// <param name="customerDescriptor">Identifying information about a customer</param>
        /// <param name="softwareDescriptor">Identifying information about a piece of software</param>
        /// <returns>A Software Entitlement Response containing the response and any
        /// returned entitlement</returns>
        /// <see cref="QuaviTia.SSDP.SLS.Core.SLSSoftwareLicenceResponse"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.CustomerDescriptor"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.SoftwareDescriptor"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.ISLSEntitlement"/>
        public ISLSEntitlementResponse GetEntitlementForCustomer(
            CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor)
        {
            string methodName = "GetEntitlementForCustomer";

            _log.Debug(String.Format("Entering {0}", methodName));
            _log.Info(String.Format("=== Call to SDK method {0} ===", methodName));

            SLSEntitlementResponse response = new SLSEntitlementResponse();
            ISLSEntitlement entitlement = null;
            
            // Retrieve the entitlement
            try
            {
                bool bSuccess = true;
                List<Error> errors = null;
                bSuccess = GetEntitlement(customerDescriptor, softwareDescriptor, 
                    out entitlement, out errors);
                response.Errors.AddRange(errors);

                // Set the state of the response
                if (!bSuccess)
                {
                    // Same precedence as GetSoftwareLicence: a false result means Fail, and
                    // otherwise any gathered error means PartialSuccess.
                    response.State = SLSResponseState.Fail;
                }
                else if (response.Errors.Count > 0)
                {
                    response.State = SLSResponseState.PartialSuccess;
                }
                else
                {
                    response.State = SLSResponseState.Success;
                }
            }
            catch (Exception ex)
            {
                _log.Error(String.Format("{0} - Caught exception:", methodName), ex);
                Error error = new Error();
                error.Code = 999;
                error.Name = ex.Message;
                error.Description = ex.Message;
                response.State = SLSResponseState.Fail;
                response.Errors.Add(error);
            }

            // Runs after the state is set, so error 207 is reported without changing State.
            SetInternetFlag(response);

            response.Entitlement = entitlement;

            _log.Info(String.Format("{0} - Returning with state = {1}", methodName, response.State));
            _log.Info(String.Format("{0} - Number of errors     = {1}", methodName, response.Errors.Count));
            _log.Debug(String.Format("Leaving  {0}", methodName));

            return response;
        }

        /// <summary>
        /// Returns the software installation list held for the software identified in the
        /// descriptor against the customer id supplied.
        /// </summary>
        /// <param name="customerDescriptor">Identifying information about a customer</param>
        /// <param name="softwareDescriptor">Identifying information about a piece of software</param>
        /// <returns>A Software Installation List Response containing the response and any
        /// returned Installation List(s)</returns>
        /// <see cref="QuaviTia.SSDP.SLS.Core.ISLSInstallationResponse"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.CustomerDescriptor"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.SoftwareDescriptor"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.ISLSSoftwareInstallation"/>
        public ISLSInstallationResponse GetInstallations(CustomerDescriptor customerDescriptor,
            SoftwareDescriptor softwareDescriptor)
        {
            string methodName = "GetInstallations";

            _log.Debug(String.Format("Entering {0}", methodName));
            _log.Info(String.Format("=== Call to SDK method {0} ===", methodName));

            SLSInstallationResponse response = new SLSInstallationResponse();
            Error error = null;
            List<ISLSSoftwareInstallation> installations = null;

            try
            {
                // Validate input parameters
                if (ValidateSoftwareDescriptor(softwareDescriptor, out error))
                {
                    // Get the installations
                    if (_softwareRepository.SelectMatchingInstallations(
                        customerDescriptor.CustomerIdentifier, softwareDescriptor, out installations, out error))
                    {
                        response.State = SLSResponseState.Success;
                        // Installations are assigned only when the repository reports success.
                        response.Installations = installations;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(String.Format("{0} - Caught exception:", methodName), ex);
                error = new Error();
                error.Code = 999;
                error.Name = ex.Message;
                error.Description = ex.Message;
            }

            // This covers a validation failure (206), a repository failure that supplies an error,
            // and an exception (999); all of them end as Fail.
            if (error != null)
            {
                response.Errors.Add(error);
                response.State = SLSResponseState.Fail;
            }

            _log.Info(String.Format("{0} - Returning with state    = {1}", methodName, response.State));
            _log.Info(String.Format("{0} - Number of Installations = {1}", methodName, response.Installations.Count));
            _log.Info(String.Format("{0} - Number of errors        = {1}", methodName, response.Errors.Count));
            _log.Debug(String.Format("Leaving  {0}", methodName));

            return response;
        }
        
        /// <summary>
        /// Any existing cache data held for the customer by the service is 
        /// scrapped, and any internally held schedule for refreshing the data
        /// on a time basis is reset.
        /// This method must only ever be called from an elevated instance of the
        /// calling software.
        /// </summary>
        /// <param name="customerID">The customer id</param>
        /// <returns>A Subscription Licensing Service Response containing the response and any returned Errors</returns>
        /// <see cref="QuaviTia.SSDP.SLS.Core.SLSResponse"/>
        public ISLSResponse ForceRefresh(string customerID)
        {
            string methodName = "ForceRefresh";

            _log.Debug(String.Format("Entering {0} for customerID {1}", methodName, customerID));
            _log.Info(String.Format("=== Call to SDK method {0} ===", methodName));

            SLSResponse response = new SLSResponse();
            Error error = null;

            try
            {
                if (_softwareRepository.ForceRefresh(customerID, out error))
                {
                    response.State = SLSResponseState.Success;
                }
                else
                {
                    response.State = SLSResponseState.Fail;
                }
            }
            catch (Exception ex)
            {
                _log.Error(String.Format("{0} - Caught exception:", methodName), ex);
                error = new Error();
                error.Code = 999;
                error.Name = ex.Message;
                error.Description = ex.Message;
                response.State = SLSResponseState.Fail;
            }

            // The repository's error is added even when it reports success, which leaves State at
            // Success with an entry in Errors.
            if (error != null)
            {
                response.Errors.Add(error);
            }

            // As elsewhere, error 207 is appended after State is fixed.
            SetInternetFlag(response);

            _log.Info(String.Format("{0} - Returning with state = {1}", methodName, response.State));
            _log.Info(String.Format("{0} - Number of errors     = {1}", methodName, response.Errors.Count));
            _log.Debug(String.Format("Leaving  {0}", methodName));

            return response;
        }

        /// <summary>
        /// This method should be called to cause an entry in the list of installations to be
        /// registered against a license server.  After calling this method, it should
        /// be expected that a request would have been made to the server to register the
        /// installation against a specific license key.
        /// 
        /// Thus, this method should only be called during virgin installation of a piece of
        /// software with no previous installation record, or if the calling software knows
        /// that it has been transferred to a new computer and has ended up with an new
        /// installation record, but with the same serial number.
        /// This method must only ever be called from an elevated instance of the
        /// calling software.
        /// </summary>
        /// <param name="customerDescriptor">Identifying information about a customer</param>
        /// <param name="softwareDescriptor">Identifying details of the software.  Customer ID,
        /// serial number, software ID and version are all required</param>
        /// <returns>A response object containing a status, and any error details</returns>       
        /// <see cref="QuaviTia.SSDP.SLS.Core.SLSResponse"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.CustomerDescriptor"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.SoftwareDescriptor"/>
        public ISLSResponse RegisterInstallation(CustomerDescriptor customerDescriptor, 
            SoftwareDescriptor softwareDescriptor)
        {
            string methodName = "RegisterInstallation";

            _log.Debug(String.Format("Entering {0}", methodName));
            _log.Info(String.Format("=== Call to SDK method {0} ===", methodName));

            SLSResponse response = new SLSResponse();
            
            try
            {
                bool bSuccess = true;

                // Get the software information we need to register a new installation
                if (String.IsNullOrEmpty(customerDescriptor.CustomerIdentifier) ||
                    String.IsNullOrEmpty(softwareDescriptor.SerialNumber) ||
                    String.IsNullOrEmpty(softwareDescriptor.ProductIdentifier) ||
                    String.IsNullOrEmpty(softwareDescriptor.VersionNumber))
                {
                    // This check is stricter than ValidateSoftwareDescriptor. All four values are
                    // required, not serial number or product plus version, and the failure is
                    // reported as code 208 rather than 206. A null descriptor throws above and
                    // ends in the catch block as code 999.
                    bSuccess = false;
                    _log.Error(String.Format(
                        "{0} - Insufficient software details: CustomerID [{1}], SerialNo [{2}], SoftwareID [{3}], Version [{4}]",
                        methodName,
                        customerDescriptor.CustomerIdentifier,
                        softwareDescriptor.SerialNumber, 
                        softwareDescriptor.ProductIdentifier, 
                        softwareDescriptor.VersionNumber));

                    Error error = new Error();
                    error.Code = 208;
                    error.Name = "Missing Software Details Error";
                    error.Description = "Customer ID, serial number, software ID and version are all required";
                    response.Errors.Add(error);
                }

                if (bSuccess)
                {
                    // Initialise the Software Registrar
                    _softwareRegistrar.InitialiseSession(customerDescriptor, softwareDescriptor);

                    SLSSoftware software = new SLSSoftware();
                    software.SoftwareSerialNumber = softwareDescriptor.SerialNumber;
                    software.SoftwareID = softwareDescriptor.ProductIdentifier;
                    software.SoftwareVersion = softwareDescriptor.VersionNumber;

                    // Register the installation for the software
                    Error error = null;
                    if (!_softwareRegistrar.RegisterInstallation(software, out error))
                    {
                        _log.Error(String.Format(
                            "{0} - Failed to register installation for serialNo: {1}, productID: {2} and version {3}",
                            methodName,
                            software.SoftwareSerialNumber,
                            software.SoftwareID,
                            software.SoftwareVersion));
                        bSuccess = false;
                        response.Errors.Add(error);
                    }
                }

                if(bSuccess) { 
                    // Attempt to create or refresh the local files 
                    _log.Info(String.Format("{0} - Refreshing local installations file", methodName));

                    Error error;

                    // FORCE a call to Software Repository regardless of cutoff to fetch out unregistered hardware                   
                    bool bForceRefresh = _softwareRepository.CreateOrRefreshInstallations(
                      customerDescriptor.CustomerIdentifier, out error, true);

                    if (error != null)
                    {
                        response.Errors.Add(error);
                    }


                    // Registration has already succeeded by this point. Errors from refreshing or
                    // validating the local installations file only add to Errors and give PartialSuccess,
                    // never Fail.
                    if (bForceRefresh) // Only run if CreateOrRefresh was successful. Could, plausibly not be if there is no internet
                    {
                        _log.Info(String.Format("{0} - Validating local installations file", methodName));

                        // Prepare some empty outputs for this call
                        List<ISLSSoftwareInstallation> installations = new List<ISLSSoftwareInstallation>();
                        // The installations list is replaced by the out parameter and not read
                        // afterwards; only the return value and the error matter here.
                        Error validatingInstallationsError = null;

                        // Finally attempt the validating call
                        if (!_softwareRepository.ValidateInstallations(customerDescriptor.CustomerIdentifier, out installations, out validatingInstallationsError))
                        {
                            response.Errors.Add(validatingInstallationsError);
                        }
                    }
                }

                // Close the session with the registrar
                _softwareRegistrar.CloseSession();

                // Set the state of the response
                if (!bSuccess)
                {
                    response.State = SLSResponseState.Fail;
                }
                else if (response.Errors.Count > 0)
                {
                    response.State = SLSResponseState.PartialSuccess;
                }
                else
                {
                    response.State = SLSResponseState.Success;
                }
            }
            catch (Exception ex)
            {
                _log.Error(String.Format("{0} - Caught exception:", methodName), ex);
                Error error = new Error();
                error.Code = 999;
                error.Name = ex.Message;
                error.Description = ex.Message;
                response.Errors.Add(error);
                response.State = SLSResponseState.Fail;
            }

            // Runs after both the normal and the exception path, so connectivity is always
            // reported for this call.
            SetInternetFlag(response);

            _log.Info(String.Format("{0} - Returning with state = {1}", methodName, response.State));
            _log.Info(String.Format("{0} - Number of errors     = {1}", methodName, response.Errors.Count));
            _log.Debug(String.Format("Leaving  {0}", methodName));

            return response;
        }

        /// <summary>
        /// This method should be called to cause an entry in the list of installations to be
        /// removed from a license server.  After calling this method, it should
        /// be expected that a request would have been made to the server to remove the
        /// installation record.
        /// 
        /// Thus, this method should only be called during uninstallation of a piece of
        /// software.
        /// This method must only ever be called from an elevated instance of the
        /// calling software.
        /// </summary>
        /// <param name="customerDescriptor">Identifying information about a customer</param>
        /// <param name="softwareDescriptor">Identifying details of the software.  Either serial
        /// number or software ID and version must be specified</param>
        /// <returns>A response object containing a status, and any error details</returns>      
        /// <see cref="QuaviTia.SSDP.SLS.Core.SLSResponse"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.CustomerDescriptor"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.SoftwareDescriptor"/>
        public ISLSResponse UnregisterInstallation(CustomerDescriptor customerDescriptor, 
            SoftwareDescriptor softwareDescriptor)
        {
            string methodName = "UnregisterInstallation";

            _log.Debug(String.Format("Entering {0}", methodName));
            _log.Info(String.Format("=== Call to SDK method {0} ===", methodName));

            SLSResponse response = new SLSResponse();
            Error error = null;
            
            try
            {
                ISLSEntitlement entitlement = null;
                List<ISLSSoftware> licensesList = null;

                // Validate Software Descriptor
                bool bSuccess = ValidateSoftwareDescriptor(softwareDescriptor, out error);

                if (bSuccess)
                {
                    // Initialise the Software Registrar
                    _softwareRegistrar.InitialiseSession(customerDescriptor, softwareDescriptor);

                    // Attempt to create a new entitlement where not present
                    _softwareRepository.CreateEntitlement(customerDescriptor, softwareDescriptor, out error);
                    // CreateEntitlement's return value is ignored; only a non-null error stops the
                    // unregister.
                    if (error != null)
                    {
                        bSuccess = false;
                    }
                }

                // Validate entitlement for customer
                if (bSuccess)
                {
                    // Runs only when CreateEntitlement left no error, so error is null on entry
                    // and is overwritten by this step.
                    bSuccess = _softwareRepository.ValidateEntitlement(customerDescriptor.CustomerIdentifier, out entitlement, out error);
                }

                // Select matching entitlement
                if (bSuccess)
                {
                    bSuccess = _softwareRepository.SelectMatchingLicences(entitlement, softwareDescriptor, out licensesList, out error);
                }

                // Unregister Installation step
                if (bSuccess)
                {
                    // licensesList comes from a successful SelectMatchingLicences, and entitlement
                    // from a successful ValidateEntitlement.
                    _log.Info(String.Format("{0} - Successfully retrieved entitlement for customerID {1} with {2} matching licences", methodName, entitlement.CustomerIdentifier, licensesList.Count));

                    if (licensesList.Count > 1)
                    {
                        // Only licensesList[0] is passed to the registrar below; any further
                        // matching licences are left untouched.
                        _log.Warn(String.Format("{0} - Multiple matching licences. Only attempting to unregister this installation against the first", methodName));
                    }

                    // Unregister the installation
                    if (!_softwareRegistrar.UnregisterInstallation(licensesList[0], out error))
                    {
                        _log.Error(String.Format("{0} - Failed to unregister installation for serialNo {1}", methodName, licensesList[0].SoftwareSerialNumber));
                        bSuccess = false;
                    }
                }

                if (bSuccess)
                {
                    // Refresh the local data files
                    _log.Info(String.Format("{0} - Refreshing local data files", methodName));
                    // A refresh error here stays in error and turns the whole call into Fail, even
                    // though the registrar has already unregistered the installation.
                    // RegisterInstallation instead treats refresh errors as warnings.
                    _softwareRepository.ForceRefresh(customerDescriptor.CustomerIdentifier, out error);
                }

                // Close the session with the registrar
                _softwareRegistrar.CloseSession();
            }
            catch (Exception ex)
            {
                _log.Error(String.Format("{0} - Caught exception:", methodName), ex);
                error = new Error();
                error.Code = 999;
                error.Name = ex.Message;
                error.Description = ex.Message;
            }

            // The final state depends only on whether an error object is left in error, not on
            // bSuccess. Every step writes its own out error into the same variable, so the last
            // step that runs decides the outcome.
            if (error != null)
            {
                response.Errors.Add(error);
                response.State = SLSResponseState.Fail;
            }
            else
            {
                response.State = SLSResponseState.Success;
            }
           
            SetInternetFlag(response);

            _log.Info(String.Format("{0} - Returning with state = {1}", methodName, response.State));
            _log.Info(String.Format("{0} - Number of errors     = {1}", methodName, response.Errors.Count));
            _log.Debug(String.Format("Leaving  {0}", methodName));

            return response;
        }

        /// <summary>
        /// Call this method to send a notification of an infringement of the terms and conditions of
        /// a Software Licence.  Infringements are logged regardless of whether the hardware protecting
        /// a piece of software is present.
        /// This method must only ever be called from an elevated instance of the
        /// calling software.
        /// </summary>
        /// <param name="softwareLicence">Information about the license covering the software where a
        /// licence has been infringed.</param>
        /// <param name="infringementDescriptor">Details of the infringement</param>
        /// <returns>A response object containing a status value</returns>
        /// <see cref="QuaviTia.SSDP.SLS.Core.SLSResponse"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.ISLSSoftware"/>
        /// <see cref="QuaviTia.SSDP.SLS.Core.InfringementDescriptor"/>
        public ISLSResponse NotifyLicenceInfringement(ISLSSoftware softwareLicence, 
            InfringementDescriptor infringementDescriptor)
        {
            string methodName = "NotifyLicenceInfringement";

            _log.Debug(String.Format("Entering {0}", methodName));
            _log.Info(String.Format("=== Call to SDK method {0} ===", methodName));

            SLSResponse response = new SLSResponse();
            Error error = null;
            // State starts as Fail, and only a true result from the registrar changes it. A false
            // return and an exception therefore both report Fail.
            response.State = SLSResponseState.Fail;
            
            try
            {
                // Initialise the Software Registrar
                CustomerDescriptor customerDescriptor = new CustomerDescriptor();
                // The descriptor carries only the customer identifier, serial number and
                // AppProperties. Product and version are left unset, and
                // ValidateSoftwareDescriptor is not run for this call.
                customerDescriptor.CustomerIdentifier = softwareLicence.CustomerIdentifier;
                SoftwareDescriptor softwareDescriptor = new SoftwareDescriptor();
                softwareDescriptor.SerialNumber = softwareLicence.SoftwareSerialNumber;
                softwareDescriptor.AppProperties = infringementDescriptor.AppProperties;
                _softwareRegistrar.InitialiseSession(customerDescriptor, softwareDescriptor);

                // Notify the registrar of the infringement
                if (_softwareRegistrar.NotifyLicenceInfringement(softwareLicence, infringementDescriptor, out error))
                {
                    response.State = SLSResponseState.Success;
                }

                // Skipped when InitialiseSession or NotifyLicenceInfringement throws.
                _softwareRegistrar.CloseSession();
            }
            catch (Exception ex)
            {
                _log.Error(String.Format("{0} - Caught exception:", methodName), ex);
                error = new Error();
                error.Code = 999;
                error.Name = ex.Message;
                error.Description = ex.Message;
            }

            // The registrar's error is added even when it reports success, giving a Success state
            // with an entry in Errors.
            if (error != null)
            {
                response.Errors.Add(error);
            }

            SetInternetFlag(response);

            _log.Info(String.Format("{0} - Returning with state = {1}", methodName, response.State));
            _log.Info(String.Format("{0} - Number of errors     = {1}", methodName, response.Errors.Count));
            _log.Debug(String.Format("Leaving  {0}", methodName));

            return response;
        }

        /// <summary>
        /// Creates a file that represents an entitlement for a specified customer and software
        /// e.g. to allow entitlement of software without an internet connection being immediately
        /// available
        /// When a valid entitlement text file has been created it can be passed to one of the other
        /// SLS clients in an environment where internet connectivity is possible to allow issue
        /// of a valid, signed entitlement file
        /// This method must only ever be called from an elevated instance of the
        /// calling software
        /// </summary>
        /// <param name="fullTargetFileName">The name of the file that represents the request for 
        /// entitlement</param>
        /// <param name="customerDescriptor">Identifying information about a customer</param>
        /// <param name="softwareDescriptor">Identifying information about a piece of software</param>
        /// <returns>A response object containing a status value, and any error details</returns>
        public ISLSResponse CreateEntitlementRequest(string fullTargetFileName, CustomerDescriptor customerDescriptor, 
            SoftwareDescriptor softwareDescriptor)
        {
            string methodName = "CreateEntitlementRequest";

            _log.Debug(String.Format("Entering {0}", methodName));
            _log.Info(String.Format("=== Call to SDK method {0} ===", methodName));

            SLSResponse response = new SLSResponse();
            Error error = null;
            
            // Fail is the default, so a false result from the repository with no error object
            // still reports Fail, with an empty Errors list.
            response.State = SLSResponseState.Fail;

            try
            {
                // No SetInternetFlag call follows. This offline step never adds error 207 and
                // leaves IsInternetConnectionAvailable as the response created it.
                if (_softwareRepository.CreateEntitlementRequest(fullTargetFileName, customerDescriptor, softwareDescriptor, out error))
                {
                    response.State = SLSResponseState.Success;
                }
            }
            catch (Exception ex)
            {
                _log.Error(String.Format("{0} - Caught exception:", methodName), ex);
                error = new Error();
                error.Code = 999;
                error.Name = ex.Message;
                // Unlike most methods, the description is prefixed while Name stays the bare
                // exception message.
                error.Description = "Failed to create entitlement request: " + ex.Message;
            }

            if (error != null)
            {
                response.Errors.Add(error);
            }

            _log.Info(String.Format("{0} - Returning with state = {1}", methodName, response.State));
            _log.Info(String.Format("{0} - Number of errors     = {1}", methodName, response.Errors.Count));
            _log.Debug(String.Format("Leaving  {0}", methodName));

            return response;
        }

        /// <summary>
        /// Imports an entitlement file, e.g. one issued in response to a request created
        /// with a call to CreateEntitlementRequest.
        /// This method must only ever be called from an elevated instance of the
        /// calling software
        /// </summary>
        /// <param name="fullSourceFileName">The name of the entitlement file to import</param>
        /// <returns>A response object containing a status value</returns>
        public ISLSResponse ImportEntitlement(string fullSourceFileName)
        {
            string methodName = "ImportEntitlement";

            _log.Debug(String.Format("Entering {0}", methodName));
            _log.Info(String.Format("=== Call to SDK method {0} ===", methodName));

            SLSResponse response = new SLSResponse();
            Error error = null;
            
            // Fail is the default; only a true result from the repository sets Success.
            response.State = SLSResponseState.Fail;

            try
            {
                // As with CreateEntitlementRequest, connectivity is not queried here, so no 207
                // error is added for an import.
                if (_softwareRepository.ImportEntitlement(fullSourceFileName, out error))
                {
                    response.State = SLSResponseState.Success;
                }
            }
            catch (Exception ex)
            {
                _log.Error(String.Format("{0} - Caught exception:", methodName), ex);
                error = new Error();
                error.Code = 999;
                error.Name = ex.Message;
                error.Description = "Failed to import entitlement file: " + ex.Message;
            }

            if (error != null)
            {
                response.Errors.Add(error);
            }

            _log.Info(String.Format("{0} - Returning with state = {1}", methodName, response.State));
            _log.Info(String.Format("{0} - Number of errors     = {1}", methodName, response.Errors.Count));
            _log.Debug(String.Format("Leaving  {0}", methodName));

            return response;
        }

        #endregion

        #region Private Helpers

        /// <summary>
        /// Helper method to retrieve the entitlement required by the calling function
        /// </summary>
        /// <param name="customerDescriptor">Identifying information about a customer</param>
        /// <param name="softwareDescriptor">Identifying information about a piece of software</param>
        /// <param name="entitlement">Entitlement returned to the calling function</param>
        /// <param name="errors">List of errors to return to the response</param>
        /// <returns>True if the entitlement was retrieved</returns>
        private bool GetEntitlement(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor,
            out ISLSEntitlement entitlement, out List<Error> errors)
        {
            string methodName = "GetEntitlement";

            _log.Debug(String.Format("Entering {0}", methodName));
           
            bool bSuccess = true;
            // Both out parameters are assigned before anything can fail. Callers therefore always
            // get a non-null error list, and when validation fails they get an empty
            // SLSEntitlement rather than null. Out parameters write straight into the caller's
            // variable, so GetEntitlementForCustomer still holds this empty entitlement if a later
            // step throws.
            entitlement = new SLSEntitlement();
            errors = new List<Error>();

            List<ISLSSoftwareInstallation> installations = null;
            Error error = null;

            // Validate input parameters
            bSuccess = ValidateSoftwareDescriptor(softwareDescriptor, out error);
            if (error != null) { errors.Add(error); }

            // Initialise the Software Registrar
            if (bSuccess)
            {
                _softwareRegistrar.InitialiseSession(customerDescriptor, softwareDescriptor);
                
                // Check and refresh all the signed entitlement documents on local disk
                List<Error> refreshErrors = null;
                // Errors from this refresh are kept even when it reports success. A successful
                // refresh that still returns errors therefore yields PartialSuccess in the public
                // response.
                bSuccess = _softwareRepository.CreateOrRefreshSignedDocuments(
                    customerDescriptor, softwareDescriptor, out refreshErrors);

                // Keep track of all the errors
                errors.AddRange(refreshErrors);
            }

            // Check for the entitlement
            if (bSuccess)
            {
                error = null;
                bSuccess = _softwareRepository.ValidateSignedDocuments(customerDescriptor.CustomerIdentifier, 
                    out entitlement, out installations, out error);
               
                if (error != null) { errors.Add(error); }
            }

            // Register missing hardware if local installation is present but not recognised on the webservice
            if (bSuccess)
            {
                // This bit is optional - errors are reported but do not affect the result.
                error = null;
                // entitlement and installations are passed by ref, so the entitlement handed back
                // to the caller is the one left after this step. It is not necessarily the one
                // ValidateSignedDocuments returned. The return value is ignored; only a non-null
                // error is recorded.
                _softwareRepository.RegisterMissingHardware(customerDescriptor, softwareDescriptor, 
                    ref entitlement, ref installations, out error);

                if (error != null) { errors.Add(error); }
            }

            // Close the session with the registrar
            _softwareRegistrar.CloseSession();

            _log.Debug(String.Format("Leaving  {0}. Return value = {1}", methodName, bSuccess));

            return bSuccess;
        }

        /// <summary>
        /// Validates the software descriptor
        /// </summary>
        /// <param name="softwareDescriptor">Identifying information about a piece of software</param>
        /// <param name="error">Error</param>
        /// <returns>True if the software descriptor is valid</returns>
        private bool ValidateSoftwareDescriptor(SoftwareDescriptor softwareDescriptor, out Error error)
        {
            string methodName = "ValidateSoftwareDescriptor";

            _log.Debug(String.Format("Entering {0}", methodName));

            // A descriptor is valid when it has a serial number, or else both a product identifier
            // and a version. For example, serial "", product "X", version "" fails, while serial
            // "S" with nothing else passes. A null descriptor throws NullReferenceException, which
            // the calling method's catch block turns into code 999.
            bool valid = true;
            error = null;

            // Validate input parameters
            if (String.IsNullOrEmpty(softwareDescriptor.SerialNumber) && 
                (String.IsNullOrEmpty(softwareDescriptor.ProductIdentifier) ||
                 String.IsNullOrEmpty(softwareDescriptor.VersionNumber)))
            {
                valid = false;
                _log.Error(String.Format("{0} - Insufficient software details: SerialNo [{1}], SoftwareID [{2}], Version [{3}]",
                    methodName,
                    softwareDescriptor.SerialNumber,
                    softwareDescriptor.ProductIdentifier,
                    softwareDescriptor.VersionNumber));

                error = new Error();
                error.Code = 206;
                error.Name = "Insufficient Software Details Error";
                error.Description = "Either serial number or software ID and version must be specified";
            }

            _log.Debug(String.Format("Leaving  {0}. Return value = {1}", methodName, valid));

            return valid;
        }

        /// <summary>
        /// Sets the Internet Connection available flag
        /// </summary>
        /// <param name="response">ISLSResponse</param>
        private void SetInternetFlag(ISLSResponse response)
        {
            string methodName = "SetInternetFlag";

            _log.Debug(String.Format("Entering {0}", methodName));

            // Determine if there is an internet connection
            if (!_softwareRegistrar.IsInternetConnectionAvailable())
            {
                // Error 207 is appended to whatever the caller has already collected, so it is
                // included in the error counts logged afterwards. The registrar is queried on
                // every call; this class keeps no cached result.
                _log.Warn(String.Format("{0} - No internet connection found", methodName));
                Error error = new Error();
                error.Code = 207;
                error.Name = "No Internet Connection Error";
                error.Description = "Can't connect to the internet";
                response.Errors.Add(error);            
                response.IsInternetConnectionAvailable = false;
            }
            else
            {
                response.IsInternetConnectionAvailable = true;
            }
            
            _log.Debug(String.Format("Leaving  {0}", methodName));
        }

        #endregion
    }
}
