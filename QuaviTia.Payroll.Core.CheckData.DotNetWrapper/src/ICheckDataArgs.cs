/*
 * Contract for check inputs, letting callers pass their own argument type to
 * CheckDataWrapper.DoCheck.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Core.CheckData.DotNetWrapper
{
    public interface ICheckDataArgs
    {
        string DatabasePath { get; set; }
        string MdwPath { get; set; }
        CheckRequired CheckToPerform { get; set; }
        DateTime ProcessDate { get; set; }
        List<int> EmployeesToCheck { get; set; }
    }
}
