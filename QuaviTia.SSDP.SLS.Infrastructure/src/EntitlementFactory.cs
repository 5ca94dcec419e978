using QuaviTia.SSDP.SLS.Core;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace QuaviTia.SSDP.SLS.Infrastructure
{
	/// <summary>
	/// An implementation of IEntitlementFactory that creates entitlement
	/// objects and values from entitlement XML.
	/// </summary>
	internal class EntitlementFactory : IEntitlementFactory
	{
		private readonly static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(EntitlementFactory));

		private const string XPATH_ENTITLEMENT = "/SignedEntitlement/Entitlement";

		private const string XPATH_SERIAL = "/SignedEntitlement/Entitlement/Software/SoftwareSerialNumber";

		private const string XPATH_CUSTOMER = "/SignedEntitlement/Entitlement/CustomerIdentifier";
		private const string XPATH_PROPERTIES = "./Property";

		private const string ELEMENT_CUSTOMER = "CustomerIdentifier";
		private const string ELEMENT_ISSUED_DATE = "IssuedDate";
		private const string ELEMENT_EXPIRY_DATE = "ExpiryDate";
		private const string ELEMENT_HARDWARE_SIG = "HardwareSignature";
		private const string ELEMENT_NAME = "Name";
		private const string ELEMENT_VALUE = "Value";

		#region IEntitlementFactory

		/// <summary>
		/// Creates an entitlement object from an enitlement XML document
		/// </summary>
		public SLSEntitlement ToEntitlement(XmlDocument xmlDocument)
		{
			var methodName = MethodInfo.GetCurrentMethod().Name;
			_log.Debug(string.Format("Entering {0}", methodName));

			SLSEntitlement slsEntitlement = null;

			XmlNode entitlementNode = xmlDocument.SelectSingleNode(XPATH_ENTITLEMENT);
			if (entitlementNode != null)
			{
				// GetEntitlementSummary swallows its own errors, so a partly filled summary can
				// come back here.
				slsEntitlement = GetEntitlementSummary(entitlementNode);

				// create the software in the entitlement
				SoftwareFactory softwareFactory = new SoftwareFactory();
				// SoftwareFactory reads from absolute paths in the whole document, not from
				// entitlementNode; it throws if CustomerIdentifier or ExpiryDate is missing, and
				// that exception is not caught here.
				slsEntitlement.Software = softwareFactory.ToSoftware(xmlDocument);

				// Only Property elements directly under Entitlement are read here; software-level
				// properties are handled by SoftwareFactory.
				foreach (XmlNode xmlNode in entitlementNode.SelectNodes(XPATH_PROPERTIES))
				{
					SLSProperty propty = new SLSProperty();
					// A Property missing Name or Value throws a NullReferenceException that leaves
					// this method.
					propty.Name = xmlNode.SelectSingleNode(ELEMENT_NAME).InnerText;
					propty.Value = xmlNode.SelectSingleNode(ELEMENT_VALUE).InnerText;
					slsEntitlement.Properties.Add(propty);
				}
				_log.Info(string.Format("{0} - Parsed XML document into an SLSEntitlement object containing {1} SLSSoftware objects", methodName, slsEntitlement.Software.Count));
			}
			else
			{
				_log.Warn(string.Format("{0} - No {1} element in entitlement XML", methodName, XPATH_ENTITLEMENT));
			}

			_log.Debug(string.Format("Leaving  {0}", methodName));
			// Null when the document has no /SignedEntitlement/Entitlement element.
			return slsEntitlement;
		}

		/// <summary>
		/// Creates a summary entitlement object from an enitlement XML document ie. without the software nodes
		/// </summary>
		public SLSEntitlement ToEntitlementSummary(XmlDocument xmlDocument)
		{
			var methodName = MethodInfo.GetCurrentMethod().Name;
			_log.Debug(string.Format("Entering {0}", methodName));

			// Get the entitlement node
			XmlNode entitlementNode = xmlDocument.SelectSingleNode(XPATH_ENTITLEMENT);

			// If the Entitlement element is missing, entitlementNode is null; the resulting
			// exception is caught in GetEntitlementSummary, so an empty SLSEntitlement comes back
			// instead of null.
			SLSEntitlement entitlement = this.GetEntitlementSummary(entitlementNode);

			_log.Debug(string.Format("Leaving  {0}", methodName));
			return entitlement;
		}

		/// <summary>
		/// Get a list of the serial numbers from an entitlement file
		/// </summary>
		/// <param name="entitlementPath">The path of the entitlement file</param>
		/// <returns>A list of the serial numbers</returns>
		public List<string> GetSerialNumbersFromEntitlement(string entitlementPath)
		{
			var methodName = MethodInfo.GetCurrentMethod().Name;
			_log.Debug(string.Format("Entering {0}", methodName));

			List<string> serialList = new List<string>();

			try
			{
				// Create an XML document to represent the entitlement
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.Load(entitlementPath);

				// Only top-level Software elements match this absolute path, so serials of nested
				// Software elements are not listed.
				foreach (XmlNode xmlNode in xmlDocument.SelectNodes(XPATH_SERIAL))
				{
					serialList.Add(xmlNode.InnerText);
				}
			}
			catch (Exception e)
			{
				_log.Error(string.Format("{0} - Caught exception: ", methodName), e);
			}

			_log.Debug(string.Format("Leaving  {0}. Returning {1} serial numbers", methodName, serialList.Count));
			return serialList;
		}

		/// <summary>
		/// Get a the customer ID from an entitlement file
		/// </summary>
		/// <param name="entitlementPath">The path of the entitlement file</param>
		/// <returns>The customer ID or empty string</returns>
		public string GetCustomerIDFromEntitlementFile(string entitlementPath)
		{
			var methodName = MethodInfo.GetCurrentMethod().Name;
			_log.Debug(string.Format("Entering {0}", methodName));

			string customerID = string.Empty;

			try
			{
				// Create an XML document to represent the entitlement
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.Load(entitlementPath);

				XmlNode customerIDNode = xmlDocument.SelectSingleNode(XPATH_CUSTOMER);
				if (customerIDNode != null)
				{
					customerID = customerIDNode.InnerText;
				}
				else
				{
					_log.Warn(string.Format("{0} - No {1} element in entitlement XML", methodName, XPATH_CUSTOMER));
				}
			}
			catch (Exception e)
			{
				_log.Error(string.Format("{0} - Caught exception: ", methodName), e);
			}

			_log.Debug(string.Format("Leaving  {0}. CustomerID = {1}", methodName, customerID));
			return customerID;
		}

		/// <summary>
		/// Get a the customer ID from an entitlement XML
		/// </summary>
		/// <param name="xmlEntitlement">The entitlement XML</param>
		/// <returns>The customer ID or empty string</returns>
		public string GetCustomerIDFromEntitlement(string xmlEntitlement)
		{
			var methodName = MethodInfo.GetCurrentMethod().Name;
			_log.Debug(string.Format("Entering {0}", methodName));

			string customerID = string.Empty;

			try
			{
				// Create an XML document to represent the entitlement
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.LoadXml(xmlEntitlement);

				XmlNode customerIDNode = xmlDocument.SelectSingleNode(XPATH_CUSTOMER);
				if (customerIDNode != null)
				{
					customerID = customerIDNode.InnerText;
				}
				else
				{
					_log.Warn(string.Format("{0} - No {1} element in entitlement XML", methodName, XPATH_CUSTOMER));
				}
			}
			catch (Exception e)
			{
				_log.Error(string.Format("{0} - Caught exception: ", methodName), e);
			}

			_log.Debug(string.Format("Leaving  {0}. CustomerID = {1}", methodName, customerID));
			return customerID;
		}

		#endregion IEntitlementFactory

		#region Private methods

		/// <summary>
		/// Fields are set in order inside one try; a missing or unparseable element stops at that
		/// point, leaves later fields at their defaults and still returns the object.
		/// </summary>
		private SLSEntitlement GetEntitlementSummary(XmlNode entitlementNode)
		{
			var methodName = MethodInfo.GetCurrentMethod().Name;
			_log.Debug(string.Format("Entering {0}", methodName));

			SLSEntitlement entitlement = new SLSEntitlement();

			try
			{
				// create the entitlement from its attributes
				entitlement.CustomerIdentifier = entitlementNode.SelectSingleNode(ELEMENT_CUSTOMER).InnerText;
				// Convert.ToDateTime parses using the current culture, so the date text must match
				// the machine's locale format.
				entitlement.IssuedDate = Convert.ToDateTime(entitlementNode.SelectSingleNode(ELEMENT_ISSUED_DATE).InnerText);
				entitlement.ExpiryDate = Convert.ToDateTime(entitlementNode.SelectSingleNode(ELEMENT_EXPIRY_DATE).InnerText);
				entitlement.HardwareSignature = entitlementNode.SelectSingleNode(ELEMENT_HARDWARE_SIG).InnerText;
			}
			catch (Exception e)
			{
				_log.Error(string.Format("{0} - Caught exception: ", methodName), e);
			}

			_log.Debug(string.Format("Leaving  {0}", methodName));
			return entitlement;
		}

		#endregion Private methods
	}
}
