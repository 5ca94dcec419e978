/*
 * Converts NI category enum values to and from database text. Reading strips a _Freeport or
 * _Invest suffix before matching the enum description; writing takes the description and appends
 * the suffix.
 */
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Persistence;

public static class NICategoryHelper
{
	public static NiCategory MapFromDatabase(string dbNiCategory)
	{
		return EnumHelper.GetValueFromDescription<NiCategory>(dbNiCategory.Replace("_Freeport", "").Replace("_Invest", ""));
	}

	public static String MapToDatabase(NiCategory niCategory)
	{
		return EnumHelper.GetDescriptionFromValue<NiCategory>(niCategory).AddNiCategoryExtension();
	}

	public static string AddNiCategoryExtension(this string niCategory)
	{
		// This is a substring test. For example, "L" becomes "L_Freeport", "K" becomes "K_Invest",
		// and any other value is returned unchanged.
		return "FILS".Contains(niCategory) ? niCategory + "_Freeport" : @"NEKD".Contains(niCategory) ? niCategory + "_Invest" : niCategory;
	}
}
