/*
 * Lets a ValueInjecter smart-convention injection copy a PayrollId value between properties whose
 * name casing differs, such as payrollId to PAYROLLID, writing the source value to the target
 * unchanged.
 */
using System;
using Omu.ValueInjecter;

namespace SDK.AppServices
{
    /// <summary>
    /// Allows mapping between case insensitive property names
    /// </summary>
    public class CaseInsensitiveIdPropertyMapper : SmartConventionInjection
    {
        protected override bool Match(SmartConventionInfo c)
        {
            // Only pairs where both names equal PayrollId, ignoring case, match.
            return c.SourceProp.Name.Equals("PayrollId", StringComparison.InvariantCultureIgnoreCase)
                && c.TargetProp.Name.Equals("PayrollId", StringComparison.InvariantCultureIgnoreCase)
                && c.SourceProp.Name.Equals(c.TargetProp.Name, StringComparison.InvariantCultureIgnoreCase);
        }

        protected override void SetValue(System.ComponentModel.PropertyDescriptor prop, object component, object value)
        {
            prop.SetValue(component, value);
        }
    }
}
