/*
 * Chooses how employees are grouped: None 0, CostCentre 1, Department 2; the aliases, including
 * Reference1 and Cost_Centre for 1, reuse those values.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(None)]
    public enum GroupEmployeeOption
    {
        [Description("None")]
        None,

        [Description("Cost Centre")]
        CostCentre,

        [Description("Department")]
        Department,
        [Description("Cost Centre")]
        Reference1 = CostCentre,
        [Description("Department")]
        Reference2 = Department,
        [Description("None")]
        PayReferenceOnly = None,
        [Description("Cost Centre")]
        Cost_Centre = CostCentre
    }
}
