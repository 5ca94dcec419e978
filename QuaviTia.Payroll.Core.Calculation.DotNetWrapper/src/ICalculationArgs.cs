/*
 * Inputs for a calculation run: the database and Mdw paths, the processing date and the employees
 * to process.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Core.Calculation.DotNetWrapper
{
    public interface ICalculationArgs
    {
        string DatabasePath { get; set; }
        string MdwPath { get; set; }
        DateTime ProcessDate { get; set; }
        List<int> EmployeesToProcess { get; set; }
    }
}
