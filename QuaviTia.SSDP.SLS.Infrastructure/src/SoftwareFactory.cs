using QuaviTia.SSDP.SLS.Core;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace QuaviTia.SSDP.SLS.Infrastructure
{
	/// <summary>
	/// Creates a list of SLSSoftware objects from a provided XML document.
	/// </summary>
	internal class SoftwareFactory : ISoftwareFactory
	{
		private readonly static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(SoftwareFactory));

		#region ISoftwareFactory

		/// <summary>
		/// Create a list of software objects from an xml entitlement document
		/// </summary>
		public List<ISLSSoftware> ToSoftware(XmlDocument xmlEntitlement)
		{
			var methodName = MethodInfo.GetCurrentMethod().Name;
			_log.Debug(string.Format("Entering {0}", methodName));

			List<ISLSSoftware> softwareList = null;

			XmlNode entitlementNode = xmlEntitlement.DocumentElement;

			// Absolute XPath from the document root; throws NullReferenceException if
			// CustomerIdentifier is absent.
			string customerID = entitlementNode.SelectSingleNode("/SignedEntitlement/Entitlement/CustomerIdentifier").InnerText;

			// Entitlement expiry
			DateTime entitlementExpiry = Convert.ToDateTime(entitlementNode.SelectSingleNode("/SignedEntitlement/Entitlement/ExpiryDate").InnerText);

			// Get a software object for each software node
			XmlNodeList softwareNodes = xmlEntitlement.SelectNodes("/SignedEntitlement/Entitlement/Software");
			softwareList = this.GetSoftware(softwareNodes, customerID, entitlementExpiry);

			_log.Debug(string.Format("Leaving  {0}. Created {1} SLSSoftware objects", methodName, softwareList.Count));
			return softwareList;
		}

		#endregion ISoftwareFactory

		#region Private methods

		/// <summary>
		/// Recursively create SLSSoftware objects from a provided set of 'Software' nodes. If the software node has child
		/// 'Software' nodes (ie. a multi-PC licence) then call this method on the child nodes.
		/// </summary>
		/// <param name="softwareNodes"></param>
		/// <param name="customerID"></param>
		/// <param name="entitlementExpiry"></param>
		private List<ISLSSoftware> GetSoftware(XmlNodeList softwareNodes, string customerID, DateTime entitlementExpiry)
		{
			var methodName = MethodInfo.GetCurrentMethod().Name;
			_log.Debug(string.Format("Entering {0}", methodName));

			List<ISLSSoftware> softwareList = new List<ISLSSoftware>();

			foreach (XmlNode node in softwareNodes)
			{
				SLSSoftware software = new SLSSoftware
				{
					// define software from xml
					CustomerIdentifier = customerID,
					SoftwareID = node.SelectSingleNode("SoftwareID").FirstChild.InnerText,
					SoftwareSerialNumber = node.SelectSingleNode("SoftwareSerialNumber").FirstChild.InnerText,
					SoftwareVersion = node.SelectSingleNode("SoftwareVersion").FirstChild.InnerText,
					ValidFrom = Convert.ToDateTime(node.SelectSingleNode("ValidFrom").FirstChild.InnerText),
					ValidTo = Convert.ToDateTime(node.SelectSingleNode("ValidTo").FirstChild.InnerText),
					EntitlementExpiry = entitlementExpiry,

					// get constraints
					SoftwareConstraints = this.GetConstraints(node.SelectNodes("./SoftwareConstraints/SoftwareConstraint")),

					// get properties
					Properties = this.GetProperties(node.SelectNodes("./Property")),

					// get modules
					Modules = this.GetModules(node.SelectNodes("./Module")),

					// get child software
					NestedSoftware = this.GetSoftware(node.SelectNodes("./Software"), customerID, entitlementExpiry),

					InstallationCount = -1
				};

				softwareList.Add(software);

				_log.Debug(string.Format("{0} - Created SLSSoftware object for {1} with {2} constraints, {3} properties, {4} modules and {5} nested software items",
					methodName, software.SoftwareSerialNumber, software.SoftwareConstraints.Count, software.Properties.Count, software.Modules.Count, software.NestedSoftware.Count));
			}

			_log.Debug(string.Format("Leaving  {0}", methodName));
			return softwareList;
		}

		private List<ISLSProperty> GetProperties(XmlNodeList propertyNodes)
		{
			// Get a list of properties for the provided software item
			List<ISLSProperty> propertyList = new List<ISLSProperty>();
			foreach (XmlNode node in propertyNodes)
			{
				SLSProperty property = new SLSProperty
				{
					Name = node.SelectSingleNode("Name").FirstChild.Value,
					Value = node.SelectSingleNode("Value").FirstChild.Value,
				};

				propertyList.Add(property);
			}

			return propertyList;
		}

		private List<ISLSSoftwareConstraint> GetConstraints(XmlNodeList constraintNodes)
		{
			// Get a list of the constraints for the provided software
			List<ISLSSoftwareConstraint> constraintList = new List<ISLSSoftwareConstraint>();
			foreach (XmlNode node in constraintNodes)
			{
				SLSSoftwareConstraint constraint = new SLSSoftwareConstraint
				{
					Name = node.SelectSingleNode("Name").FirstChild.Value,
					EnforcementLevel = node.SelectSingleNode("EnforcementLevel").FirstChild.Value,
					Value = node.SelectSingleNode("Value").FirstChild.Value,
				};

				constraintList.Add(constraint);
			}

			return constraintList;
		}

		private List<ISLSModule> GetModules(XmlNodeList moduleNodes)
		{
			// Get a list of the modules for the provided software
			List<ISLSModule> moduleList = new List<ISLSModule>();
			foreach (XmlNode node in moduleNodes)
			{
				SLSModule module = new SLSModule();
				module.Name = node.SelectSingleNode("Name").InnerText;
				// Module constraints are read from direct Constraint children, whereas software
				// constraints come from SoftwareConstraints/SoftwareConstraint.
				module.Properties = this.GetProperties(node.SelectNodes("./Property"));
				module.Constraints = this.GetConstraints(node.SelectNodes("./Constraint"));
				moduleList.Add(module);
			}

			return moduleList;
		}

		#endregion Private methods
	}
}
