/*
 * Holds the error record used in SLS responses and the list of codes and texts for each failure.
 * Only the numeric CODE_ constants are public. The FAULT_, ERROR_ and DESC_ strings are internal,
 * so only this assembly can turn a code into a name and a description. The groups are linked by a
 * shared suffix: for example CODE_MAINTENANCE (12) sits beside FAULT_MAINTENANCE,
 * ERROR_MAINTENANCE and DESC_MAINTENANCE.
 */
using System;

namespace QuaviTia.SSDP.SLS.Core
{
    /// <summary>
    /// A mutable error record; SLSResponse.Errors holds a list of these.
    /// </summary>
    public class Error
    {
        /// <summary>
        /// Zero means no error, and it is the value that a newly built Error reports.
        /// </summary>
        public const long CODE_OK = 0L;
        /// <summary>
        /// Each code from 1 to 18 has a FAULT_, ERROR_ and DESC_ constant with the same suffix. For
        /// example, CODE_DATA_MISMATCH (6) goes with FAULT_DATA_MISMATCH, ERROR_DATA_MISMATCH and
        /// DESC_DATA_MISMATCH.
        /// </summary>
        public const long CODE_UNKNOWN_SOURCE_ID = 1L;
        public const long CODE_UNKNOWN_SOURCE_VERSION = 2L;
        public const long CODE_UNKNOWN_SESSION_ID = 3L;
        public const long CODE_UNKNOWN_SOFTWARE_ID = 4L;
        public const long CODE_UNKNOWN_SOFTWARE_INSTALLATION = 5L;
        public const long CODE_DATA_MISMATCH = 6L;
        public const long CODE_VERIFICATION_MISMATCH = 7L;
        public const long CODE_CUSTOMER_ALREADY_EXISTS = 8L;
        public const long CODE_MISSING_CUSTOMER_FIELDS = 9L;
        public const long CODE_INVALID_PARAMETERS = 10L; 
        public const long CODE_SOFTWARE_ALREADY_REGISTERED = 11L;
        public const long CODE_MAINTENANCE = 12L; 
        public const long CODE_CLIENT_CERTIFICATE = 13L;
        public const long CODE_CUSTOMER_ACCOUNT_LOCKED = 14L;
        public const long CODE_INDIRECT_SERIAL_NUMBER = 15L;
        public const long CODE_CONSTRAINT_VIOLATION = 16L;
        public const long CODE_CUSTOMER_NOT_VERIFIED = 17L;
        public const long CODE_GENERAL = 18L;
        
        /// <summary>
        /// Codes from 100 upward have no FAULT_ string. They form two bands, 100 to 102 and 200 to
        /// 208, and this class uses none of the numbers between them.
        /// </summary>
        public const long CODE_DECODING = 100L;
        /// <summary>
        /// CODE_WEB_EXCEPTION and CODE_XML_EXCEPTION have an ERROR_ name in this class but no DESC_
        /// text.
        /// </summary>
        public const long CODE_WEB_EXCEPTION = 101L;
        public const long CODE_XML_EXCEPTION = 102L;
        public const long CODE_HARDWARE_NOT_FOUND = 200L;
        public const long CODE_NO_VALID_LICENCES = 201L;
        public const long CODE_NO_LICENCE_FILE = 202L;
        public const long CODE_NO_INSTALLATIONS_FILE = 203L;
        public const long CODE_INVALID_ENTITLEMENT_FILE = 204L;
        public const long CODE_INVALID_INSTALLATIONS_FILE = 205L;
        public const long CODE_INSUFFICIENT_SOFTWARE_DETAILS = 206L;
        public const long CODE_NO_INTERNET_CONNECTION = 207L;
        public const long CODE_MISSING_SOFTWARE_DETAILS = 208L;
        /// <summary>
        /// This literal has no L suffix, so the int 999 widens to long implicitly. No FAULT_,
        /// ERROR_ or DESC_ constant shares its suffix.
        /// </summary>
        public const long CODE_OTHER = 999;

        /// <summary>
        /// These are qualified names of the form prefix:localName, all with the lic prefix. Each
        /// local name ends in Fault and matches one of the codes 1 to 18.
        /// </summary>
        internal const String FAULT_UNKNOWN_SOURCE_ID = "lic:UnknownSourceIDFault";
        internal const String FAULT_UNKNOWN_SOURCE_VERSION = "lic:UnknownSourceVersionFault";
        internal const String FAULT_UNKNOWN_SESSION_ID = "lic:UnknownSessionIDFault";
        internal const String FAULT_UNKNOWN_SOFTWARE_ID = "lic:UnknownSoftwareIDFault";
        internal const String FAULT_UNKNOWN_SOFTWARE_INSTALLATION = "lic:UnknownSoftwareInstallationFault";
        internal const String FAULT_DATA_MISMATCH = "lic:DataMismatchFault";
        internal const String FAULT_VERIFICATION_MISMATCH  = "lic:VerificationMismatchFault";
        internal const String FAULT_CUSTOMER_ALREADY_EXISTS = "lic:CustomerAlreadyExistsFault";
        internal const String FAULT_MISSING_CUSTOMER_FIELDS = "lic:MissingCustomerFieldsFault";
        internal const String FAULT_INVALID_PARAMETERS = "lic:InvalidParametersFault";
        internal const String FAULT_SOFTWARE_ALREADY_REGISTERED = "lic:SoftwareAlreadyRegisteredFault"; 
        internal const String FAULT_MAINTENANCE = "lic:MaintenanceFault"; 
        internal const String FAULT_CLIENT_CERTIFICATE = "lic:ClientCertificateFault"; 
        internal const String FAULT_CUSTOMER_ACCOUNT_LOCKED = "lic:CustomerAccountLockedFault"; 
        internal const String FAULT_INDIRECT_SERIAL_NUMBER = "lic:IndirectSerialNumberFault"; 
        internal const String FAULT_CONSTRAINT_VIOLATION = "lic:ConstraintViolationFault";
        internal const String FAULT_CUSTOMER_NOT_VERIFIED = "lic:CustomerNotVerifiedFault";
        internal const String FAULT_GENERAL = "lic:GeneralFault";
 
        /// <summary>
        /// Short readable names, one for each code from 1 to 18.
        /// </summary>
        internal const String ERROR_UNKNOWN_SOURCE_ID = "Unknown Source ID Error";
        internal const String ERROR_UNKNOWN_SOURCE_VERSION = "Unknown Source Version Error";
        internal const String ERROR_UNKNOWN_SESSION_ID = "Unknown Session ID Error";
        internal const String ERROR_UNKNOWN_SOFTWARE_ID = "Unknown Software ID Error";
        internal const String ERROR_UNKNOWN_SOFTWARE_INSTALLATION = "Unknown Software Installation Error";
        internal const String ERROR_DATA_MISMATCH = "Data Mismatch Error";
        internal const String ERROR_VERIFICATION_MISMATCH  = "Verification Mismatch Error";
        internal const String ERROR_CUSTOMER_ALREADY_EXISTS = "Customer Already Exists Error";
        internal const String ERROR_MISSING_CUSTOMER_FIELDS = "Missing Customer Fields Error";
        internal const String ERROR_INVALID_PARAMETERS = "Invalid Parameters Error";
        internal const String ERROR_SOFTWARE_ALREADY_REGISTERED = "Software Already Registered Error"; 
        internal const String ERROR_MAINTENANCE = "Maintenance Error"; 
        internal const String ERROR_CLIENT_CERTIFICATE = "Client Certificate Error"; 
        internal const String ERROR_CUSTOMER_ACCOUNT_LOCKED = "Customer Account Locked Error"; 
        internal const String ERROR_INDIRECT_SERIAL_NUMBER = "Indirect Serial Number Error"; 
        internal const String ERROR_CONSTRAINT_VIOLATION = "Constraint Violation Error"; 
        internal const String ERROR_CUSTOMER_NOT_VERIFIED = "Customer Not Verified Error"; 
        internal const String ERROR_GENERAL = "General Error"; 

        /// <summary>
        /// Names for the codes 100 to 208, in the same "Words Error" form as the group above.
        /// </summary>
        internal const String ERROR_DECODING = "Base64 Decode Error";
        internal const String ERROR_WEB_EXCEPTION = "Web Error";
        internal const String ERROR_XML_EXCEPTION = "XML Error";
        internal const String ERROR_HARDWARE_NOT_FOUND = "Hardware Signature Error";
        internal const String ERROR_NO_VALID_LICENCES = "No Valid Licences Error";
        internal const String ERROR_NO_LICENCE_FILE = "No Licence File Error";
        internal const String ERROR_NO_INSTALLATIONS_FILE = "No Installations File Error";
        internal const String ERROR_INVALID_ENTITLEMENT_FILE = "Invalid Entitlement File Error";
        internal const String ERROR_INVALID_INSTALLATIONS_FILE = "Invalid Installations File Error";
        internal const String ERROR_INSUFFICIENT_SOFTWARE_DETAILS = "Insufficient Software Details Error";
        internal const String ERROR_NO_INTERNET_CONNECTION = "No Internet Connection Error";
        internal const String ERROR_MISSING_SOFTWARE_DETAILS = "Missing Software Details Error";


        /// <summary>
        /// Longer descriptions for codes 1 to 18. DESC_UNKNOWN_SESSION_ID and
        /// DESC_VERIFICATION_MISMATCH differ only in wording, so only the code tells those two
        /// cases apart.
        /// </summary>
        internal const String DESC_UNKNOWN_SOURCE_ID = "The Source ID is not recognised";
        internal const String DESC_UNKNOWN_SOURCE_VERSION = "The Source Version is not recognised";
        internal const String DESC_UNKNOWN_SESSION_ID = "The Serial Number, Customer ID and or additional info (postcode) do not correctly identify a customer";
        internal const String DESC_UNKNOWN_SOFTWARE_ID = "The Software ID is not recognised";
        internal const String DESC_UNKNOWN_SOFTWARE_INSTALLATION = "The software installation identifed by the parameters was not found";
        internal const String DESC_DATA_MISMATCH = "The serial number is invalid or has already been registered with another account number";
        internal const String DESC_VERIFICATION_MISMATCH = "The Serial Number, Customer ID and/or Additional Info (postcode) do not correctly identify a customer";
        internal const String DESC_CUSTOMER_ALREADY_EXISTS = "A Passport ID with this email address already exists";
        internal const String DESC_MISSING_CUSTOMER_FIELDS = "Some of the fields required to create a new Passport ID are missing";
        internal const String DESC_INVALID_PARAMETERS = "One or more of the parameters contain illegal characters";
        internal const String DESC_SOFTWARE_ALREADY_REGISTERED = "The software has already been registered with this account number"; 
        internal const String DESC_MAINTENANCE = "The service is currently unavailable"; 
        internal const String DESC_CLIENT_CERTIFICATE = "The client certificate is invalid for the given Source ID and Source Version"; 
        internal const String DESC_CUSTOMER_ACCOUNT_LOCKED = "One or more of the Serial Number, Customer ID and/or additional info (postcode) have been locked out"; 
        internal const String DESC_INDIRECT_SERIAL_NUMBER = "Serial number has not been assigned to another customer (indirect serial number but no customer ID supplied)"; 
        internal const String DESC_CONSTRAINT_VIOLATION = "Serial Locked exception (mapped from a backend system)";
        internal const String DESC_CUSTOMER_NOT_VERIFIED = "The email address for the supplied Passport ID has not been verified by the customer";
        internal const String DESC_GENERAL = "A problem has occurred";

        /// <summary>
        /// This is a composite format string with one {0} placeholder and needs String.Format with
        /// one argument. For example, formatting it with "bad input" gives "Error in base64Decode:
        /// bad input"; used unformatted, the braces show literally.
        /// </summary>
        internal const String DESC_DECODING = "Error in base64Decode: {0}";
        /// <summary>
        /// Takes two format arguments in order: the hardware signature fills {0} and the customer
        /// account fills {1}. Swapping the arguments swaps the values in the sentence.
        /// </summary>
        internal const String DESC_HARDWARE_NOT_FOUND = "Hardware Signature {0} for Customer Account {1} couldn't be found in the Licence document";
        internal const String DESC_NO_VALID_LICENCES = "No valid licences found";
        internal const String DESC_NO_LICENCE_FILE = "The requested XML licence file could not be found";
        internal const String DESC_NO_INSTALLATIONS_FILE = "The requested XML installations file could not be found";
        internal const String DESC_INVALID_ENTITLEMENT_FILE = "The licence file is invalid";
        internal const String DESC_INVALID_INSTALLATIONS_FILE = "The installations file is invalid";
        internal const String DESC_INSUFFICIENT_SOFTWARE_DETAILS = "Either serial number or software ID and version must be specified";
        internal const String DESC_NO_INTERNET_CONNECTION = "Can't connect to the internet";
        internal const String DESC_MISSING_SOFTWARE_DETAILS = "Customer ID, serial number, software ID and version are all required";
 
        /// <summary>
        /// A default Error reads as success: Code is CODE_OK and both strings are empty rather than
        /// null, so callers can format them without null checks.
        /// </summary>
        public Error()
        {
                Code = CODE_OK;
                Name = String.Empty;
                Description = String.Empty;
        }

        /// <summary>
        /// Accepts any long; nothing limits it to the CODE_ constants above.
        /// </summary>
        public long Code { get; set; }
        /// <summary>
        /// Callers set Name and Description separately; nothing keeps them in step with Code.
        /// </summary>
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
