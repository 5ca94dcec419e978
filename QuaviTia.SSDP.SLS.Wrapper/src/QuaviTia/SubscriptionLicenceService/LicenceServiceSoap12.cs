// The client of the subscription licence web service (SOAP 1.2, document/literal), in the form
// that adding the service as a web reference gives: one method per operation, each taking the
// operation's request document and returning its response document.
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace QuaviTia.SSDP.SLS.Wrapper.QuaviTia.SubscriptionLicenceService
{
  [WebServiceBinding(Name = "LicenceServiceSoap12", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class LicenceServiceSoap12 : SoapHttpClientProtocol
  {
    /// <summary>
    /// The constructor only switches the protocol to SOAP 1.2. SoapHttpClientProtocol otherwise
    /// sends SOAP 1.1, whose envelope and content type differ from the 1.2 binding named on the
    /// class.
    /// </summary>
    public LicenceServiceSoap12()
    {
      SoapVersion = SoapProtocolVersion.Soap12;
    }

    /// <summary>
    /// Empty SOAP action, literal use and bare parameters: the request document is itself the body
    /// element, named GetSessionID in the licence namespace, with no wrapper around it. Every
    /// operation below follows the same pattern.
    /// </summary>
    [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("GetSessionIDResponse", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
    public virtual GetSessionIDResponse GetSessionID([XmlElement("GetSessionID", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)] GetSessionID getSessionID)
    {
      // Invoke serializes the request document, posts it and reads the body back; a SOAP fault
      // from the service surfaces as a SoapException thrown here, not as a returned object.
      object[] results = Invoke("GetSessionID", new object[] { getSessionID });
      // Invoke puts the return value first and any out parameters after it; with none declared,
      // the response document is at index 0.
      return (GetSessionIDResponse)results[0];
    }

    /// <summary>
    /// Closing sends only the session id, and the response document has no members to read.
    /// </summary>
    [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("CloseSessionResponse", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
    public virtual CloseSessionResponse CloseSession([XmlElement("CloseSession", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)] CloseSession closeSession)
    {
      // The string passed to Invoke must match this method's name, since the client looks up the
      // method's SOAP attributes by that name.
      object[] results = Invoke("CloseSession", new object[] { closeSession });
      return (CloseSessionResponse)results[0];
    }

    /// <summary>
    /// Asks, within an open session, for the entitlement of one hardware signature.
    /// </summary>
    [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("GetCustomerEntitlementResponse", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
    public virtual GetCustomerEntitlementResponse GetCustomerEntitlement([XmlElement("GetCustomerEntitlement", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)] GetCustomerEntitlement getCustomerEntitlement)
    {
      object[] results = Invoke("GetCustomerEntitlement", new object[] { getCustomerEntitlement });
      // The entitlement comes back as the single string SignedEntitlements, which this client does
      // not parse.
      return (GetCustomerEntitlementResponse)results[0];
    }

    /// <summary>
    /// A registration carries a date as well as the serial number, product, version and hardware
    /// signature.
    /// </summary>
    [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("RegisterSoftwareInstallationResponse", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
    public virtual RegisterSoftwareInstallationResponse RegisterSoftwareInstallation([XmlElement("RegisterSoftwareInstallation", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)] RegisterSoftwareInstallation registerSoftwareInstallation)
    {
      object[] results = Invoke("RegisterSoftwareInstallation", new object[] { registerSoftwareInstallation });
      return (RegisterSoftwareInstallationResponse)results[0];
    }

    /// <summary>
    /// Unregistering sends the same identifying fields as registering, without the date.
    /// </summary>
    [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("UnregisterSoftwareInstallationResponse", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
    public virtual UnregisterSoftwareInstallationResponse UnregisterSoftwareInstallation([XmlElement("UnregisterSoftwareInstallation", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)] UnregisterSoftwareInstallation unregisterSoftwareInstallation)
    {
      object[] results = Invoke("UnregisterSoftwareInstallation", new object[] { unregisterSoftwareInstallation });
      return (UnregisterSoftwareInstallationResponse)results[0];
    }

    /// <summary>
    /// Lists installations by session, serial number, product and version; no hardware signature is
    /// sent.
    /// </summary>
    [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("GetSoftwareInstallationsResponse", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
    public virtual GetSoftwareInstallationsResponse GetSoftwareInstallations([XmlElement("GetSoftwareInstallations", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)] GetSoftwareInstallations getSoftwareInstallations)
    {
      object[] results = Invoke("GetSoftwareInstallations", new object[] { getSoftwareInstallations });
      return (GetSoftwareInstallationsResponse)results[0];
    }

    /// <summary>
    /// Infringement reports carry a code and free-text details along with the installation's
    /// identifying fields.
    /// </summary>
    [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("NotifyLicenceInfringementResponse", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
    public virtual NotifyLicenceInfringementResponse NotifyLicenceInfringement([XmlElement("NotifyLicenceInfringement", Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)] NotifyLicenceInfringement notifyLicenceInfringement)
    {
      object[] results = Invoke("NotifyLicenceInfringement", new object[] { notifyLicenceInfringement });
      return (NotifyLicenceInfringementResponse)results[0];
    }
  }

  [XmlType(Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class Property
  {
    /// <summary>
    /// Name of one extra item in an AdditionalInfo or Properties list. Unlike the operation
    /// documents, this pair is a named type in the licence namespace.
    /// </summary>
    public string Name { get; set; }

    public string Value { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class GetSessionID
  {
    /// <summary>
    /// Locale, source and version describe the calling client as the session is opened.
    /// </summary>
    public string Locale { get; set; }

    public string SourceID { get; set; }

    public string SourceVersion { get; set; }

    public string CustomerID { get; set; }

    public string SerialNumber { get; set; }

    /// <summary>
    /// IsNullable = false makes XmlSerializer leave out null entries instead of writing nil
    /// elements. A null array writes no AdditionalInfo element at all.
    /// </summary>
    [XmlArrayItem(IsNullable = false)]
    public Property[] AdditionalInfo { get; set; }

    /// <summary>
    /// ClientDateTime is a value type, so it is always serialized; left unset, it goes out as
    /// DateTime.MinValue.
    /// </summary>
    public System.DateTime ClientDateTime { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class GetSessionIDResponse
  {
    /// <summary>
    /// This id is what the other request documents take in their own SessionID field.
    /// </summary>
    public string SessionID { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class CloseSession
  {
    /// <summary>
    /// The only field of the close request; an id that was never issued is left to the service to
    /// handle.
    /// </summary>
    public string SessionID { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class CloseSessionResponse
  {
  }

  [XmlType(AnonymousType = true, Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class GetCustomerEntitlement
  {
    public string SessionID { get; set; }

    /// <summary>
    /// Identifies the installation whose entitlement is asked for.
    /// </summary>
    public string HardwareSignature { get; set; }

    /// <summary>
    /// As with AdditionalInfo, null properties are dropped from the serialized list.
    /// </summary>
    [XmlArrayItem(IsNullable = false)]
    public Property[] Properties { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class GetCustomerEntitlementResponse
  {
    public string SignedEntitlements { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class RegisterSoftwareInstallation
  {
    public string SessionID { get; set; }

    /// <summary>
    /// A non-nullable DateTime, so it is always sent, as DateTime.MinValue if never set.
    /// </summary>
    public System.DateTime RegistrationDate { get; set; }

    public string SerialNumber { get; set; }

    /// <summary>
    /// SoftwareID and VersionID name the product and its version, matching the fields of the same
    /// names in the other installation documents.
    /// </summary>
    public string SoftwareID { get; set; }

    public string VersionID { get; set; }

    /// <summary>
    /// HardwareSignature ties the registration to one machine.
    /// </summary>
    public string HardwareSignature { get; set; }

    [XmlArrayItem(IsNullable = false)]
    public Property[] Properties { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class RegisterSoftwareInstallationResponse
  {
  }

  [XmlType(AnonymousType = true, Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class UnregisterSoftwareInstallation
  {
    public string SessionID { get; set; }

    public string SerialNumber { get; set; }

    public string SoftwareID { get; set; }

    public string VersionID { get; set; }

    /// <summary>
    /// The hardware is identified by the same field name as in registration.
    /// </summary>
    public string HardwareSignature { get; set; }

    /// <summary>
    /// Null entries are left out, as in the other property lists.
    /// </summary>
    [XmlArrayItem(IsNullable = false)]
    public Property[] Properties { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class UnregisterSoftwareInstallationResponse
  {
  }

  [XmlType(AnonymousType = true, Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class GetSoftwareInstallations
  {
    public string SessionID { get; set; }

    public string SerialNumber { get; set; }

    public string SoftwareID { get; set; }

    /// <summary>
    /// No properties list is sent with this query, unlike registration and unregistration.
    /// </summary>
    public string VersionID { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class GetSoftwareInstallationsResponse
  {
    /// <summary>
    /// Like SignedEntitlements, the installation list arrives as one unparsed string.
    /// </summary>
    public string SignedSoftwareInstallations { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class NotifyLicenceInfringement
  {
    public string SessionID { get; set; }

    public string SerialNumber { get; set; }

    public string SoftwareID { get; set; }

    public string VersionID { get; set; }

    public string HardwareSignature { get; set; }

    /// <summary>
    /// InfringementCode and InfringementDetails are free strings here; this client neither checks
    /// nor limits their values.
    /// </summary>
    public string InfringementCode { get; set; }

    public string InfringementDetails { get; set; }

    /// <summary>
    /// Null entries are left out, as in the other property lists.
    /// </summary>
    [XmlArrayItem(IsNullable = false)]
    public Property[] Properties { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = SubscriptionLicenceServiceWrapper.LICENCE_NAMESPACE_URL)]
  public partial class NotifyLicenceInfringementResponse
  {
  }
}
