/*
 * Maps physical table and field names to display names and back using fixed lookups, with exact,
 * case-sensitive matching. The tables CONTACT and HISTORY have friendly names, and only three
 * CONTACT fields have friendly names. Each forward method has a reverse method that uses the same
 * pairs, so a translated name converts back unchanged. Any name without a mapping is returned as
 * given, and a null name falls to the default and comes back null.
 */
using Sage.Reporting.Services;

namespace Sage.Query.Engine.DataProvider.TestProvider
{
	public class ActFriendlyNameTestProvider : IFriendlyNameProvider
	{
		#region IFriendlyNameProvider Members

		public string GetFriendlyTableName(string physicalTableName)
		{
			switch (physicalTableName)
			{
				case "CONTACT":
					return "Contact Table";
				case "HISTORY":
					return "History Table";
				default:
					return physicalTableName;
			}
		}

		public string GetFriendlyFieldName(string physicalTableName, string physicalFieldName)
		{
			// Field names are translated only inside CONTACT, so HISTORY with LAST_NAME returns
			// LAST_NAME.
			if (physicalTableName == "CONTACT")
			{
				switch (physicalFieldName)
				{
					case "CONTACTID":
						return "Contact ID2";
					case "LAST_NAME":
						return "Last Name";
					case "FIRST_NAME":
						return "First Name";
					default:
						return physicalFieldName;
				}
			}

			return physicalFieldName;
		}

		public string GetPhysicalTableName(string friendlyTableName)
		{
			switch (friendlyTableName)
			{
				case "Contact Table":
					return "CONTACT";
				case "History Table":
					return "HISTORY";
				default:
					return friendlyTableName;
			}
		}

		public string GetPhysicalFieldName(string friendlyTableName, string friendlyFieldName)
		{
			// This check compares against "Contact Table", so callers must pass the friendly table
			// name here, not CONTACT.
			if (friendlyTableName == "Contact Table")
			{
				switch (friendlyFieldName)
				{
					case "Contact ID2":
						return "CONTACTID";
					case "Last Name":
						return "LAST_NAME";
					case "First Name":
						return "FIRST_NAME";
					default:
						return friendlyFieldName;
				}
			}

			return friendlyFieldName;
		}

		#endregion
	}
}
