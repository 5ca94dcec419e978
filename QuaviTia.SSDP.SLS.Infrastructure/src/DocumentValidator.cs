using Org.BouncyCastle.X509;
using QuaviTia.SSDP.SLS.Core;
using System;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;


namespace QuaviTia.SSDP.SLS.Infrastructure
{
	/// <summary>
	/// Validates the 
	/// - signature on a signed entitlement or commit response document
	/// - hardware signature of an entitlement against the device descriptor
	/// - date range on an entitlement
	/// </summary>
	internal class DocumentValidator : IDocumentValidator
	{
		/// <summary>
		/// Days before expiry at which IsEntitlementDateRangeExpiring starts returning true;
		/// compared against whole days only.
		/// </summary>
		private const int EXPIRY_WINDOW_DAYS = 14;

		private readonly static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(DocumentValidator));
		private ICertificateService _certificateService;
		private DeviceDescriptor _deviceDescriptor;

		internal DocumentValidator(ICertificateService certificateService, DeviceDescriptor deviceDescriptor)
		{
			var methodName = "Constructor";
			_log.Debug(string.Format("Entering {0}", methodName));

			this._certificateService = certificateService;
			this._deviceDescriptor = deviceDescriptor;

			_log.Debug(string.Format("Leaving  {0}", methodName));
		}

		#region Private methods

		/// <summary>
		/// Validates the signature on an 'signed entitlement' document or a 'commit response' document
		/// </summary>
		/// <param name="xmlDocument">The signed entitlement or commit response xml</param>
		/// <returns>The state of the document's signature</returns>
		private DocumentState Validate(XmlDocument xmlDocument)
		{
			var methodName = MethodInfo.GetCurrentMethod().Name;
			_log.Debug(string.Format("Entering {0}", methodName));

			try
			{
				// Searches the whole document in the XML-DSig namespace, so a Signature element
				// nested anywhere counts towards the one-signature rule.
				XmlNodeList nodeList = xmlDocument.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
				if (nodeList.Count <= 0)
				{
					_log.Warn(string.Format("{0} - Returning {1}", methodName, DocumentState.DocumentCertificateNotPresent));
					return DocumentState.DocumentCertificateNotPresent;
				}
				// More than one signature is refused outright rather than checking just the first,
				// so a second signature cannot sit beside the checked one.
				if (nodeList.Count >= 2)
				{
					_log.Warn(string.Format("{0} - Returning {1}", methodName, DocumentState.DocumentMuliptleCertificatesPresent));
					return DocumentState.DocumentMuliptleCertificatesPresent;
				}
				XmlElement xmlElement = (XmlElement)nodeList[0];

				SignedXml signedXml = new SignedXml(xmlDocument);
				signedXml.LoadXml(xmlElement);

				// The certificate comes from the document's own KeyInfo; a missing KeyInfo,
				// X509Data or X509Certificate element throws a NullReferenceException and the
				// outer catch returns DocumentUnknownError.
				X509Certificate2 x509Certificate2 = new X509Certificate2(Convert.FromBase64String(xmlElement["KeyInfo"]["X509Data"]["X509Certificate"].InnerText));

				// The certificate from the certificate service is the trust anchor; the embedded
				// certificate is only accepted if that certificate signed it.
				X509Certificate2 commitCertificate = _certificateService.GetSignatureCertificate();

				X509ChainPolicy x509ChainPolicy = new X509ChainPolicy();
				x509ChainPolicy.RevocationMode = X509RevocationMode.Online;
				x509ChainPolicy.ExtraStore.Add(commitCertificate);
				x509ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority | X509VerificationFlags.IgnoreEndRevocationUnknown;

				X509Chain x509Chain = new X509Chain(false);
				x509Chain.ChainPolicy = x509ChainPolicy;

				X509CertificateParser certificateParser = new X509CertificateParser();
				// Both certificates are parsed with BouncyCastle so Verify below can check the
				// embedded certificate's signature against the service certificate's public key.
				Org.BouncyCastle.X509.X509Certificate bouncyCommitCertificate = certificateParser.ReadCertificate(commitCertificate.RawData);
				Org.BouncyCastle.X509.X509Certificate bouncyDocumentCertificate = certificateParser.ReadCertificate(x509Certificate2.RawData);

				try
				{
					// Throws if the embedded certificate was not signed by the service
					// certificate's key; the inner catch maps that to DocumentCertificateInvalid, not DocumentSignatureInvalid.
					bouncyDocumentCertificate.Verify(bouncyCommitCertificate.GetPublicKey());

					// Check the signature on the document
					if (x509Certificate2.PublicKey != null && x509Certificate2.PublicKey.Key != null)
					{
						// Runs only after the issuer check passes, so DocumentSignatureValid needs both a trusted
						// signing certificate and an intact XML signature over the document.
						if (!signedXml.CheckSignature(x509Certificate2.PublicKey.Key))
						{
							_log.Warn(string.Format("{0} - Returning {1}", methodName, DocumentState.DocumentSignatureInvalid));
							return DocumentState.DocumentSignatureInvalid;
						}
					}
					else
					{
						_log.Warn(string.Format("{0} - No public key found, returning {1}", methodName, DocumentState.DocumentSignatureInvalid));
						return DocumentState.DocumentSignatureInvalid;
					}
				}
				catch (Exception ex)
				{
					// Any exception from Verify or CheckSignature lands here, so an error inside
					// CheckSignature is also reported as DocumentCertificateInvalid.
					_log.Warn(string.Format("{0} - Caught exception. Returning {1}:", methodName, DocumentState.DocumentCertificateInvalid), ex);
					return DocumentState.DocumentCertificateInvalid;
				}
			}
			catch (Exception ex)
			{
				// Covers failures before the inner try, such as a malformed KeyInfo, bad Base64 or
				// a certificate service error.
				_log.Warn(string.Format("{0} - Caught exception. Returning {1}:", methodName, DocumentState.DocumentUnknownError), ex);
				return DocumentState.DocumentUnknownError;
			}

			_log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, DocumentState.DocumentSignatureValid));
			return DocumentState.DocumentSignatureValid;
		}

		#endregion Private methods

		#region Public methods

		/// <summary>
		/// Check the entitlement document signature
		/// </summary>
		public bool IsDocumentSignatureValid(XmlDocument xmlDocument)
		{
			var methodName = MethodInfo.GetCurrentMethod().Name;
			_log.Debug(string.Format("Entering {0}", methodName));

			// Only DocumentSignatureValid counts; every other state gives false.
			bool isSignatureValid = Validate(xmlDocument) == DocumentState.DocumentSignatureValid;

			_log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, isSignatureValid));
			return isSignatureValid;
		}

		/// <summary>
		/// Check the hardware signature in the device descriptor matches that in the entitlement
		/// </summary>
		public bool IsEntitlementHardwareSignatureValid(ISLSEntitlement entitlement)
		{
			var methodName = MethodInfo.GetCurrentMethod().Name;
			_log.Debug(string.Format("Entering {0}", methodName));

			// null or empty would be invalid i.e. false
			bool hardwareSigValid = false;

			// Check that the hardware signature matches
			if (!string.IsNullOrEmpty(entitlement.HardwareSignature))
			{
				string entitlementHardwareSignature = entitlement.HardwareSignature;
				string machineHardwareSignature = _deviceDescriptor.HardwareSignature;
				// Ordinal, case-sensitive string comparison; an entitlement from another machine
				// or with different casing fails.
				if (entitlementHardwareSignature == machineHardwareSignature)
				{
					hardwareSigValid = true;
				}
				else
				{
					_log.Warn(string.Format(
						"{0} - Entitlement hardware signature [{1}] doesn't match the current machine [{2}]",
						methodName, entitlementHardwareSignature, machineHardwareSignature));
				}
			}
			else
			{
				_log.Warn(string.Format("{0} - No HardwareSignature in entitlement document", methodName));
			}

			_log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, hardwareSigValid));
			return hardwareSigValid;
		}

		/// <summary>
		/// Check the date range of the entitlement to see if it's valid
		/// </summary>
		public bool IsEntitlementDateRangeValid(ISLSEntitlement entitlement)
		{
			var methodName = MethodInfo.GetCurrentMethod().Name;
			_log.Debug(string.Format("Entering {0}", methodName));

			bool dateRangeValid = false;

			DateTime expiryDate = entitlement.ExpiryDate;
			_log.Debug(string.Format("{0} - Entitlement expiry date = {1}", methodName, entitlement.ExpiryDate));

			// Strict comparison against local time, so an entitlement expiring exactly now is
			// already invalid.
			dateRangeValid = entitlement.ExpiryDate > DateTime.Now;

			_log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, dateRangeValid));
			return dateRangeValid;
		}

		/// <summary>
		/// Check the date range of the entitlement to see if it's within the 'expiry window'
		/// </summary>
		public bool IsEntitlementDateRangeExpiring(ISLSEntitlement entitlement)
		{
			var methodName = MethodInfo.GetCurrentMethod().Name;
			_log.Debug(string.Format("Entering {0}", methodName));

			// Default to expiring
			bool dateRangeExpiring = true;

			DateTime expiryDate = entitlement.ExpiryDate;
			_log.Debug(string.Format("{0} - Entitlement expiry date = {1}", methodName, entitlement.ExpiryDate));

			// Negative once expired, so an expired entitlement also counts as expiring.
			TimeSpan expiryDiff = entitlement.ExpiryDate.Subtract(DateTime.Now);
			// TimeSpan.Days truncates toward zero: 13 days 23 hours gives 13 and is expiring, 14
			// days 1 hour gives 14 and is not.
			dateRangeExpiring = expiryDiff.Days < EXPIRY_WINDOW_DAYS;

			_log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, dateRangeExpiring));
			return dateRangeExpiring;
		}

		/// <summary>
		/// Check whether the system date lies before the issued date of the entitlement
		/// </summary>
		public bool IsSystemDateInvalid(ISLSEntitlement entitlement)
		{
			var methodName = MethodInfo.GetCurrentMethod().Name;
			_log.Debug(string.Format("Entering {0}", methodName));

			bool systemDateInvalid = false;

			DateTime timeOfIssue = entitlement.IssuedDate;
			_log.Debug(string.Format("{0} - Entitlement issued date = {1}", methodName, entitlement.IssuedDate));

			// Negative when the clock is before the issue date.
			TimeSpan timeDiff = DateTime.Now.Subtract(entitlement.IssuedDate);
			// Allows up to one day of slack for time zones and clock drift: 1 day 20 hours before
			// issue gives Days = -1 and passes, 2 days before gives -2 and is flagged.
			systemDateInvalid = timeDiff.Days < -1;

			_log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, systemDateInvalid));
			return systemDateInvalid;
		}

		#endregion Public methods
	}
}
