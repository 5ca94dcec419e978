/*
 * Picks whether a scheme starts from the company year or from the employee's start date.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [Serializable, DefaultValue(SchemeStartDateType.CompanyYear)]
    public enum SchemeStartDateType
    {
        CompanyYear,
        EmployeeStartDate
    }
}
