/*
 * Plain settable implementation of ICalculationArgs that callers fill in and pass to a
 * CalculationWrapper method.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Core.Calculation.DotNetWrapper
{
    public class CalculationArgs : ICalculationArgs
    {
        public string DatabasePath { get; set; }
        public string MdwPath { get; set; }
        public DateTime ProcessDate { get; set; }
        public List<int> EmployeesToProcess { get; set; }
    }
}
