/*
 * Maps NI categories between the enum and the database text. In the database, some single-letter
 * categories carry a "_Freeport" or "_Invest" suffix that the enum descriptions do not have.
 */
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Persistence
{
    public static class NICategoryHelper
    {
        public static NiCategory MapFromDatabase(string dbNiCategory)
        {
            // The suffixes are removed before the description lookup, so "L_Freeport" resolves in
            // the same way as "L".
            return EnumHelper.GetValueFromDescription<NiCategory>(dbNiCategory.Replace("_Freeport", string.Empty)
                .Replace("_Invest", string.Empty));
        }

        public static string MapToDatabase(NiCategory niCategory)
        {
            return EnumHelper.GetDescriptionFromValue(niCategory).AddNiCategoryExtension();
        }
        
        public static string AddNiCategoryExtension(this string niCategory)
        {
            // This is a substring test on the literal, so "I" becomes "I_Freeport", "K" becomes
            // "K_Invest" and "A" is returned unchanged.
            if ("FILS".Contains(niCategory))
                return niCategory + "_Freeport";
            if ("NEKD".Contains(niCategory))
                return niCategory + "_Invest";
            return niCategory;
        }
    }
}
