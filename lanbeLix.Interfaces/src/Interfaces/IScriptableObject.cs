/*
 * Gives read access to company and payroll-period data: name, processing date, employee count, tax
 * period and RTI start date.
 */
using System;

namespace lanbeLix.Interfaces
{
    public interface IScriptableObject
    {
        string GetCompanyName();
        DateTime GetProcessingDate();
        int GetEmployeeCount();
        string GetTaxPeriod();
        DateTime GetRtiStartDate();
    }
}
