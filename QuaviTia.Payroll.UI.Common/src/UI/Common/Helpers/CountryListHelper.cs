/*
 * Builds an alphabetical, duplicate-free list of region display names from every specific culture;
 * the list is rebuilt on each read.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.UI.Common.Helpers;
public class CountryListHelper
{
	public static List<string> CountryNames
	{
		get
		{
			return CultureInfo.GetCultures(CultureTypes.SpecificCultures)
				.Select(cult => new RegionInfo(cult.Name).DisplayName)
				.Distinct()
				.OrderBy(q => q).ToList();
		}
	}
}
