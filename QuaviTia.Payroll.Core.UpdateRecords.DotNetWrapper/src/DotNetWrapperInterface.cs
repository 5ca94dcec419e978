/*
 * Defines the contract for an employee record update. Callers pass a database path, an MDW path, a
 * process date and employee numbers, and they get back an overall result plus one result per
 * employee.
 */
using System;
using System.Collections.Generic;

using UpdateRecords = QuaviTia.Payroll.Core.UpdateRecords;

namespace QuaviTia.Payroll.Core.UpdateRecords.DotNetWrapper
{
    public interface IUpdateRecordsWrapper
    {
        IUpdateRecordsResults DoUpdate( IUpdateRecordsArgs args );
    }

    public interface IUpdateRecordsArgs
    {
        string DatabasePath { get; set; }
        string MdwPath { get; set; }
        DateTime ProcessDate { get; set; }
        List<int> EmployeesToUpdate { get; set; }
    }

    // Overall
    public interface IUpdateRecordsResults
    {
        UpdateResult Result { get; set; }
        List<UpdateRecordsResult> EmployeeResults { get; set; }
    }
}
