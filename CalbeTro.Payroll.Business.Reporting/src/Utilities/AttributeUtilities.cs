using System;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Utilities
{
	class AttributeUtilities
	{
		// Take an attribute (which will have an expected type defined in the XML of long), and convert it to a long visible to the code
		public static long ReadLongValue(IAttribute attribute)
		{
			// Value must not be null, because GetType is called on it directly.
			Object value = attribute.Value;
			long longValue = 0;

			if (value.GetType().IsAssignableFrom(typeof(long)) ||
				value.GetType().IsAssignableFrom(typeof(ulong)))
			{
				longValue = System.Convert.ToInt64(value);
			}
			else
			{
				// Other types go through Convert, so the string "42" gives 42. Anything that
				// cannot convert gives 0 instead of throwing.
				try
				{
					longValue = System.Convert.ToInt64(value);
				}
				catch (Exception)
				{
					longValue = 0;
				}
			}
			return longValue;
		}

		// Take an attribute (which will have an expected type defined in the XML of DateTime), and convert it to a DateTime visible to the code
		public static DateTime ReadDateTimeValue(IAttribute attribute)
		{
			Object value = attribute.Value;
			// Convert.ToDateTime(null) returns DateTime.MinValue, which is the fallback when
			// conversion fails.
			DateTime dateTimeValue = System.Convert.ToDateTime(null);

			if (value.GetType().IsAssignableFrom(typeof(DateTime)))
			{
				dateTimeValue = (DateTime)value;
			}
			else
			{
				try
				{
					dateTimeValue = System.Convert.ToDateTime(value);
				}
				catch (Exception)
				{
					dateTimeValue = System.Convert.ToDateTime(null);
				}
			}
			return dateTimeValue;
		}

		// Take an attribute (which will have an expected type defined in the XML of bool), and convert it to a bool visible to the code
		public static bool ReadBoolValue(IAttribute attribute)
		{
			Object value = attribute.Value;
			bool boolValue = false;

			if (value.GetType().IsAssignableFrom(typeof(bool)))
			{
				boolValue = (bool)value;
			}
			else
			{
				// Convert.ToBoolean accepts "True" or "False" in any case and treats nonzero
				// numbers as true. Other text gives false.
				try
				{
					boolValue = System.Convert.ToBoolean(value);
				}
				catch (Exception)
				{
					boolValue = false;
				}
			}
			return boolValue;
		}


		// Helper method to get the processdate from the context / SQL - used often by calculations, because their processdate may not be set
		public static DateTime GetProcessDate(IAttributes attributes)
		{
			// A null or missing ProcessDate falls back to today's local date at midnight.
			if (attributes != null && attributes.Contains("ProcessDate"))
			{
				return AttributeUtilities.ReadDateTimeValue(attributes["ProcessDate"]);
			}
			else
			{
				DateTime today = DateTime.Now.Date;
				return new DateTime(today.Year, today.Month, today.Day);
			}
		}

		// Helper method to get the Absence Period start date from the context / SQL - used often by calculations, because their processdate may not be set
		public static DateTime GetAbsenceStartDate(IAttributes attributes)
		{
			// Uses the same fallback as GetProcessDate: today's date at midnight when the key is
			// absent.
			if (attributes != null && attributes.Contains("AbsenceStartDate"))
			{
				return AttributeUtilities.ReadDateTimeValue(attributes["AbsenceStartDate"]);
			}
			else
			{
				DateTime today = DateTime.Now.Date;
				return new DateTime(today.Year, today.Month, today.Day);
			}
		}
	}
}
