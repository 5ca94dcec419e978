/*
 * Says whether the employee or the employer funds a scheme; Employee, value 0, is the default.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [Serializable, DefaultValue(SchemeFundedBy.Employee)]
    public enum SchemeFundedBy
    {
        Employee,
        Employer
    }
}
