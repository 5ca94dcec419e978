/*
 * Keeps per-customer signed XML licence entitlements and installation records in two folders under
 * a repository root, downloads them through the software registrar when they are missing or due
 * for refresh, and checks their signatures before use. CreateOrRefreshSignedDocuments runs the
 * entitlement step first because that step may resolve the customer identifier and write it into
 * the caller's descriptor, and the installations step then uses it. ValidateSignedDocuments loads
 * both files and sets each licence's installation count. RegisterMissingHardware registers this
 * device when no installation matches it, then re-downloads and revalidates. Every file path comes
 * from the root path and source ID fixed in the constructor, and most failures are returned as
 * Error objects with numeric codes.
 */
namespace QuaviTia.SSDP.SLS.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using log4net;
    using QuaviTia.SSDP.SLS.Core;

    // Repository holds all downloaded licence entitlements and software installations
    internal class SoftwareRepository : ISoftwareRepository
    {
        private static string FILE_SEARCHPATTERN = "*.xml";
        private static string FILE_EXTENSION = ".xml";
        /// <summary>
        /// Subfolder under the machine-wide application data folder, used only when the config
        /// gives no repository path.
        /// </summary>
        private static string REPOSITORY_SUBFOLDER = @"Contoso\SDK Licence";
        /// <summary>
        /// The entitlement and installations subfolders hold files with identical names, so only
        /// the folder tells the two document kinds apart.
        /// </summary>
        private static string ENTITLEMENT_DIR_EXTENSION = "licences";
        private static string INSTALLATION_DIR_EXTENSION = "installations";

        private static readonly ILog _log = LogManager.GetLogger(typeof(SoftwareRepository));

        /// <summary>
        /// Describes this machine; it is compared with installation hardware signatures and passed
        /// into entitlement requests.
        /// </summary>
        private readonly DeviceDescriptor _deviceDescriptor;

        private readonly IDocumentValidator _documentValidator;
        private readonly ISoftwareRegistrar _softwareRegistrar;
        private readonly ISoftwareFactory _softwareFactory;
        private readonly IDocumentFactory _documentFactory;
        private readonly IEntitlementFactory _entitlementFactory;
        private readonly IEntitlementRequestFactory _entitlementRequestFactory;

        /// <summary>
        /// Repository root fixed in the constructor; every folder and file path in this class is
        /// derived from it.
        /// </summary>
        private string _path = string.Empty;
        /// <summary>
        /// Prefixes every document file name, so documents from different sources can share the
        /// folders without overwriting each other.
        /// </summary>
        private string _sourceID = string.Empty;

        // Constructor
        public SoftwareRepository(
            ISLSConfig config,
            DeviceDescriptor deviceDescriptor,
            ISoftwareRegistrar softwareRegistrar,
            IDocumentValidator documentValidator,
            ISoftwareFactory softwareFactory,
            IDocumentFactory documentFactory,
            IEntitlementFactory entitlementFactory,
            IEntitlementRequestFactory entitlementRequestFactory)
        {
            string functionName = "Constructor";
            _log.Debug($"Entering {functionName}");

            _deviceDescriptor = deviceDescriptor;
            _softwareRegistrar = softwareRegistrar;
            _documentValidator = documentValidator;
            _softwareFactory = softwareFactory;
            _documentFactory = documentFactory;
            _entitlementFactory = entitlementFactory;
            _entitlementRequestFactory = entitlementRequestFactory;

            // The source ID and path must be set before the folder creation below, because those
            // methods read _path.
            _sourceID = config.SourceID;
            _path = GetRepositoryPath(config);

            _log.Info($"{functionName} - Repository location: {_path}");

            // Folders are created eagerly so that later saves and copies have a destination: the
            // root first, then the two subfolders. Any failure from Directory.CreateDirectory
            // propagates out of the constructor.
            CreateRepositoryFolder();
            CreateEntitlementFolder();
            CreateInstallationFolder();

            _log.Debug($"Leaving  {functionName}");
        }

        // Static method for getting repository path
        public static string GetRepositoryPath(ISLSConfig config)
        {
            string path = string.Empty;
            // A non-empty configured path is used as it is, and a null or empty one falls back to
            // the fixed subfolder under the machine-wide application data folder. Because the
            // method is static, callers can locate the repository without building an instance.
            if (string.IsNullOrEmpty(config.RepositoryPath))
            {
                path = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    REPOSITORY_SUBFOLDER);
            }
            else
            {
                path = config.RepositoryPath;
            }

            return path;
        }

        // Create and/or refresh signed XML company signed SDK licence entitlement and software
        // installation documents from the licence server.
        // Create and/or refresh the XML Installation file
        public bool CreateOrRefreshSignedDocuments(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor, out List<Error> errorList)
        {
            // Runs the full download step: entitlement first, then installations for the same
            // customer. The entitlement step can fill in customerDescriptor.CustomerIdentifier, so
            // the identifier must be read only afterwards when the caller passed none. The result
            // is true whenever the entitlement step succeeded, so errorList may hold non-fatal
            // refresh or installation errors even on true. On false it holds exactly the
            // entitlement error.
            string functionName = "CreateOrRefreshSignedDocuments";
            _log.Debug($"Entering {functionName}");

            bool ret = false;
            errorList = new List<Error>();

            // Create and/or refresh entitlement from the licence server
            Error error;
            // error can be set here even when isEntitlementValid is true, because a failed refresh
            // is ignored but still reported through the out parameter.
            bool isEntitlementValid = CreateOrRefreshEntitlement(customerDescriptor, softwareDescriptor, out error);
            if (error != null)
            {
                errorList.Add(error);
            }

            if (isEntitlementValid)
            {
                // Create and/or refresh installation records from the licence server
                CreateOrRefreshInstallations(customerDescriptor.CustomerIdentifier, out error, false);

                if (error != null)
                {
                    errorList.Add(error);
                }

                ret = true;
            }
            else
            {
                _log.Warn($"{functionName} - Fatal error from entitlement so not checking installations file");
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Create and/or refresh installation records from the licence server
        public bool CreateOrRefreshInstallations(string customerID, out Error error, bool forceRefresh = false)
        {
            // CreateInstallations returns true only when it has just downloaded a new file, so a
            // fresh download skips the refresh and an existing file goes through
            // RefreshInstallations. A failed refresh leaves ret true but keeps the refresh error
            // in the out parameter for the caller to collect. Example: if the file is present and
            // the refresh download fails, ret is true and error is set; if the file is absent and
            // the download fails, ret is false.
            string functionName = "CreateOrRefreshInstallations";
            _log.Debug($"Entering {functionName}");
            bool ret = false;
            error = null;

            bool isInstallationInvalid = CreateInstallations(customerID, out error);
            if (error == null)
            {
                ret = true;
                // isInstallationInvalid holds CreateInstallations' result, where true means a file
                // was just created.
                if (!isInstallationInvalid && !RefreshInstallations(customerID, forceRefresh, out error))
                {
                    _log.Warn($"{functionName} - Ignoring non-fatal error trying to refresh installations");
                }
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Validate XML company signed SDK licence entitlement and software installation documents.
        // Validated documents can be read and used by your application
        public bool ValidateSignedDocuments(string customerID, out ISLSEntitlement entitlement, out List<ISLSSoftwareInstallation> installations, out Error error)
        {
            // Only the entitlement is fatal. A valid entitlement gives true even when the
            // installations fail; installations then stays null, error holds the installations
            // error, and no counts are set. On full success each licence gets an InstallationCount
            // recalculated from the installations file.
            string functionName = "ValidateSignedDocuments";
            _log.Debug($"Entering {functionName} for customerID {customerID}");

            bool ret = false;

            error = null;
            entitlement = null;
            installations = null;

            if (ValidateEntitlement(customerID, out entitlement, out error))
            {
                if (ValidateInstallations(customerID, out installations, out error))
                {
                    // Each licence entry is read as SLSSoftware so its InstallationCount can be
                    // written back. Counting matches software ID and version exactly and serial
                    // number ignoring case. Example: licence (P1, ab12, 2.0) against installations
                    // (P1, AB12, 2.0) and (P1, ab12, 3.0) gives a count of 1.
                    foreach (SLSSoftware softwareLicence in entitlement.Software)
                    {
                        int count = 0;
                        foreach (var installation in installations)
                        {
                            if (softwareLicence.SoftwareID == installation.SoftwareID &&
                                softwareLicence.SoftwareSerialNumber.Equals(installation.SoftwareSerialNumber, StringComparison.OrdinalIgnoreCase) &&
                                softwareLicence.SoftwareVersion == installation.SoftwareVersion)
                            {
                                count++;
                            }
                        }
                        _log.Info($"{functionName} - SerialNo {softwareLicence.SoftwareSerialNumber}: Calculated installation count = {count}");
                        softwareLicence.InstallationCount = count;
                    }
                }
                else
                {
                    // Installations failed to import - but we'll carry on anyway as it's not fatal
                    _log.Warn($"{functionName} - Non-Fatal Error: Failed to validate installations data");
                }

                ret = true;
            }
            else
            {
                // Entitlement failed to import- this is a fatal error so we have to abort
                _log.Error($"{functionName} - Fatal Error: Failed to validate entitlement data");
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Register missing hardware details in the installation file
        public bool RegisterMissingHardware(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor, ref ISLSEntitlement entitlement, ref List<ISLSSoftwareInstallation> installations, out Error error)
        {
            // The device counts as registered when any installation carries this machine's
            // hardware signature and matches the software details under MatchSoftwareDetails'
            // empty-field wildcard rules. Otherwise the first matching licence is registered on
            // the server, the installations file is force-downloaded, and both documents are
            // revalidated, which replaces the caller's entitlement and installations through the
            // ref parameters. A failure at any of these steps returns false with that step's
            // error.
            string functionName = "RegisterMissingHardware";
            _log.Debug($"Entering {functionName} for customerID {customerDescriptor.CustomerIdentifier}");

            bool ret = false;
            error = null;
            bool hardareIdentifierFound = false;

            // See if the installations file contains a hardware identifier for this device - if it does we're all done
            if (installations != null)
            {
                foreach (var installation in installations)
                {
                    if (_deviceDescriptor.HardwareSignature == installation.HardwareSignature &&
                        MatchSoftwareDetails(softwareDescriptor.SerialNumber, softwareDescriptor.ProductIdentifier, softwareDescriptor.VersionNumber,
                            installation.SoftwareSerialNumber, installation.SoftwareID, installation.SoftwareVersion))
                    {
                        hardareIdentifierFound = true;
                        break;
                    }
                }
            }

            if (!hardareIdentifierFound)
            {
                _log.Info($"{functionName} - Hardware signature not found in installations file");

                List<ISLSSoftware> softwareList = null;
                if (SelectMatchingLicences(entitlement, softwareDescriptor, out softwareList, out error))
                {
                    // Register details in the entitlement view onto the server
                    if (_softwareRegistrar.RegisterInstallation(softwareList[0], out error))
                    {
                        _log.Info($"{functionName} - Registration successful so refreshing installations file...");

                        // refresh installations file
                        if (RefreshInstallations(customerDescriptor.CustomerIdentifier, true, out error))
                        {
                            // reload validate installations
                            ret = ValidateSignedDocuments(customerDescriptor.CustomerIdentifier, out entitlement, out installations, out error);
                        }
                    }
                }
            }
            else
            {
                _log.Info($"{functionName} - Found matching hardware signature in installations file. No need to register.");
                ret = true;
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Returns the entitlements that match all the non-empty fields input
        public bool SelectMatchingLicences(ISLSEntitlement entitlement, SoftwareDescriptor softwareDescriptor, out List<ISLSSoftware> softwareList, out Error error)
        {
            // Collects every licence in the entitlement that MatchSoftwareDetails accepts for the
            // descriptor's serial number, product identifier and version. An empty result is the
            // only failure and yields error 201. When all three descriptor fields are empty, every
            // licence matches.
            string functionName = "SelectMatchingLicences";
            _log.Debug($"Entering {functionName}");

            bool ret = true;
            error = null;
            softwareList = new List<ISLSSoftware>();

            string inputSerialNo = softwareDescriptor.SerialNumber;
            string inputSoftwareID = softwareDescriptor.ProductIdentifier;
            string inputVer = softwareDescriptor.VersionNumber;

            _log.Info($"{functionName} - Searching for licence with serialNo [{inputSerialNo}] SoftwareID [{inputSoftwareID}] version [{inputVer}]");

            foreach (var software in entitlement.Software)
            {
                if (MatchSoftwareDetails(inputSerialNo, inputSoftwareID, inputVer,
                    software.SoftwareSerialNumber, software.SoftwareID, software.SoftwareVersion))
                {
                    softwareList.Add(software);
                    _log.Info($"{functionName} - Found matching licence: serialNo = {software.SoftwareSerialNumber}; softwareID = {software.SoftwareID}; version = {software.SoftwareVersion}");
                }
            }

            if (softwareList.Count == 0)
            {
                _log.Error($"{functionName} - No matching licences found");

                error = new Error();
                error.Code = 201;
                error.Name = "No Valid Licences Error";
                error.Description = "No valid licences found";
                ret = false;
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Returns the installations that match all the non-empty fields input
        public bool SelectMatchingInstallations(string customerID, SoftwareDescriptor softwareDescriptor, out List<ISLSSoftwareInstallation> matchingInstallations, out Error error)
        {
            // Unlike SelectMatchingLicences, finding no matching installation is not an error:
            // once the installations file validates, the method returns true, possibly with an
            // empty list. It fails with 203 when no customer ID can be resolved, or with
            // ValidateInstallations' error when the file is missing or its signature fails.
            string functionName = "SelectMatchingInstallations";
            _log.Debug($"Entering {functionName} for customerID {customerID}");

            bool ret = false;
            error = null;
            matchingInstallations = new List<ISLSSoftwareInstallation>();

            // If no customerID given, find the first existing installations file with a matching serial number
            if (string.IsNullOrEmpty(customerID))
            {
                _log.Info($"{functionName} - No customerID specified. Trying to find it from serialNo {softwareDescriptor.SerialNumber}");
                // Resolution searches only the local entitlement files, so this cannot find a
                // customer whose entitlement has not been downloaded.
                customerID = GetCustomerFromSerial(softwareDescriptor.SerialNumber);
            }

            // An unresolved serial number leaves customerID empty. No file name can then be built,
            // so the case is reported as a missing installations file.
            if (customerID == string.Empty)
            {
                // Unable to proceed without customerID
                _log.Error($"{functionName} - Fatal Error: No customerID.");
                error = new Error();
                error.Code = 203;
                error.Name = "No Installations File Error";
                error.Description = "The requested XML installations file could not be found";
            }
            else
            {
                List<ISLSSoftwareInstallation> installations = null;
                if (ValidateInstallations(customerID, out installations, out error))
                {
                    ret = true;
                    string inputSerialNo = softwareDescriptor.SerialNumber;
                    string inputSoftwareID = softwareDescriptor.ProductIdentifier;
                    string inputVer = softwareDescriptor.VersionNumber;
                    _log.Info($"{functionName} - Searching for installations with serialNo [{inputSerialNo}] softwareID [{inputSoftwareID}] version [{inputVer}]");
                    foreach (var installation in installations)
                    {
                        if (MatchSoftwareDetails(inputSerialNo, inputSoftwareID, inputVer,
                        installation.SoftwareSerialNumber, installation.SoftwareID, installation.SoftwareVersion))
                        {
                            matchingInstallations.Add(installation);
                            _log.Info($"{functionName} - Found matching installation: serialNo = {installation.SoftwareSerialNumber}; softwareID = {installation.SoftwareID}; version = {installation.SoftwareVersion}; hardware = {installation.HardwareSignature}");
                        }
                    }
                }
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Reload the entitlement entry for the existing customerID from
        // the ILicenceServerWebService. This will overwrite the local file (if it exists).
        // This function can be used to force an update of the downloaded xml entitlement XML file.
        public bool ForceRefresh(string customerID, out Error error)
        {
            // Downloads both documents regardless of their state, but only for a customer whose
            // entitlement file already exists locally. The registrar session is opened before the
            // downloads and closed after them. The installations download runs only if the
            // entitlement download succeeded, and it also requires an existing installations file,
            // or it fails with 203.
            string functionName = "ForceRefresh";
            _log.Debug($"Entering {functionName} for customerID {customerID}");

            bool ret = false;
            error = null;

            string entitlementFile = GetEntitlementPathForCustomer(customerID);
            if (File.Exists(entitlementFile))
            {
                // Create session so that calls to the web server are authenticated
                string serialNo = string.Empty;
                // The session needs a serial number. The first one listed in the stored
                // entitlement is used, or an empty string if the file lists none.
                List<string> serialNumbers = _entitlementFactory.GetSerialNumbersFromEntitlement(entitlementFile);
                if (serialNumbers.Count > 0)
                {
                    serialNo = serialNumbers[0];
                    _log.Debug($"{functionName} - Using first serial number from entitlement file: {serialNo}");
                }

                CustomerDescriptor customerDescriptor = new CustomerDescriptor();
                customerDescriptor.CustomerIdentifier = customerID;

                SoftwareDescriptor softwareDescriptor = new SoftwareDescriptor();
                softwareDescriptor.SerialNumber = serialNo;

                _softwareRegistrar.InitialiseSession(customerDescriptor, softwareDescriptor);

                // Update both entitlement and installations
                if (RefreshEntitlement(customerID, true, out error))
                {
                    ret = RefreshInstallations(customerID, true, out error);
                }

                _softwareRegistrar.CloseSession();
            }
            else
            {
                _log.Error($"{functionName} - Fatal Error: No entitlement file found. Expected {entitlementFile}");
                error = new Error();
                error.Code = 202;
                error.Name = "No Licence File Error";
                error.Description = "The requested XML licence file could not be found";
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Create new entitlement and save to repository. The customerID and serialNo fields are
        // dynamically overwritten based on the entitlements returned from the server, therefore
        // it isn't necessary to specify them to call this function.
        // The function returns true if a new file has been created.
        public bool CreateEntitlement(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor, out Error error)
        {
            // Three cases decide whether to download. With no customer ID, a local entitlement
            // containing the serial number supplies the ID and nothing is downloaded. With a
            // customer ID, an existing file for it skips the download. Otherwise the registrar is
            // asked for an entitlement, and if the ID is still unknown it is read from the
            // downloaded content.
            string functionName = "CreateEntitlement";
            _log.Debug($"Entering {functionName}");

            bool ret = false;
            error = null;

            bool fetchRequired = true;
            string entitlementFile = string.Empty;
            string customerID = customerDescriptor.CustomerIdentifier;
            if (string.IsNullOrEmpty(customerID))
            {
                _log.Info($"{functionName} - No customerID specified. Trying to find it from serialNo {softwareDescriptor.SerialNumber}");

                string serialNumber = softwareDescriptor.SerialNumber;
                if (!string.IsNullOrEmpty(serialNumber))
                {
                    customerID = GetCustomerFromSerial(serialNumber);
                    if (customerID != string.Empty)
                    {
                        _log.Info($"{functionName} - Found matching customerID {customerID}");
                        // Writing the ID back into the caller's descriptor lets
                        // CreateOrRefreshEntitlement and the later installations step use it.
                        customerDescriptor.CustomerIdentifier = customerID;

                        // An entitlement file with matching serial number was found
                        fetchRequired = false;
                    }
                }
            }
            else
            {
                entitlementFile = GetEntitlementPathForCustomer(customerID);
                if (File.Exists(entitlementFile))
                {
                    _log.Info($"{functionName} - Entitlement file already exists ({entitlementFile})");
                    fetchRequired = false;
                }
            }

            if (fetchRequired)
            {
                _log.Info($"{functionName} - Entitlement file not found ({entitlementFile}) so calling web service");
                string entitlementContent;
                if (_softwareRegistrar.GetEntitlement(out entitlementContent, out error))
                {
                    // If no specified customerID then work it out
                    if (string.IsNullOrEmpty(customerID))
                    {
                        customerID = _entitlementFactory.GetCustomerIDFromEntitlement(entitlementContent);
                        customerDescriptor.CustomerIdentifier = customerID;
                        _log.Info($"{functionName} - No customerID specified. Saving ID from entitlement ({customerID})");
                    }

                    // entitlementFile is empty only in the no-customer-ID branch; here it is built
                    // from the ID just read out of the download.
                    if (entitlementFile == string.Empty)
                    {
                        entitlementFile = GetEntitlementPathForCustomer(customerID);
                    }

                    // ret reflects only the download. SaveFile reports a failed save through the
                    // log, and its result is not checked. Example: customer C42 with no local file
                    // downloads, saves to the licences folder as <sourceID>_C42.xml, and returns
                    // true.
                    SaveFile(entitlementFile, entitlementContent);
                    ret = true;
                }
            }

            _log.Debug($"Leaving  {functionName}. Return value (was file created) = {ret}");
            return ret;
        }

        // For the given customerID save the path fo the repository entitlement file.
        // Load the repository entitlement XML file (and validate its hardware and digital signatures).
        public bool ValidateEntitlement(string customerID, out ISLSEntitlement entitlement, out Error error)
        {
            // A null or empty customerID yields an empty path, which File.Exists rejects, so the
            // result is error 202.
            string functionName = "ValidateEntitlement";
            _log.Debug($"Entering {functionName} for customerID {customerID}");

            bool ret = false;
            error = null;
            entitlement = null;

            string entitlementPath = GetEntitlementPathForCustomer(customerID);

            ret = ValidateEntitlementFile(entitlementPath, out entitlement, out error);

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Load the repository software installation XML file (and validate its digital signature).
        public bool ValidateInstallations(string customerID, out List<ISLSSoftwareInstallation> installations, out Error error)
        {
            // Error 203 means there is no file for the customer, including when customerID is
            // empty. Error 205 means the file exists but its digital signature does not validate.
            // Only the signature is checked, not any hardware signature. The file is read once for
            // the check and again for parsing, and the list comes from a new InstallationsFactory
            // rather than an injected factory.
            string functionName = "ValidateInstallations";
            _log.Debug($"Entering {functionName} for customerID {customerID}");

            bool ret = false;
            error = null;
            installations = null;

            string installationsPath = GetInstallationsPathForCustomer(customerID);
            if (File.Exists(installationsPath))
            {
                if (IsInstallationValid(installationsPath))
                {
                    XmlDocument xmlDocument = _documentFactory.ToXmlDocument(installationsPath);
                    var installationsFactory = new InstallationsFactory();
                    installations = installationsFactory.ToInstallations(xmlDocument);
                    ret = true;
                    _log.Info($"{functionName} - Installations file is valid");
                }
                else
                {
                    _log.Error($"{functionName} - Installations file is invalid ({installationsPath})");
                    error = new Error();
                    error.Code = 205;
                    error.Name = "Invalid Installations File Error";
                    error.Description = "The installations file is invalid";
                }
            }
            else
            {
                _log.Error($"{functionName} - Installations file not found ({installationsPath})");
                error = new Error();
                error.Code = 203;
                error.Name = "No Installations File Error";
                error.Description = "The requested XML installations file could not be found";
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Create entitlement request file representing this SDK and device
        public bool CreateEntitlementRequest(string fullTargetFileName, CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor, out Error error)
        {
            // The request factory describes the customer, the software and this device. The file
            // is written only when the factory reports no error; otherwise the factory's error is
            // returned unchanged. XmlException maps to code 102, and any other exception,
            // including a failed write, maps to 999 with the exception message as the error name.
            string functionName = "CreateEntitlementRequest";
            _log.Debug($"Entering {functionName}");
            bool ret = false;
            error = null;

            try
            {
                XmlDocument xmlDoc = _entitlementRequestFactory.BuildEntitlementRequest(customerDescriptor, softwareDescriptor, _deviceDescriptor, out error);

                if (error == null)
                {
                    _log.Info($"{functionName} - Saving request to {fullTargetFileName}");
                    xmlDoc.Save(fullTargetFileName);
                    ret = true;
                }
            }
            catch (XmlException ex)
            {
                _log.Error($"{functionName} - Exception:", ex);
                error = new Error();
                error.Code = 102;
                error.Name = "XML Error";
                error.Description = "Can't create valid XML for entitlement request file: " + ex.Message;
            }
            catch (Exception ex)
            {
                _log.Error($"{functionName} - Exception:", ex);
                error = new Error();
                error.Code = 999;
                error.Name = ex.Message;
                error.Description = "Error trying to save new entitlement request file: " + ex.Message;
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Copy existing entitlement into local licence repository
        public bool ImportEntitlement(string fullSourceFileName, out Error error)
        {
            // The source file must pass the same checks as a stored entitlement, including the
            // hardware signature for this machine, before it is copied. The destination name comes
            // from the customer identifier inside the entitlement, not from the source file name,
            // and an existing file for that customer is overwritten. Validation failures return
            // 202 or 204, and copy failures return 999.
            string functionName = "ImportEntitlement";
            _log.Debug($"Entering {functionName}");

            _log.Info($"{functionName} - Importing {fullSourceFileName}");

            bool ret = false;
            error = null;
            ISLSEntitlement entitlement = null;

            // validate this entitlement file
            if (ValidateEntitlementFile(fullSourceFileName, out entitlement, out error))
            {
                // copy entitlement file to the licence repository
                string customerID = entitlement.CustomerIdentifier;
                string entitlementPath = GetEntitlementPathForCustomer(customerID);
                try
                {
                    _log.Info($"{functionName} - Copying file to repository as {entitlementPath}");

                    File.Copy(fullSourceFileName, entitlementPath, true);
                    ret = true;
                }
                catch (Exception ex)
                {
                    _log.Error($"{functionName} - Exception:", ex);
                    error = new Error();
                    error.Code = 999;
                    error.Name = ex.Message;
                    error.Description = "Failed to copy entitlement file to respository: " + ex.Message;
                }
            }
            else
            {
                _log.Error($"{functionName} - Validation failed for {fullSourceFileName}:");
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Create a new SDK entitlement or refresh an existing one
        private bool CreateOrRefreshEntitlement(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor, out Error error)
        {
            // When CreateEntitlement returns false without an error, a file already existed, so it
            // is refreshed without forcing; a file that was just downloaded is not refreshed
            // again. A failed refresh is only logged, but its error replaces the out parameter, so
            // callers see it while ret stays true. ret is false only when creation itself reported
            // an error.
            string functionName = "CreateOrRefreshEntitlement";
            _log.Debug($"Entering {functionName}");

            bool ret = false;
            error = null;

            bool isEntitlementInvalid = CreateEntitlement(customerDescriptor, softwareDescriptor, out error);
            if (error == null)
            {
                ret = true;
                if (!isEntitlementInvalid)
                {
                    // Entitlement already existed in repository - refresh it with new version from server
                    if (!RefreshEntitlement(customerDescriptor.CustomerIdentifier, false, out error))
                    {
                        _log.Warn($"{functionName} - Ignoring non-fatal error trying to refresh entitlement");
                    }
                }
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Reload the entitlement entry for the existing customerID from
        // the ILicenceServerWebService. This will overwrite the local file (if it exists).
        // This function can be used to force an update of the downloaded xml entitlement XML file.
        private bool RefreshEntitlement(string customerID, bool forceRefresh, out Error error)
        {
            // Returns true without downloading when the file exists and no refresh is due;
            // otherwise it returns the download result. A missing file yields error 202 and false,
            // because refreshing never creates a file. When the refresh is not forced, an
            // unparsable file or any reason from DoesEntitlementNeedRefresh triggers a download.
            string functionName = "RefreshEntitlement";
            _log.Debug($"Entering {functionName} for customerID {customerID}. ForceRefresh = {forceRefresh}");

            bool ret = true;
            error = null;

            string entitlementPath = GetEntitlementPathForCustomer(customerID);
            if (File.Exists(entitlementPath))
            {
                bool doRefresh = forceRefresh;

                if (!forceRefresh)
                {
                    // First check if user has changed system date or refresh is required
                    XmlDocument entitlementXmlDoc = _documentFactory.ToXmlDocument(entitlementPath);
                    if (entitlementXmlDoc == null)
                    {
                        _log.Warn($"{functionName} - Failed to get valid entitlement from XML file so we need to refresh");
                        doRefresh = true;
                    }
                    else
                    {
                        SLSEntitlement entitlementView = _entitlementFactory.ToEntitlementSummary(entitlementXmlDoc);
                        doRefresh = DoesEntitlementNeedRefresh(entitlementView, entitlementPath);
                    }
                }

                if (doRefresh)
                {
                    // Call webservice and get latest entitlement data
                    // then refresh repository file
                    _log.Info($"{functionName} - Calling web service for latest version of entitlement file");
                    string entitlementContent;
                    // The assignment inside the condition stores the download result in ret. A
                    // failed download therefore returns false with the registrar's error and
                    // leaves the file on disk as it was.
                    if (ret = _softwareRegistrar.GetEntitlement(out entitlementContent, out error))
                    {
                        SaveFile(entitlementPath, entitlementContent);
                    }
                }
                else
                {
                    _log.Info($"{functionName} - Refresh not required");
                }
            }
            else
            {
                _log.Error($"{functionName} - Entitlement file doesn't exist ({entitlementPath})");
                error = new Error();
                error.Code = 202;
                error.Name = "No Licence File Error";
                error.Description = "The requested XML licence file could not be found";
                ret = false;
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Download latest version of installations file
        private bool RefreshInstallations(string customerID, bool forceRefresh, out Error error)
        {
            // Follows the same flow as RefreshEntitlement, but the only staleness test is the
            // document signature, with no date or hardware check. A missing file yields error 203,
            // and a refresh that is not due returns true.
            string functionName = "RefreshInstallations";
            _log.Debug($"Entering {functionName} for customerID {customerID}. ForceRefresh = {forceRefresh}");

            bool ret = true;
            error = null;
            string installationsPath = GetInstallationsPathForCustomer(customerID);
            if (File.Exists(installationsPath))
            {
                bool doRefresh = forceRefresh;

                if (!forceRefresh)
                {
                    // The parsed document is used only to detect an unreadable file;
                    // IsInstallationValid loads the file again for the signature check.
                    XmlDocument xmlDoc = _documentFactory.ToXmlDocument(installationsPath);

                    if (xmlDoc == null)
                    {
                        _log.Warn($"{functionName} - Failed to get valid installations data from XML file so we need to refresh");
                        doRefresh = true;
                    }
                    else
                    {
                        if (!IsInstallationValid(installationsPath))
                        {
                            doRefresh = true;
                        }
                    }
                }

                if (doRefresh)
                {
                    // Call webservice and get latest installations data
                    _log.Info($"{functionName} - Calling web service for latest version of installations file");
                    string content;
                    // As in RefreshEntitlement, ret takes the download result, and SaveFile's own
                    // outcome is not reflected in it.
                    if (ret = _softwareRegistrar.GetInstallations(out content, out error))
                    {
                        SaveFile(installationsPath, content);
                    }
                }
                else
                {
                    _log.Info($"{functionName} - Refresh not required");
                }
            }
            else
            {
                _log.Error($"{functionName} - Installations file doesn't exist ({installationsPath})");
                error = new Error();
                error.Code = 203;
                error.Name = "No Installations File Error";
                error.Description = "The requested XML installations file could not be found";
                ret = false;
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Create new installations file for the given customerID if one doesn't already exist.
        // The function returns true if a new file has been created.
        private bool CreateInstallations(string customerID, out Error error)
        {
            // Returns true only for a new download. An existing file returns false with no error,
            // which CreateOrRefreshInstallations reads as a signal to refresh instead. A failed
            // download returns false with the registrar's error.
            string functionName = "CreateInstallations";
            _log.Debug($"Entering {functionName} for customerID {customerID}");

            bool ret = false;
            error = null;

            string installationsPath = GetInstallationsPathForCustomer(customerID);
            if (!File.Exists(installationsPath))
            {
                _log.Info($"{functionName} - Installations file not found ({installationsPath}) so calling web service");
                string content;
                if (_softwareRegistrar.GetInstallations(out content, out error))
                {
                    SaveFile(installationsPath, content);
                    ret = true;
                }
            }
            else
            {
                _log.Info($"{functionName} - Installations file already exists ({installationsPath})");
            }

            _log.Debug($"Leaving  {functionName}. Return value (was file created) = {ret}");
            return ret;
        }

        // Load a repository entitlement XML file (and validate its hardware and digital signatures)
        private bool ValidateEntitlementFile(string entitlementPath, out ISLSEntitlement entitlement, out Error error)
        {
            // Works on any path, so ImportEntitlement can check files outside the repository. The
            // checks run in order: the file exists (else 202), it parses, it converts to an
            // entitlement, and it passes IsEntitlementValid; a failure at any step after the first
            // gives 204. entitlement is set as soon as conversion succeeds, so it can be non-null
            // even when the result is false.
            string functionName = "ValidateEntitlementFile";
            _log.Debug($"Entering {functionName} for {entitlementPath}");

            bool ret = false;
            error = null;
            entitlement = null;

            if (File.Exists(entitlementPath))
            {
                XmlDocument xmlDocument = _documentFactory.ToXmlDocument(entitlementPath);
                if (xmlDocument != null)
                {
                    entitlement = _entitlementFactory.ToEntitlement(xmlDocument);
                    if (entitlement != null)
                    {
                        // The as-cast passes null to IsEntitlementValid when the returned
                        // entitlement is not an SLSEntitlement.
                        if (IsEntitlementValid(entitlement as SLSEntitlement, entitlementPath))
                        {
                            ret = true;
                            _log.Info($"{functionName} - Entitlement file is valid");
                        }
                    }
                }

                if (!ret)
                {
                    _log.Error($"{functionName} - Entitlement file is invalid ({entitlementPath})");
                    error = new Error();
                    error.Code = 204;
                    error.Name = "Invalid Entitlement File Error";
                    error.Description = "The licence file is invalid";
                }
            }
            else
            {
                _log.Error($"{functionName} - Entitlement file not found ({entitlementPath})");
                error = new Error();
                error.Code = 202;
                error.Name = "No Licence File Error";
                error.Description = "The requested XML licence file could not be found";
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Does the entitlement need a fresh download from the webserver
        private bool DoesEntitlementNeedRefresh(SLSEntitlement entitlement, string entitlementFile)
        {
            // The checks run in a fixed order and the first one that fires decides, so only one
            // reason is logged: invalid signature or hardware, then past expiry, then approaching
            // expiry, then a suspicious system date. Example: an entitlement that is both expired
            // and has a suspicious date logs only the expiry reason. If all four checks pass, no
            // refresh is needed.
            string functionName = "DoesEntitlementNeedRefresh";
            _log.Debug($"Entering {functionName}");
            bool ret = false;

            if (!IsEntitlementValid(entitlement, entitlementFile))
            {
                ret = true;
                _log.Info($"{functionName} - Entitlement refresh required: Entitlement is invalid");
            }
            else if (!_documentValidator.IsEntitlementDateRangeValid(entitlement))
            {
                ret = true;
                _log.Info($"{functionName} - Entitlement refresh required: Passed document expiry date");
            }
            else if (_documentValidator.IsEntitlementDateRangeExpiring(entitlement))
            {
                ret = true;
                _log.Info($"{functionName} - Entitlement refresh required: Document expiry date approaching");
            }
            else if (_documentValidator.IsSystemDateInvalid(entitlement))
            {
                ret = true;
                _log.Info($"{functionName} - Entitlement refresh required: Possible clock tampering");
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Check whether the entitlement is validated
        private bool IsEntitlementValid(SLSEntitlement entitlement, string entitlementFile)
        {
            // The document signature is checked on the file reread from disk, while the hardware
            // signature is checked on the already-parsed entitlement object, and both must pass.
            // The signature is checked first, so a bad signature is reported even when the
            // hardware would also mismatch.
            string functionName = "IsEntitlementValid";
            _log.Debug($"Entering {functionName}");

            bool ret = true;
            XmlDocument xmlDocument = _documentFactory.ToXmlDocument(entitlementFile);

            if (!_documentValidator.IsDocumentSignatureValid(xmlDocument))
            {
                ret = false;
                _log.Info($"{functionName} - Entitlement invalid: Document signature is invalid");
            }
            else if (!_documentValidator.IsEntitlementHardwareSignatureValid(entitlement))
            {
                // Check if the hardware is registered
                ret = false;
                _log.Info($"{functionName} - Entitlement invalid: Hardware signature doesn't match this machine");
            }

            _log.Debug($"Leaving  {functionName}. Return value = {ret}");
            return ret;
        }

        // Check if fields match
        private bool MatchSoftwareDetails(string inputSerialNo, string inputSoftwareID, string inputVer,
            string targetSerialNo, string targetSoftwareID, string targetVer)
        {
            // An empty or null input field acts as a wildcard, and every non-empty field must
            // match. Serial number ignores case, while software ID and version are compared
            // exactly. Version is compared only when a software ID is also given. Examples: inputs
            // ("", "P1", "") match target ("X", "P1", "1.0"); inputs ("S1", "", "2.0") match
            // target ("s1", "P9", "1.0") because the version is ignored without an ID; all-empty
            // inputs match anything.
            bool ret = true;

            // Search in order of specificity: by serial number first
            if (!string.IsNullOrEmpty(inputSerialNo))
            {
                ret = inputSerialNo.Equals(targetSerialNo, StringComparison.OrdinalIgnoreCase);
            }

            // search by ident if serial number is blank or if serial number matches
            if (!string.IsNullOrEmpty(inputSoftwareID) && ret)
            {
                ret = inputSoftwareID == targetSoftwareID;

                // if identifer matches then check version
                if (!string.IsNullOrEmpty(inputVer) && ret)
                {
                    ret = inputVer == targetVer;
                }
            }

            return ret;
        }

        // Create repository folder if it doesn't already exist
        private void CreateRepositoryFolder()
        {
            string functionName = "CreateRepositoryFolder";
            // Directory.CreateDirectory does nothing for an existing folder, so the check mainly
            // limits the log message to the case where a new folder is created.
            if (!Directory.Exists(_path))
            {
                _log.Info($"{functionName} - Creating new folder: {_path}");
                Directory.CreateDirectory(_path);
            }
        }

        private string GetEntitlementFolderPath()
        {
            // The folder that GetEntitlementPathForCustomer builds on and GetCustomerFromSerial
            // scans.
            return Path.Combine(_path, ENTITLEMENT_DIR_EXTENSION);
        }

        // Create entitlement folder if it doesn't already exist
        private void CreateEntitlementFolder()
        {
            string functionName = "CreateEntitlementFolder";
            string entitlementFolderPath = GetEntitlementFolderPath();

            if (!Directory.Exists(entitlementFolderPath))
            {
                _log.Info($"{functionName} - Creating new folder: {entitlementFolderPath}");
                Directory.CreateDirectory(entitlementFolderPath);
            }
        }

        private string GetInstallationFolderPath()
        {
            // The folder that GetInstallationsPathForCustomer builds on.
            return Path.Combine(_path, INSTALLATION_DIR_EXTENSION);
        }

        // Create software folder if it doesn't already exist
        private void CreateInstallationFolder()
        {
            string functionName = "CreateInstallationFolder";
            string installationFolderPath = GetInstallationFolderPath();

            if (!Directory.Exists(installationFolderPath))
            {
                _log.Info($"{functionName} - Creating new folder: {installationFolderPath}");
                Directory.CreateDirectory(installationFolderPath);
            }
        }

        // Returns entitlement paths in the repository
        private IEnumerable<string> GetEntitlementPaths()
        {
            // Any exception while listing the folder, for example a missing directory, is
            // swallowed, and null is returned instead of a list.
            IEnumerable<string> files = null;
            try
            {
                string entitlementPath = Path.Combine(_path, ENTITLEMENT_DIR_EXTENSION);
                files = GetFileSystemEntries(entitlementPath);
            }
            catch (Exception)
            {
                files = null;
            }

            return files;
        }

        private IEnumerable<string> GetFileSystemEntries(string path)
        {
            List<string> files = new List<string>();
            // Lists only files directly in the folder whose names fit the pattern, without
            // searching subfolders. The names are copied into a list so the caller gets a complete
            // snapshot.
            foreach (string file in Directory.GetFiles(path, FILE_SEARCHPATTERN))
            {
                files.Add(file);
            }

            return files;
        }

        // Returns empty string if customerID is not specified
        private string GetEntitlementPathForCustomer(string customerID)
        {
            // Example: source ID S and customer C42 give <root>\licences\S_C42.xml. Returning an
            // empty string for a missing ID makes File.Exists false, which callers turn into a
            // not-found error.
            string path = string.Empty;
            if (!string.IsNullOrEmpty(customerID))
            {
                string fileName = _sourceID + "_" + customerID + FILE_EXTENSION;
                path = Path.Combine(GetEntitlementFolderPath(), fileName);
            }

            return path;
        }

        // Returns empty string if customerID is not specified
        private string GetInstallationsPathForCustomer(string customerID)
        {
            // Builds the same file name as the entitlement path, only in the installations folder,
            // so a customer's two documents pair up by name.
            string path = string.Empty;
            if (!string.IsNullOrEmpty(customerID))
            {
                string fileName = _sourceID + "_" + customerID + FILE_EXTENSION;
                path = Path.Combine(GetInstallationFolderPath(), fileName);
            }

            return path;
        }

        // Search entitlement files for a serial number and return the customerID. This function
        // returns an empty string if no matching customerID is found
        private string GetCustomerFromSerial(string serialNo)
        {
            // Serial numbers are compared exactly here, case included, unlike in
            // MatchSoftwareDetails. The first file that holds the serial and yields a non-empty
            // customer ID wins. A match whose file yields no customer ID lets the search continue
            // with the next file, in the order Directory.GetFiles returns them.
            string functionName = "GetCustomerFromSerial";

            string customerID = string.Empty;
            bool found = false;

            _log.Info($"{functionName} - Searching local entitlement files for serial number {serialNo}");

            foreach (string xmlLicenceFile in GetEntitlementPaths())
            {
                // Get all the serial numbers of licences contained in this file
                List<string> serialNumbers = _entitlementFactory.GetSerialNumbersFromEntitlement(xmlLicenceFile);
                foreach (string serialNumber in serialNumbers)
                {
                    if (serialNumber == serialNo)
                    {
                        customerID = _entitlementFactory.GetCustomerIDFromEntitlementFile(xmlLicenceFile);
                        if (!string.IsNullOrEmpty(customerID))
                        {
                            found = true;
                            // This break leaves only the serial-number loop; the found check below
                            // leaves the file loop.
                            break;
                        }
                    }
                }

                if (found)
                {
                    _log.Info($"{functionName} - CustomerID {customerID} matches serialNo {serialNo}");
                    break;
                }
            }

            return customerID;
        }

        // Save passed xml document to given full path
        private bool SaveFile(string path, string content)
        {
            // The content is parsed before writing, so content that fails to parse is not saved
            // and any existing file stays untouched. Every exception, from parsing or from the
            // write, is logged and turned into false.
            string functionName = "SaveFile";
            bool ret = false;
            try
            {
                _log.Info($"{functionName} - Saving to {path}");
                XmlDocument xmlDoc = _documentFactory.ToXmlDocumentFromString(content);

                xmlDoc.Save(path);
                ret = true;
            }
            catch (Exception ex)
            {
                _log.Error($"{functionName} - Save failed. Exception:", ex);
                ret = false;
            }

            return ret;
        }

        // Validate an installations file
        private bool IsInstallationValid(string installationsPath)
        {
            // Only the document signature is checked here; unlike IsEntitlementValid, there is no
            // hardware check for installations.
            bool ret = true;

            XmlDocument xmlDocument = _documentFactory.ToXmlDocument(installationsPath);

            if (!_documentValidator.IsDocumentSignatureValid(xmlDocument))
            {
                ret = false;
            }

            return ret;
        }
    }
}
