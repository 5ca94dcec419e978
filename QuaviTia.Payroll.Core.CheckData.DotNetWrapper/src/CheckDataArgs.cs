/*
 * Inputs for one check run, flattened later into the native wrapper's argument object.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Core.CheckData.DotNetWrapper
{
    /// <summary>
    /// Sent to the native side as its int value (0 or 1), so reordering members changes what is
    /// sent.
    /// </summary>
    public enum CheckRequired
    {
        EmployeeYTDsPresent,
        LegislationPresent
    }

    public class CheckDataArgs : ICheckDataArgs
    {
        public string DatabasePath { get; set; }
        public string MdwPath { get; set; }
        public CheckRequired CheckToPerform { get; set; }
        public DateTime ProcessDate { get; set; }
        public List<int> EmployeesToCheck { get; set; }

    }
}
