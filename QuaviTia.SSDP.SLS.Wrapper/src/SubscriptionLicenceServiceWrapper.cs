/*
 * Turns each call to a subscription licence SOAP service into a method that returns a bool and
 * reports failure through an out Error instead of an exception. Each public method copies its
 * arguments into a request object, logs them at info level, calls the injected proxy, and sets its
 * result to true once the proxy returns. The two methods that fetch documents pass the signed
 * response to the injected Base64 helper, and that helper's bool and Error become the method's
 * own. When the proxy throws SoapException, the catch block sets the outputs to failure values and
 * TransformSoapExceptionIntoError maps the fault detail to a numbered Error. Both collaborators
 * are set once in the constructor and shared by every call; two registration methods never reach
 * the service.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml;
using System.Text;
using QuaviTia.SSDP.SLS.Core;
using log4net;

namespace QuaviTia.SSDP.SLS.Wrapper
{
  /// <summary>
  /// Wraps each service call so that SOAP faults come back as a false result plus a numbered Error
  /// instead of an exception. Other exception types are not caught and reach the caller.
  /// </summary>
  internal class SubscriptionLicenceServiceWrapper : ISubscriptionLicenceServiceWrapper
  {
    #region Class Members
    /// <summary>
    /// One static logger serves all instances. Entry and exit go to debug, request parameters to
    /// info and SOAP faults to error, except that the fault mapper writes both its entry and exit
    /// lines at error level.
    /// </summary>
    private static readonly ILog _log = LogManager.GetLogger(typeof(SubscriptionLicenceServiceWrapper));
    #endregion

    #region Members
    /// <summary>
    /// Every remote call goes through this proxy. It is assigned only in the constructor and is
    /// never checked for null, so a null proxy shows up as a NullReferenceException at the first
    /// call, after the request has been logged. That exception is not caught.
    /// </summary>
    private ISubscriptionLicenceServiceProxy _service = null;
    /// <summary>
    /// Only GetCustomerEntitlement and GetSoftwareInstallations use this helper, to turn the signed
    /// response payload into a string. Its bool and Error replace the method's own result, so a
    /// transport success can still come back as false.
    /// </summary>
    private readonly IBase64EncodingHelper _base64EncodingHelper = null;
    #endregion

    #region Constructors
    /// <summary>
    /// Stores both collaborators exactly as given, with no validation. The constructor is internal,
    /// so instances are created from inside this assembly and used through the wrapper interface.
    /// </summary>
    internal SubscriptionLicenceServiceWrapper(ISubscriptionLicenceServiceProxy service, IBase64EncodingHelper base64EncodingHelper)
    {
      // Each method keeps its name in a local and uses it in the Entering and Leaving log lines,
      // so log entries can be matched per operation.
      string methodName = "Constructor";
      _log.Debug(string.Format("Entering {0}", methodName));

      _service = service;
      _base64EncodingHelper = base64EncodingHelper;

      _log.Debug(string.Format("Leaving  {0}", methodName));
    }
    #endregion

    #region Helpers
    /// <summary>
    /// This prefix is bound to the namespace below and is the "lic:" used in every XPath query in
    /// the mapper. Changing one without the other stops every query from matching.
    /// </summary>
    internal const string LICENCE_NAMESPACE = "lic";
    /// <summary>
    /// Fault elements count only when they sit in this namespace URI. An element with a known local
    /// name in any other namespace matches none of the checks and falls through to code 18.
    /// </summary>
    internal const string LICENCE_NAMESPACE_URL = "http://licence.lic.ssdp.sage.com/types";
    /// <summary>
    /// Maps the fault element in the SOAP detail to codes 1 to 17. When several fault elements are
    /// present, the last matching check wins.
    /// </summary>
    internal Error TransformSoapExceptionIntoError(SoapException soapException)
    {
      string methodName = "TransformSoapExceptionIntoError";
      // This dereferences Detail before the null check below, so a null argument throws here.
      _log.Error(string.Format("Entering {0}. Exception to be transformed: {1}", methodName, soapException.Detail.OuterXml));
      // A fresh Error is built on every call. The final check reads its Code as 0 to mean that no
      // specific fault was found.
      Error error = new Error();

      if (soapException != null)
      {
        // The prefix must be registered against the detail document's own name table, or the
        // "lic:" XPath queries cannot resolve.
        XmlNamespaceManager xmlnsManager = new XmlNamespaceManager(soapException.Detail.OwnerDocument.NameTable);
        // The prefix must be added before the first SelectSingleNode call. If it is missing, the
        // queries cannot resolve "lic:".
        xmlnsManager.AddNamespace(LICENCE_NAMESPACE, LICENCE_NAMESPACE_URL);

        //Get Faults
        if (soapException.Detail.SelectSingleNode("lic:UnknownSourceIDFault", xmlnsManager) != null)
        {
          // Each check is an independent if rather than an else-if, so every check runs and a
          // later match overwrites Code, Name and Description set by an earlier one.
          error.Code = 1;
          error.Name = "Unknown Source ID Error";
          error.Description = "The Source ID is not recognised";
        }

        if (soapException.Detail.SelectSingleNode("lic:UnknownSourceVersionFault", xmlnsManager) != null)
        {
          error.Code = 2;
          error.Name = "Unknown Source Version Error";
          error.Description = "The Source Version is not recognised";
        }

        if (soapException.Detail.SelectSingleNode("lic:UnknownSessionIDFault", xmlnsManager) != null)
        {
          error.Code = 3;
          error.Name = "Unknown Session ID Error";
          // Code 3 and code 7 carry almost the same description, so callers that need to tell
          // these faults apart must compare Code and not the text.
          error.Description = "The Serial Number, Customer ID and or additional info (postcode) do not " 
                            + "correctly identify a customer";

        }

        // Software and installation lookups map to codes 4 and 5. Because the checks run in order,
        // code 5 replaces code 4 when a detail carries both elements.
        if (soapException.Detail.SelectSingleNode("lic:UnknownSoftwareIDFault", xmlnsManager) != null)
        {
          error.Code = 4;
          error.Name = "Unknown Software ID Error";
          error.Description = "The Software ID is not recognised";
        }

        if (soapException.Detail.SelectSingleNode("lic:UnknownSoftwareInstallationFault", xmlnsManager) != null)
        {
          error.Code = 5;
          error.Name = "Unknown Software Installation Error";
          error.Description = "The software installation identifed by the parameters was not found";
        }

        if (soapException.Detail.SelectSingleNode("lic:DataMismatchFault", xmlnsManager) != null)
        {
          error.Code = 6;
          error.Name = "Data Mismatch Error";
          // Both causes named in the text produce the same code 6. The fault detail is not
          // inspected any further to say which one applied.
          error.Description = "The serial number is invalid or has already been registered with another account number";
        }

        if (soapException.Detail.SelectSingleNode("lic:VerificationMismatchFault", xmlnsManager) != null)
        {
          error.Code = 7;
          error.Name = "Verification Mismatch Error";
          error.Description = "The Serial Number, Customer ID and/or Additional Info (postcode) do not "
                            + "correctly identify a customer";

        }

        if (soapException.Detail.SelectSingleNode("lic:CustomerAlreadyExistsFault", xmlnsManager) != null)
        {
          error.Code = 8;
          error.Name = "Customer Already Exists Error";
          // Codes 8 and 9 concern creating a new customer account. Neither appears to come from
          // the operations this wrapper actually sends, but they are mapped all the same.
          error.Description = "A Passport ID with this email address already exists";
        }

        if (soapException.Detail.SelectSingleNode("lic:MissingCustomerFieldsFault", xmlnsManager) != null)
        {
          error.Code = 9;
          error.Name = "Missing Customer Fields Error";
          error.Description = "Some of the fields required to create a new Passport ID are missing";
        }

        if (soapException.Detail.SelectSingleNode("lic:InvalidParametersFault", xmlnsManager) != null)
        {
          error.Code = 10;
          error.Name = "Invalid Parameters Error";
          error.Description = "One or more of the parameters contain illegal characters";
        }

        if (soapException.Detail.SelectSingleNode("lic:SoftwareAlreadyRegisteredFault", xmlnsManager) != null)
        {
          error.Code = 11;
          error.Name = "Software Already Registered Error";
          error.Description = "The software has already been registered with this account number";
        }

        if (soapException.Detail.SelectSingleNode("lic:MaintenanceFault", xmlnsManager) != null)
        {
          // Worked example: a detail holding both UnknownSourceIDFault and MaintenanceFault first
          // sets Code to 1, and this check then replaces it with 12, because the later check wins.
          error.Code = 12;
          error.Name = "Maintenance Error";
          error.Description = "The service is currently unavailable";
        }

        if (soapException.Detail.SelectSingleNode("lic:ClientCertificateFault", xmlnsManager) != null)
        {
          error.Code = 13;
          error.Name = "Client Certificate Error";
          // The text ties this fault to the Source ID and Source Version, which in the shown code
          // are sent only by GetSessionID.
          error.Description = "The client certificate is invalid for the given Source ID and Source Version";
        }

        if (soapException.Detail.SelectSingleNode("lic:CustomerAccountLockedFault", xmlnsManager) != null)
        {
          error.Code = 14;
          error.Name = "Customer Account Locked Error";
          error.Description = "One or more of the Serial Number, Customer ID and/or additional info (postcode) "
                            + "have been locked out";
        }

        if (soapException.Detail.SelectSingleNode("lic:IndirectSerialNumberFault", xmlnsManager) != null)
        {
          error.Code = 15;
          error.Name = "Indirect Serial Number Error";
          // Like every description here, this text is fixed in the mapper; nothing from the fault
          // element itself is copied into the Error.
          error.Description = "Serial number has not been assigned to another customer "
                            + "(indirect serial number but no customer ID supplied)";

        }

        if (soapException.Detail.SelectSingleNode("lic:ConstraintViolationFault", xmlnsManager) != null)
        {
          error.Code = 16;
          error.Name = "Constraint Violation Error";
          // Code 16 is the highest code that is tested in order before the last check. Code 17
          // follows, and then the GeneralFault check can override either of them.
          error.Description = "Serial Locked exception (mapped from a backend system)";
        }

        if (soapException.Detail.SelectSingleNode("lic:CustomerNotVerifiedFault", xmlnsManager) != null)
        {
          // This is the last specific fault. If it matches, Code becomes 17, and the next check
          // then changes it only if a GeneralFault element is also present.
          error.Code = 17;
          error.Name = "Customer Not Verified Error";
          error.Description = "The email address for the supplied Passport ID has not been verified by the customer";
        }

        // This check also catches any fault that matched none of the above, because Code is still
        // 0. Code 18 therefore covers both GeneralFault and unrecognised faults.
        if (soapException.Detail.SelectSingleNode("lic:GeneralFault", xmlnsManager) != null || 
            error.Code == 0)
        {
          // Worked cases: a detail with only CustomerNotVerifiedFault gives 17 and skips this
          // block. A detail with only GeneralFault gives 18. An empty detail gives 18 through the
          // Code 0 test. A detail with both CustomerNotVerifiedFault and GeneralFault gives 18,
          // because GeneralFault overrides every earlier match.
          error.Code = 18;
          error.Name = "General Error";
          error.Description = "A problem has occurred";
        }
      }

      // Logs the chosen code and name at error level, so each mapped fault leaves two error-level
      // lines besides the caller's own SOAP exception line.
      _log.Error(string.Format("Leaving  {0}. Created SLS Error {1} ({2})", methodName, error.Code, error.Name));
      return error;
    }
    #endregion

    #region Methods

    #region GetSessionID
    /// <summary>
    /// Opens a session. On success sessionID holds the service's value and error is null. On a SOAP
    /// fault it returns false, an empty sessionID and a mapped Error.
    /// </summary>
    public bool GetSessionID(string locale,
                             string sourceID,
                             string sourceVersion,
                             string customerIdentifier,
                             string softwareSerialNumber,
                             QuaviTia.SubscriptionLicenceService.Property[] additionalInfo,
                             out string sessionID,
                             out Error error)
    {
      string methodName = "GetSessionID";
      _log.Debug(string.Format("Entering {0}", methodName));

      // Result starts false and becomes true only after the proxy returns without throwing.
      bool result = false;

      // Error is set before the try block, so the success path leaves it null. sessionID is not
      // set here: each path that returns assigns it, and any exception other than SoapException
      // leaves the method without returning.
      error = null;

      // Local time is truncated to whole seconds. For example, 10:15:42.873 is sent as 10:15:42.
      DateTime currentDateTime = DateTime.Now;
      // Besides dropping the fraction of a second, building a new DateTime from its parts gives a
      // Kind of Unspecified rather than the Local Kind that DateTime.Now carries.
      DateTime clientDateTime = new DateTime(currentDateTime.Year,
                                             currentDateTime.Month,
                                             currentDateTime.Day,
                                             currentDateTime.Hour,
                                             currentDateTime.Minute,
                                             currentDateTime.Second);
      
      try
      {
        // The request object is filled field by field from the arguments. additionalInfo is passed
        // by reference without being copied, so the logged properties are the same objects that
        // are sent.
        QuaviTia.SubscriptionLicenceService.GetSessionID GetSessionIDParameters = new QuaviTia.SubscriptionLicenceService.GetSessionID();
        GetSessionIDParameters.Locale = locale;
        GetSessionIDParameters.SourceID = sourceID;
        GetSessionIDParameters.SourceVersion = sourceVersion;
        GetSessionIDParameters.CustomerID = customerIdentifier;
        GetSessionIDParameters.SerialNumber = softwareSerialNumber;
        GetSessionIDParameters.AdditionalInfo = additionalInfo;                
        GetSessionIDParameters.ClientDateTime = clientDateTime;

        StringBuilder sb = new StringBuilder("Calling GetSessionID web service with the following parameters:");
        // The {0,30} format right-aligns each label in 30 characters. For example, "CustomerID"
        // has 10 characters and so is preceded by 20 spaces, which lines up the colons of all
        // labels.
        sb.AppendFormat("\n {0,30} : {1}", "CustomerID", customerIdentifier);
        sb.AppendFormat("\n {0,30} : {1}", "SerialNumber", softwareSerialNumber);
        sb.AppendFormat("\n {0,30} : {1}", "SourceID", sourceID);
        sb.AppendFormat("\n {0,30} : {1}", "SourceVersion", sourceVersion);
        sb.AppendFormat("\n {0,30} : {1}", "Locale", locale);
        // The logged time uses the same truncated value that goes into the request, in 24-hour
        // form, so the log matches what was sent.
        sb.AppendFormat("\n {0,30} : {1}", "ClientDateTime", clientDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
        // Logs each property as "name [value]". A null array is sent as null and simply not
        // logged.
        if (additionalInfo != null)
        {
          sb.AppendFormat("\n {0, 30} :", "Additional Info");
          foreach (QuaviTia.SubscriptionLicenceService.Property p in additionalInfo)
          {
            // {0, 40} right-aligns property names in 40 characters, so they sit to the right of
            // the 30-character labels. A null element in the array throws NullReferenceException
            // here, before the service is called, and that exception is not caught.
            sb.AppendFormat("\n {0, 40} [{1}]", p.Name, p.Value);
          }
        }

        // The parameter dump is written at info level before the remote call, so it appears in the
        // log even when the call then faults.
        _log.Info(sb.ToString());

        // Only SoapException is caught, so timeouts and network failures propagate to the caller.
        QuaviTia.SubscriptionLicenceService.GetSessionIDResponse resp = _service.GetSessionID(GetSessionIDParameters);

        // Success means only that the proxy returned without a SOAP fault. The response content is
        // not checked before result is set.
        result = true;

        // The session ID is taken from the response as it is, with no check for null or empty.
        sessionID = resp.SessionID;

        _log.Info(string.Format("{0} - sessionID returned from web service: {1}", methodName, sessionID));
      }
      catch (SoapException soapEx)
      {
        _log.Error(string.Format("{0} - SOAP exception: {1}", methodName, soapEx.Message));

        result = false;

        // On a fault, callers get an empty string rather than null, so they can use the value
        // without a null check and rely on the false result instead.
        sessionID = string.Empty;

        // The mapped Error is the only channel for fault details; the exception itself is only
        // logged and then discarded.
        error = TransformSoapExceptionIntoError(soapEx);
      }

      _log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, result));

      return result;
    }

    #endregion

    #region CloseSession
    /// <summary>
    /// Closes the session. On a fault it returns false with a mapped Error.
    /// </summary>
    public bool CloseSession(string sessionID, out Error error)
    {
      string methodName = "CloseSession";
      _log.Debug(string.Format("Entering {0}", methodName));

      bool result = false;

      // Error is assigned before the try block, which satisfies the out-parameter rule on every
      // path and leaves it null on success.
      error = null;

      try
      {
        QuaviTia.SubscriptionLicenceService.CloseSession closeSessionParam = new QuaviTia.SubscriptionLicenceService.CloseSession();
        closeSessionParam.SessionID = sessionID;

        _log.Info(string.Format("Calling CloseSession web service for sessionID {0}", sessionID));
        // The proxy's return value is ignored; a normal return is treated as a closed session.
        _service.CloseSession(closeSessionParam);

        result = true;
      }
      catch (SoapException soapEx)
      {
        _log.Error(string.Format("{0} - SOAP exception: {1}", methodName, soapEx.Message));
        // result keeps its initial false here. Unlike the other operations, this catch block does
        // not assign result again.
        error = TransformSoapExceptionIntoError(soapEx);
      }

      _log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, result));

      return result;
    }

    #endregion

    #region GetCustomerEntitlement
    /// <summary>
    /// Returns true only when the call succeeds and the signed payload decodes. A decode failure
    /// gives false with error code 100 and an empty entitlement.
    /// </summary>
    public bool GetCustomerEntitlement(string sessionID, 
                                       string installationHardwareSignature,
                                       QuaviTia.SubscriptionLicenceService.Property[] properties,
                                       out string entitlement,
                                       out Error error)
    {
      string methodName = "GetCustomerEntitlement";
      _log.Debug(string.Format("Entering {0}", methodName));

      // Neither out parameter is assigned before the try block. On success both come from the
      // decoder's out parameters, and on a fault the catch block sets them.
      bool result = false;

      try
      {
        QuaviTia.SubscriptionLicenceService.GetCustomerEntitlement getCustomerEntitlementParam = new QuaviTia.SubscriptionLicenceService.GetCustomerEntitlement();
        getCustomerEntitlementParam.SessionID = sessionID;
        getCustomerEntitlementParam.HardwareSignature = installationHardwareSignature;
        getCustomerEntitlementParam.Properties = properties;

        StringBuilder sb = new StringBuilder("Calling GetCustomerEntitlement web service with the following parameters:");
        sb.AppendFormat("\n {0,30} : {1}", "SessionID", sessionID);
        sb.AppendFormat("\n {0,30} : {1}", "Hardware Signature", installationHardwareSignature);
        if (properties != null)
        {
          sb.AppendFormat("\n {0, 30} :", "Properties");
          foreach (QuaviTia.SubscriptionLicenceService.Property p in properties)
          {
            sb.AppendFormat("\n {0, 40} [{1}]", p.Name, p.Value);
          }
        }

        _log.Info(sb.ToString());

        // Only the signed entitlement payload of the response is used. It goes straight to the
        // decoder below.
        QuaviTia.SubscriptionLicenceService.GetCustomerEntitlementResponse resp = _service.GetCustomerEntitlement(getCustomerEntitlementParam);

        // The result and error come from the decoder, so a successful call can still report
        // failure here.
        result = _base64EncodingHelper.Decode(resp.SignedEntitlements, out entitlement, out error);

        // The whole decoded entitlement is written at debug level.
        _log.Debug(string.Format("{0} - Entitlement document returned from web service:\n{1}", methodName, entitlement));
      }
      catch (SoapException soapEx)
      {
        _log.Error(string.Format("{0} - SOAP exception: {1}", methodName, soapEx.Message));

        result = false;

        // As in GetSessionID, a fault gives an empty string and not null for the document.
        entitlement = string.Empty;

        error = TransformSoapExceptionIntoError(soapEx);
      }

      _log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, result));

      return result;
    }

    #endregion

    #region RegisterSoftwareInstallation
    /// <summary>
    /// Registers an installation. registrationDate is sent truncated to whole seconds, in the same
    /// way as the client time in GetSessionID.
    /// </summary>
    public bool RegisterSoftwareInstallation(string sessionID,
                                             DateTime registrationDate,
                                             string softwareSerialNumber,
                                             string softwareProductIdentifier,
                                             string softwareVersionNumber,
                                             string installationHardwareSignature,
                                             QuaviTia.SubscriptionLicenceService.Property[] properties,
                                             out Error error)
    {
      string methodName = "RegisterSoftwareInstallation";
      _log.Debug(string.Format("Entering {0}", methodName));

      // result stays false unless the service call returns, and error is set in both the try and
      // the catch branch.
      bool result = false;

      //First truncate the registrationDate as we don't want any of the millisecond precision
      DateTime dateTime = new DateTime(registrationDate.Year,
                                       registrationDate.Month,
                                       registrationDate.Day,
                                       registrationDate.Hour,
                                       registrationDate.Minute,
                                       registrationDate.Second);

      try
      {
        // The request takes the truncated time and not the caller's original value, so any
        // fraction of a second never reaches the service.
        QuaviTia.SubscriptionLicenceService.RegisterSoftwareInstallation registerSoftwareParam = new QuaviTia.SubscriptionLicenceService.RegisterSoftwareInstallation();
        registerSoftwareParam.SessionID = sessionID;
        registerSoftwareParam.RegistrationDate = dateTime;
        registerSoftwareParam.SerialNumber = softwareSerialNumber;
        registerSoftwareParam.SoftwareID = softwareProductIdentifier;
        registerSoftwareParam.VersionID = softwareVersionNumber;
        registerSoftwareParam.HardwareSignature = installationHardwareSignature;
        registerSoftwareParam.Properties = properties;

        StringBuilder sb = new StringBuilder("Calling RegisterSoftwareInstallation web service with the following parameters:");
        sb.AppendFormat("\n {0,30} : {1}", "SessionID", sessionID);
        sb.AppendFormat("\n {0,30} : {1}", "Serial Number", softwareSerialNumber);
        sb.AppendFormat("\n {0,30} : {1}", "Software ID", softwareProductIdentifier);
        sb.AppendFormat("\n {0,30} : {1}", "Version Number", softwareVersionNumber);
        // The logged registration date is the truncated value, so the log line matches the date
        // that is sent.
        sb.AppendFormat("\n {0,30} : {1}", "Registration Date", dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
        sb.AppendFormat("\n {0,30} : {1}", "Hardware Signature", installationHardwareSignature);

        if (properties != null)
        {
          sb.AppendFormat("\n {0, 30} :", "Properties");
          foreach (QuaviTia.SubscriptionLicenceService.Property p in properties)
          {
            sb.AppendFormat("\n {0, 40} [{1}]", p.Name, p.Value);
          }
        }

        _log.Info(sb.ToString());

        // The response, if any, is not read. Completing without a SOAP fault is the whole success
        // test.
        _service.RegisterSoftwareInstallation(registerSoftwareParam);

        result = true;

        // Error is cleared only after the call succeeds. On the fault path, the catch block
        // assigns it instead.
        error = null;
      }
      catch (SoapException soapEx)
      {
        _log.Error(string.Format("{0} - SOAP exception: {1}", methodName, soapEx.Message));

        result = false;

        error = TransformSoapExceptionIntoError(soapEx);
      }

      _log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, result));

      return result;
    }
    #endregion

    #region UnregisterSoftwareInstallation
    /// <summary>
    /// Unregisters an installation. hardwareID is sent as the request's HardwareSignature.
    /// </summary>
    public bool UnregisterSoftwareInstallation(string sessionID,
                                               string softwareSerialNumber,
                                               string softwareProductIdentifier,
                                               string softwareVersionNumber,
                                               string hardwareID,
                                               QuaviTia.SubscriptionLicenceService.Property[] properties,
                                               out Error error)
    {
      string methodName = "UnregisterSoftwareInstallation";
      _log.Debug(string.Format("Entering {0}", methodName));

      // The same pattern as registration: false by default, true only after the proxy call
      // completes.
      bool result = false;

      try
      {
        // The request mirrors the registration fields except for the date, which is not sent for
        // an unregistration.
        QuaviTia.SubscriptionLicenceService.UnregisterSoftwareInstallation unregisterSoftwareParam = new QuaviTia.SubscriptionLicenceService.UnregisterSoftwareInstallation();
        unregisterSoftwareParam.SessionID = sessionID;
        unregisterSoftwareParam.SerialNumber = softwareSerialNumber; ;
        unregisterSoftwareParam.SoftwareID = softwareProductIdentifier;
        unregisterSoftwareParam.VersionID = softwareVersionNumber;
        unregisterSoftwareParam.HardwareSignature = hardwareID;
        unregisterSoftwareParam.Properties = properties;

        StringBuilder sb = new StringBuilder("Calling UnregisterSoftwareInstallation web service with the following parameters:");
        sb.AppendFormat("\n {0,30} : {1}", "SessionID", sessionID);
        sb.AppendFormat("\n {0,30} : {1}", "Serial Number", softwareSerialNumber);
        sb.AppendFormat("\n {0,30} : {1}", "Software ID", softwareProductIdentifier);
        sb.AppendFormat("\n {0,30} : {1}", "Version Number", softwareVersionNumber);
        sb.AppendFormat("\n {0,30} : {1}", "Hardware Signature", hardwareID);
        if (properties != null)
        {
          sb.AppendFormat("\n {0, 30} :", "Properties");
          foreach (QuaviTia.SubscriptionLicenceService.Property p in properties)
          {
            sb.AppendFormat("\n {0, 40} [{1}]", p.Name, p.Value);
          }
        }

        _log.Info(sb.ToString());

        // As with registration, the result of the call is ignored and only a SOAP fault counts as
        // failure.
        _service.UnregisterSoftwareInstallation(unregisterSoftwareParam);

        result = true;

        error = null;
      }
      catch (SoapException soapEx)
      {
        _log.Error(string.Format("{0} - SOAP exception: {1}", methodName, soapEx.Message));

        result = false;

        // The mapped Error reports the fault, and any non-SOAP exception escapes to the caller as
        // usual.
        error = TransformSoapExceptionIntoError(soapEx);
      }

      _log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, result));

      return result;
    }

    #endregion

    #region GetSoftwareInstallations
    /// <summary>
    /// Same contract as GetCustomerEntitlement, applied to the list of installations.
    /// </summary>
    public bool GetSoftwareInstallations(string sessionID,
                                         string softwareSerialNumber,
                                         string softwareProductIdentifier,
                                         string softwareVersionNumber,
                                         out string softwareInstallations,
                                         out Error error)
    {
      string methodName = "GetSoftwareInstallations";
      _log.Debug(string.Format("Entering {0}", methodName));

      bool result = false;

      try
      {
        // This request has no Properties field set, and no property array is accepted or logged
        // for this operation.
        QuaviTia.SubscriptionLicenceService.GetSoftwareInstallations getSoftwareInstallationsParam = new QuaviTia.SubscriptionLicenceService.GetSoftwareInstallations();
        getSoftwareInstallationsParam.SessionID = sessionID;
        getSoftwareInstallationsParam.SerialNumber = softwareSerialNumber;
        getSoftwareInstallationsParam.SoftwareID = softwareProductIdentifier;
        getSoftwareInstallationsParam.VersionID = softwareVersionNumber;

        StringBuilder sb = new StringBuilder("Calling GetSoftwareInstallations web service with the following parameters:");
        sb.AppendFormat("\n {0,30} : {1}", "SessionID", sessionID);
        sb.AppendFormat("\n {0,30} : {1}", "Serial Number", softwareSerialNumber);
        sb.AppendFormat("\n {0,30} : {1}", "Software ID", softwareProductIdentifier);
        sb.AppendFormat("\n {0,30} : {1}", "Version Number", softwareVersionNumber);

        _log.Info(sb.ToString());

        // The installations list comes back signed and is decoded the same way as the entitlement
        // document.
        QuaviTia.SubscriptionLicenceService.GetSoftwareInstallationsResponse resp = _service.GetSoftwareInstallations(getSoftwareInstallationsParam);

        // Decode sets both softwareInstallations and error. Its bool becomes the return value, so
        // a successful call can still return false when decoding fails.
        result = _base64EncodingHelper.Decode(resp.SignedSoftwareInstallations, out softwareInstallations, out error);

        // The decoded installations document is written in full at debug level, after decoding and
        // whether or not decoding succeeded.
        _log.Debug(string.Format("{0} - Installations document returned from web service:\n{1}", methodName, softwareInstallations));

        // This returns early, so the "Leaving" debug line is written only on the fault path.
        return result;
      }
      catch (SoapException soapEx)
      {
        _log.Error(string.Format("{0} - SOAP exception: {1}", methodName, soapEx.Message));

        result = false;

        error = TransformSoapExceptionIntoError(soapEx);

        // The empty string is assigned after the fault mapping. The order does not matter, because
        // the mapper does not read this value.
        softwareInstallations = string.Empty;
      }

      _log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, result));

      return result;
    }

    #endregion

    #region NotifyLicenceInfringement
    /// <summary>
    /// Reports an infringement. The code and details are passed through unchanged.
    /// </summary>
    public bool NotifyLicenceInfringement(string sessionID,
                                          string softwareSerialNumber,
                                          string softwareProductIdentifier,  
                                          string softwareVersionNumber,
                                          string hardwareID,
                                          string infringementCode,
                                          string infringementDetails,
                                          QuaviTia.SubscriptionLicenceService.Property[] properties,
                                          out Error error)
    {
      string methodName = "NotifyLicenceInfringement";
      _log.Debug(string.Format("Entering {0}", methodName));

      // The usual pattern: false by default, with error assigned in both the success and the fault
      // branch.
      bool result = false;

      try
      {
        QuaviTia.SubscriptionLicenceService.NotifyLicenceInfringement notifyLicenceInfringementParam = new QuaviTia.SubscriptionLicenceService.NotifyLicenceInfringement();
        notifyLicenceInfringementParam.SessionID = sessionID;
        notifyLicenceInfringementParam.SerialNumber = softwareSerialNumber;
        // The infringement code and details are plain strings. Neither is checked or parsed before
        // it is sent or logged.
        notifyLicenceInfringementParam.InfringementCode = infringementCode;
        notifyLicenceInfringementParam.InfringementDetails = infringementDetails;
        notifyLicenceInfringementParam.SoftwareID = softwareProductIdentifier;
        notifyLicenceInfringementParam.VersionID = softwareVersionNumber;
        notifyLicenceInfringementParam.HardwareSignature = hardwareID;
        notifyLicenceInfringementParam.Properties = properties;

        StringBuilder sb = new StringBuilder("Calling NotifyLicenceInfringement web service with the following parameters:");
        sb.AppendFormat("\n {0,30} : {1}", "SessionID", sessionID);
        sb.AppendFormat("\n {0,30} : {1}", "Serial Number", softwareSerialNumber);
        sb.AppendFormat("\n {0,30} : {1}", "Software ID", softwareProductIdentifier);
        sb.AppendFormat("\n {0,30} : {1}", "Version Number", softwareVersionNumber);
        sb.AppendFormat("\n {0,30} : {1}", "Hardware Signature", hardwareID);
        sb.AppendFormat("\n {0,30} : {1}", "Infringement Code", infringementCode);
        sb.AppendFormat("\n {0,30} : {1}", "Infringement Details", infringementDetails);

        if (properties != null)
        {
          sb.AppendFormat("\n {0, 30} :", "Properties");
          foreach (QuaviTia.SubscriptionLicenceService.Property p in properties)
          {
            sb.AppendFormat("\n {0, 40} [{1}]", p.Name, p.Value);
          }
        }

        _log.Info(sb.ToString());

        // The return value is ignored; the report counts as delivered once no SOAP fault is
        // thrown.
        _service.NotifyLicenceInfringement(notifyLicenceInfringementParam);

        result = true;

        error = null;
      }
      catch (SoapException soapEx)
      {
        _log.Error(string.Format("{0} - SOAP exception: {1}", methodName, soapEx.Message));

        result = false;

        // Fault mapping is the same as in the other operations, so an infringement report can fail
        // with any of codes 1 to 18.
        error = TransformSoapExceptionIntoError(soapEx);
      }

      _log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, result));

      return result;
    }

    #endregion

    #region Method Not Supported

    /// <summary>
    /// Always returns false with a null error and a null entitlement. Callers cannot tell this
    /// apart from a fault by the error alone.
    /// </summary>
    public bool RegisterCustomerAndSoftware(string sourceID,
                                            string sourceVersion,
                                            string companyName,
                                            string companyAddressStreet1,
                                            string companyAddressStreet2,
                                            string companyAddressTown,
                                            string companyAddressCounty,
                                            string companyAddressCountry,
                                            string companyAddressPostcode,
                                            string primaryContactPassportID,
                                            string primaryContactPassportPassword,
                                            string primaryContactTitle, 
                                            string primaryContactForename,
                                            string primaryContactMiddleInitial,
                                            string primaryContactSurname,
                                            string primaryContactTelephoneNumber,
                                            string primaryContactMobileNumber,
                                            string primaryContactFacsimileNumber,
                                            string primaryContactEmailAddress,
                                            QuaviTia.SubscriptionLicenceService.Property[] customerProperties,
                                            string installationHardwareSignature,
                                            QuaviTia.SubscriptionLicenceService.Property[] softwareProperties,
                                            string softwareSerialNumber,
                                            string softwareProductIdentifier,    
                                            string softwareVersionNumber,
                                            out string entitlement, 
                                            out Error error)
    {
      string methodName = "RegisterCustomerAndSoftware";
      // Logs a warning only. None of the many arguments is read or logged, so customer and
      // password values never reach the log.
      _log.Warn(string.Format("Entering {0} *** NOT SUPPORTED ***", methodName));

      // The outputs are null rather than empty strings, unlike the fault paths elsewhere, which
      // return string.Empty.
      entitlement = null;

      error = null;

      // Returns false without calling the service, so the proxy is never touched and no Error is
      // produced.
      return false;
    }

    /// <summary>
    /// Same as above: always false, with a null error and a null entitlement.
    /// </summary>
    public bool RegisterSoftware(string sessionID,
                                 string installationHardwareSignature,
                                 string softwareSerialNumber,
                                 string softwareProductIdentifier,
                                 string softwareVersionNumber,
                                 QuaviTia.SubscriptionLicenceService.Property[] properties,
                                 out string entitlement,
                                 out Error error)
    {
      string methodName = "RegisterSoftware";
      // Warning-level entry only. There is no matching Leaving log line, because the method
      // returns at once.
      _log.Warn(string.Format("Entering {0} *** NOT SUPPORTED ***", methodName));

      error = null;

      entitlement = null;

      // Every call gives the same result, false, whatever the arguments, and no remote request is
      // made.
      return false;
    }


    #endregion

    #endregion
  }
}
